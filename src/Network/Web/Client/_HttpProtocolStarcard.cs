/*
 * Declares HttpProtocol subclasses for star card calls, each tied to one response class: card and
 * deck lists, deck slot and buff updates, upgrade, evolve, collection reward, card back use and
 * purchase, and crafting. Each constructor only forwards the request, both callbacks and
 * preventTouch to HttpProtocol. Each OnSuccess applies an as cast to its own response class, then
 * calls base.OnSuccess with the same header object. The base therefore runs even when the cast
 * yields null. The classes share no state and can be created independently.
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
    public class HttpProtocolStarcardGetList : HttpProtocol
    {
        /// <summary>
        /// Pairs with starcard_get_list responses; the request parameter accepts any header, so the
        /// request kind is the caller's choice.
        /// </summary>
        public HttpProtocolStarcardGetList(common.net.msg.web.request.header request, Action<common.net.msg.web.response.header> onSuccess, Action<result, common.net.msg.web.response.header> onError, bool preventTouch) 
            : base(request, onSuccess, onError, preventTouch)
        {

        }

        protected override void OnSuccess(common.net.msg.web.response.header response)
        {
            var result = response as common.net.msg.web.response.starcard_get_list;
            base.OnSuccess(response);
        }
    }

    //---------------------------------------------------------------
    public class HttpProtocolStarcardDeckGetList : HttpProtocol
    {
        /// <summary>
        /// Expects starcard_deck_get_list; a response of another type becomes null in the cast
        /// without an exception.
        /// </summary>
        public HttpProtocolStarcardDeckGetList(common.net.msg.web.request.header request, Action<common.net.msg.web.response.header> onSuccess, Action<result, common.net.msg.web.response.header> onError, bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {

        }

        protected override void OnSuccess(common.net.msg.web.response.header response)
        {
            var result = response as common.net.msg.web.response.starcard_deck_get_list;
            base.OnSuccess(response);
        }
    }

    //---------------------------------------------------------------
    public class HttpProtocolStarcardDeckSlotUpdate : HttpProtocol
    {
        /// <summary>
        /// Slot updates cast to starcard_deck_slot_update, then hand the untouched header to the
        /// base handler.
        /// </summary>
        public HttpProtocolStarcardDeckSlotUpdate(common.net.msg.web.request.header request, Action<common.net.msg.web.response.header> onSuccess, Action<result, common.net.msg.web.response.header> onError, bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {

        }

        protected override void OnSuccess(common.net.msg.web.response.header response)
        {
            var result = response as common.net.msg.web.response.starcard_deck_slot_update;
            base.OnSuccess(response);
        }
    }

    //---------------------------------------------------------------
    public class HttpProtocolDeckBuffUpdate : HttpProtocol
    {
        /// <summary>
        /// Casts to deck_buff_update; code added between the cast and the base call would run
        /// before base.OnSuccess.
        /// </summary>
        public HttpProtocolDeckBuffUpdate(common.net.msg.web.request.header request, Action<common.net.msg.web.response.header> onSuccess, Action<result, common.net.msg.web.response.header> onError, bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {

        }

        protected override void OnSuccess(common.net.msg.web.response.header response)
        {
            var result = response as common.net.msg.web.response.deck_buff_update;
            base.OnSuccess(response);
        }
    }

    //---------------------------------------------------------------
    public class HttpProtocolStarCardUpgrade : HttpProtocol
    {
        /// <summary>
        /// Uses starcard_upgrade as its cast target and otherwise matches the other classes in this
        /// file.
        /// </summary>
        public HttpProtocolStarCardUpgrade(common.net.msg.web.request.header request, Action<common.net.msg.web.response.header> onSuccess, Action<result, common.net.msg.web.response.header> onError, bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {

        }

        protected override void OnSuccess(common.net.msg.web.response.header response)
        {
            var result = response as common.net.msg.web.response.starcard_upgrade;
            base.OnSuccess(response);
        }
    }

    //---------------------------------------------------------------
    public class HttpProtocolStarCardEvolve : HttpProtocol
    {
        /// <summary>
        /// For starcard_evolve responses; as does not copy, so result and response are one object
        /// when the cast succeeds.
        /// </summary>
        public HttpProtocolStarCardEvolve(common.net.msg.web.request.header request, Action<common.net.msg.web.response.header> onSuccess, Action<result, common.net.msg.web.response.header> onError, bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {

        }

        protected override void OnSuccess(common.net.msg.web.response.header response)
        {
            var result = response as common.net.msg.web.response.starcard_evolve;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Casts to collection_reward; failures are left to the error callback given to HttpProtocol,
    /// since this class adds no handling.
    /// </summary>
    public class HttpProtocolCollectionReward : HttpProtocol
    {
        public HttpProtocolCollectionReward(common.net.msg.web.request.header request, Action<common.net.msg.web.response.header> onSuccess, Action<result, common.net.msg.web.response.header> onError, bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {

        }

        protected override void OnSuccess(common.net.msg.web.response.header response)
        {
            var result = response as common.net.msg.web.response.collection_reward;
            base.OnSuccess(response);
        }
    }


   /// <summary>
   /// Expects use_starcard_back; preventTouch is forwarded without being read here.
   /// </summary>
   public class HttpProtocolUseStarcardBack : HttpProtocol
    {
        public HttpProtocolUseStarcardBack(common.net.msg.web.request.header request, Action<common.net.msg.web.response.header> onSuccess, Action<result, common.net.msg.web.response.header> onError, bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {

        }

        protected override void OnSuccess(common.net.msg.web.response.header response)
        {
            var result = response as common.net.msg.web.response.use_starcard_back;
            base.OnSuccess(response);
        }
    }


   /// <summary>
   /// Pairs with buy_starcard_back; only OnSuccess is overridden, so every other behaviour is
   /// inherited.
   /// </summary>
   public class HttpProtocolBuyStarcardBack : HttpProtocol
    {
        public HttpProtocolBuyStarcardBack(common.net.msg.web.request.header request, Action<common.net.msg.web.response.header> onSuccess, Action<result, common.net.msg.web.response.header> onError, bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {

        }

        protected override void OnSuccess(common.net.msg.web.response.header response)
        {
            var result = response as common.net.msg.web.response.buy_starcard_back;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Casts to star_dust_craft before forwarding the header unchanged to the base.
    /// </summary>
    public class HttpProtocolStardustCraft : HttpProtocol
    {
        public HttpProtocolStardustCraft(common.net.msg.web.request.header request, Action<common.net.msg.web.response.header> onSuccess, Action<result, common.net.msg.web.response.header> onError, bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {

        }

        protected override void OnSuccess(common.net.msg.web.response.header response)
        {
            var result = response as common.net.msg.web.response.star_dust_craft;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Casts to starcard_craft; as with the stardust class, a response of another type still
    /// reaches base.OnSuccess.
    /// </summary>
    public class HttpProtocolStarcardCraft : HttpProtocol
    {
        public HttpProtocolStarcardCraft(common.net.msg.web.request.header request, Action<common.net.msg.web.response.header> onSuccess, Action<result, common.net.msg.web.response.header> onError, bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {

        }

        protected override void OnSuccess(common.net.msg.web.response.header response)
        {
            var result = response as common.net.msg.web.response.starcard_craft;
            base.OnSuccess(response);
        }
    }

}
