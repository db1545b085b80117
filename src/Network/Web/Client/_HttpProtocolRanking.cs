/*
 * Wraps three ranking-related web calls as HttpProtocol subclasses that differ only in the
 * response class they cast to. Each constructor hands the request, both callbacks and the
 * preventTouch flag to HttpProtocol unchanged. Each OnSuccess applies an as cast, which yields
 * null instead of throwing when the runtime type differs, and then passes the same response object
 * on to base.OnSuccess.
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
    public class HttpProtocolRankingList : HttpProtocol
    {
        /// <summary>
        /// All four arguments go to HttpProtocol as they are; the subclass keeps no state of its
        /// own.
        /// </summary>
        public HttpProtocolRankingList(common.net.msg.web.request.header request, Action<common.net.msg.web.response.header> onSuccess, Action<result, common.net.msg.web.response.header> onError, bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {

        }

        protected override void OnSuccess(common.net.msg.web.response.header response)
        {
            var result = response as common.net.msg.web.response.get_ranking_list;
            // The header goes on uncast, so the base handler runs even when the cast above
            // produced null.
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Same shape as HttpProtocolRankingList, with get_ranking_reward as the expected response
    /// class.
    /// </summary>
    public class HttpProtocolRankingReward : HttpProtocol
    {
        public HttpProtocolRankingReward(common.net.msg.web.request.header request, Action<common.net.msg.web.response.header> onSuccess, Action<result, common.net.msg.web.response.header> onError, bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {

        }

        protected override void OnSuccess(common.net.msg.web.response.header response)
        {
            var result = response as common.net.msg.web.response.get_ranking_reward;
            base.OnSuccess(response);
        }
    }


    /// <summary>
    /// Expects get_club_ranking_reward; the request parameter accepts any header, so the caller
    /// picks the matching request.
    /// </summary>
    public class HttpProtocolClubRankingReward : HttpProtocol
    {
        public HttpProtocolClubRankingReward(common.net.msg.web.request.header request, Action<common.net.msg.web.response.header> onSuccess, Action<result, common.net.msg.web.response.header> onError, bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {

        }

        protected override void OnSuccess(common.net.msg.web.response.header response)
        {
            var result = response as common.net.msg.web.response.get_club_ranking_reward;
            base.OnSuccess(response);
        }
    }
}
