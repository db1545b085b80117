/*
 * Defines one HttpProtocol subclass per shop-related response class, and none of them adds fields
 * or logic of its own. The constructor forwards the request, success callback, error callback and
 * preventTouch to HttpProtocol. OnSuccess casts the incoming header to the matching response class
 * with as, then passes the same header object to base.OnSuccess. A response of another runtime
 * type therefore still reaches the base handler, since as yields null rather than throwing. A new
 * shop call follows the same two-member pattern with its own response class.
 */
using UnityEngine;
using System;

using common;
using common.net.msg;
using common.net.msg.web;
using common.net.msg.web.request;
using common.net.msg.web.response;

namespace Network.Web.Client
{
    //---------------------------------------------------------------
    public class HttpProtocolShopGetList : HttpProtocol
    {
        /// <summary>
        /// The request is typed as the generic header, so nothing here checks which request kind it
        /// is; preventTouch is passed through unread.
        /// </summary>
        public HttpProtocolShopGetList(common.net.msg.web.request.header request, Action<common.net.msg.web.response.header> onSuccess, Action<result, common.net.msg.web.response.header> onError, bool preventTouch) 
            : base(request, onSuccess, onError, preventTouch)
        {

        }

        protected override void OnSuccess(common.net.msg.web.response.header response)
        {
            // Expects shop_get_list; for any other header type the cast gives null and no
            // exception is raised.
            var result = response as common.net.msg.web.response.shop_get_list;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Pairs with the buy_random_starcard response; construction and success handling mirror
    /// HttpProtocolShopGetList.
    /// </summary>
    public class HttpProtocolBuyRandomStarcard : HttpProtocol
    {
        public HttpProtocolBuyRandomStarcard(common.net.msg.web.request.header request, Action<common.net.msg.web.response.header> onSuccess, Action<result, common.net.msg.web.response.header> onError, bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {

        }

        protected override void OnSuccess(common.net.msg.web.response.header response)
        {
            var result = response as common.net.msg.web.response.buy_random_starcard;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// For buy_gacha responses: a failed cast leaves result null, and base.OnSuccess is still
    /// called with the original header.
    /// </summary>
    public class HttpProtocolBuyGacha : HttpProtocol
    {
        public HttpProtocolBuyGacha(common.net.msg.web.request.header request, Action<common.net.msg.web.response.header> onSuccess, Action<result, common.net.msg.web.response.header> onError, bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {

        }

        protected override void OnSuccess(common.net.msg.web.response.header response)
        {
            var result = response as common.net.msg.web.response.buy_gacha;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Constructor and override match the others in shape; only the cast target, buy_dia, sets this
    /// class apart.
    /// </summary>
    public class HttpProtocolBuyDia : HttpProtocol
    {
        public HttpProtocolBuyDia(common.net.msg.web.request.header request, Action<common.net.msg.web.response.header> onSuccess, Action<result, common.net.msg.web.response.header> onError, bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {

        }

        protected override void OnSuccess(common.net.msg.web.response.header response)
        {
            var result = response as common.net.msg.web.response.buy_dia;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Casts to buy_gold; any handling placed between the cast and the base call runs before
    /// base.OnSuccess sees the header.
    /// </summary>
    public class HttpProtocolBuyGold : HttpProtocol
    {
        public HttpProtocolBuyGold(common.net.msg.web.request.header request, Action<common.net.msg.web.response.header> onSuccess, Action<result, common.net.msg.web.response.header> onError, bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {

        }

        protected override void OnSuccess(common.net.msg.web.response.header response)
        {
            var result = response as common.net.msg.web.response.buy_gold;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// The request argument is not inspected, so the caller decides which request accompanies this
    /// buy_package protocol.
    /// </summary>
    public class HttpProtocolBuyPackage : HttpProtocol
    {
        public HttpProtocolBuyPackage(common.net.msg.web.request.header request, Action<common.net.msg.web.response.header> onSuccess, Action<result, common.net.msg.web.response.header> onError, bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {

        }

        protected override void OnSuccess(common.net.msg.web.response.header response)
        {
            var result = response as common.net.msg.web.response.buy_package;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Expects gift_box_open; as does not copy, so result and response refer to the same object
    /// when the cast succeeds.
    /// </summary>
    public class HttpProtocolGiftBoxOpen : HttpProtocol
    {
        public HttpProtocolGiftBoxOpen(common.net.msg.web.request.header request, Action<common.net.msg.web.response.header> onSuccess, Action<result, common.net.msg.web.response.header> onError, bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {

        }

        protected override void OnSuccess(common.net.msg.web.response.header response)
        {
            var result = response as common.net.msg.web.response.gift_box_open;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Mirrors the gift box class, with bonus_box_open as the cast target.
    /// </summary>
    public class HttpProtocolBonusBoxOpen : HttpProtocol
    {
        public HttpProtocolBonusBoxOpen(common.net.msg.web.request.header request, Action<common.net.msg.web.response.header> onSuccess, Action<result, common.net.msg.web.response.header> onError, bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {

        }

        protected override void OnSuccess(common.net.msg.web.response.header response)
        {
            var result = response as common.net.msg.web.response.bonus_box_open;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// purchase_cash responses take the same path: cast first, then base.OnSuccess with the uncast
    /// reference.
    /// </summary>
    public class HttpProtocolPurchaseCash : HttpProtocol
    {
        public HttpProtocolPurchaseCash(common.net.msg.web.request.header request, Action<common.net.msg.web.response.header> onSuccess, Action<result, common.net.msg.web.response.header> onError, bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {

        }

        protected override void OnSuccess(common.net.msg.web.response.header response)
        {
            var result = response as common.net.msg.web.response.purchase_cash;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Only the response class, buy_lobby_event, differs from its neighbours; both callbacks are
    /// handed to HttpProtocol here.
    /// </summary>
    public class HttpProtocolBuyLobbyEvent : HttpProtocol
    {
        public HttpProtocolBuyLobbyEvent(common.net.msg.web.request.header request, Action<common.net.msg.web.response.header> onSuccess, Action<result, common.net.msg.web.response.header> onError, bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {

        }

        protected override void OnSuccess(common.net.msg.web.response.header response)
        {
            var result = response as common.net.msg.web.response.buy_lobby_event;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// check_buy is the cast target; this class does not treat a null result from the cast as an
    /// error.
    /// </summary>
    public class HttpProtocolCheckBuy : HttpProtocol
    {
        public HttpProtocolCheckBuy(common.net.msg.web.request.header request, Action<common.net.msg.web.response.header> onSuccess, Action<result, common.net.msg.web.response.header> onError, bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {

        }

        protected override void OnSuccess(common.net.msg.web.response.header response)
        {
            var result = response as common.net.msg.web.response.check_buy;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Uses buy_rotation_pack and overrides only OnSuccess, so error handling is whatever
    /// HttpProtocol provides.
    /// </summary>
    public class HttpProtocolBuyRotationPack : HttpProtocol
    {
        public HttpProtocolBuyRotationPack(common.net.msg.web.request.header request, Action<common.net.msg.web.response.header> onSuccess, Action<result, common.net.msg.web.response.header> onError, bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {

        }

        protected override void OnSuccess(common.net.msg.web.response.header response)
        {
            var result = response as common.net.msg.web.response.buy_rotation_pack;
            base.OnSuccess(response);
        }
    }



    /// <summary>
    /// Casts to admob_time_cut and, like every class in this file, forwards the original header to
    /// base.OnSuccess.
    /// </summary>
    public class HttpProtocolADDMOBTimeCut : HttpProtocol
    {
        public HttpProtocolADDMOBTimeCut(common.net.msg.web.request.header request, Action<common.net.msg.web.response.header> onSuccess, Action<result, common.net.msg.web.response.header> onError, bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {

        }

        protected override void OnSuccess(common.net.msg.web.response.header response)
        {
            var result = response as common.net.msg.web.response.admob_time_cut;
            base.OnSuccess(response);
        }
    }
}
