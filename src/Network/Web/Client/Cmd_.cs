/*
 * Declares one HttpProtocol subclass for each club, dice and coupon request that
 * HttpProtocolManager lists in its type map, so the manager can build the right object for a
 * queued request. Each constructor hands its four arguments unchanged to HttpProtocol. Each
 * OnSuccess override casts the generic response header to its specific response type with as, then
 * passes the original header to the base handler. The manager creates these classes by reflection,
 * so their constructors must keep the parameter list they all share.
 */
using UnityEngine;
using common.net;
using common.net.msg.web;
using request = common.net.msg.web.request;
using response = common.net.msg.web.response;

namespace Network.Web.Client
{
    /// <summary>
    /// Built for request.club_get_info through its entry in HttpProtocolManager._Initialize. That
    /// entry names this class with typeof, so renaming the class means changing the entry as well.
    /// </summary>
    public class HttpProtocolClubGetInfo : HttpProtocol
    {
        /// <summary>
        /// The parameters must stay (request, onSuccess, onError, preventTouch) in this order and
        /// with these types. MakeProtocol passes these four values by position to
        /// Activator.CreateInstance, and any change makes creation throw MissingMethodException.
        /// </summary>
        public HttpProtocolClubGetInfo(
                     request.header request,
                     System.Action<response.header> onSuccess,
                     System.Action<result, response.header> onError,
                     bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {
        }

        protected override void OnSuccess(response.header response)
        {
            // The as cast yields null instead of throwing when the reply is some other response
            // type, so a mismatched reply still reaches the base call below.
            common.net.msg.web.response.club_get_info res = response as common.net.msg.web.response.club_get_info;
            // The base handler receives the original header, not the cast result. Leaving this
            // call out would skip HttpProtocol.OnSuccess for club info replies.
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Paired with request.update_club_notice in the manager's type map. Like every class in this
    /// file, it adds no fields of its own.
    /// </summary>
    public class HttpProtocolUpdateClubNotice : HttpProtocol
    {
        public HttpProtocolUpdateClubNotice(
                     request.header request,
                     System.Action<response.header> onSuccess,
                     System.Action<result, response.header> onError,
                     bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {
        }

        protected override void OnSuccess(response.header response)
        {
            // For an update_club_notice reply, the cast returns the same object typed as that
            // class. For any other type it returns null, and the base call below runs anyway.
            common.net.msg.web.response.update_club_notice res = response as common.net.msg.web.response.update_club_notice;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Reached from the update_club_intro entry of the type map. The map is keyed by the request's
    /// exact runtime type, so a subclass of that request would not find this class.
    /// </summary>
    public class HttpProtocolUpdateClubIntro : HttpProtocol
    {
        public HttpProtocolUpdateClubIntro(
                     request.header request,
                     System.Action<response.header> onSuccess,
                     System.Action<result, response.header> onError,
                     bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {
        }

        protected override void OnSuccess(response.header response)
        {
            common.net.msg.web.response.update_club_intro res = response as common.net.msg.web.response.update_club_intro;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Paired with request.update_club_option. The preventTouch value it receives is whatever the
    /// caller gave to Request, which defaults to true.
    /// </summary>
    public class HttpProtocolUpdateClubOption : HttpProtocol
    {
        public HttpProtocolUpdateClubOption(
                     request.header request,
                     System.Action<response.header> onSuccess,
                     System.Action<result, response.header> onError,
                     bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {
        }

        protected override void OnSuccess(response.header response)
        {
            common.net.msg.web.response.update_club_option res = response as common.net.msg.web.response.update_club_option;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Paired with request.join_club. onError may be null, because Request defaults it to null and
    /// this constructor passes it through as given.
    /// </summary>
    public class HttpProtocolJoinClub : HttpProtocol
    {
        public HttpProtocolJoinClub(
                     request.header request,
                     System.Action<response.header> onSuccess,
                     System.Action<result, response.header> onError,
                     bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {
        }

        protected override void OnSuccess(response.header response)
        {
            common.net.msg.web.response.join_club res = response as common.net.msg.web.response.join_club;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Paired with request.exit_club. Its constructor body is empty, so all setup happens in
    /// HttpProtocol's constructor.
    /// </summary>
    public class HttpProtocolExitClub : HttpProtocol
    {
        public HttpProtocolExitClub(
                     request.header request,
                     System.Action<response.header> onSuccess,
                     System.Action<result, response.header> onError,
                     bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {
        }

        protected override void OnSuccess(response.header response)
        {
            common.net.msg.web.response.exit_club res = response as common.net.msg.web.response.exit_club;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Paired with request.change_member_grade. Code added to OnSuccess should check the cast
    /// result for null before reading reply fields.
    /// </summary>
    public class HttpProtocolChangeMemberGrade : HttpProtocol
    {
        public HttpProtocolChangeMemberGrade(
                     request.header request,
                     System.Action<response.header> onSuccess,
                     System.Action<result, response.header> onError,
                     bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {
        }

        protected override void OnSuccess(response.header response)
        {
            common.net.msg.web.response.change_member_grade res = response as common.net.msg.web.response.change_member_grade;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Paired with request.attendance_club, with the same pass-through constructor and casting
    /// OnSuccess as the other club classes.
    /// </summary>
    public class HttpProtocolAttendanceClub : HttpProtocol
    {
        public HttpProtocolAttendanceClub(
                     request.header request,
                     System.Action<response.header> onSuccess,
                     System.Action<result, response.header> onError,
                     bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {
        }

        protected override void OnSuccess(response.header response)
        {
            common.net.msg.web.response.attendance_club res = response as common.net.msg.web.response.attendance_club;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Paired with request.club_reward. That is a separate request type from
    /// get_club_ranking_reward, which the map sends to HttpProtocolClubRankingReward.
    /// </summary>
    public class HttpProtocolClubReward : HttpProtocol
    {
        public HttpProtocolClubReward(
                     request.header request,
                     System.Action<response.header> onSuccess,
                     System.Action<result, response.header> onError,
                     bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {
        }

        protected override void OnSuccess(response.header response)
        {
            common.net.msg.web.response.club_reward res = response as common.net.msg.web.response.club_reward;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Paired with request.accept_club_join. Accepting and rejecting a join use separate request
    /// types and therefore separate protocol classes.
    /// </summary>
    public class HttpProtocolAcceptClubJoin : HttpProtocol
    {
        public HttpProtocolAcceptClubJoin(
                     request.header request,
                     System.Action<response.header> onSuccess,
                     System.Action<result, response.header> onError,
                     bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {
        }

        protected override void OnSuccess(response.header response)
        {
            common.net.msg.web.response.accept_club_join res = response as common.net.msg.web.response.accept_club_join;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Paired with request.reject_club_join. The cast targets response.reject_club_join, the reply
    /// type with the same name as the request.
    /// </summary>
    public class HttpProtocolRejectClubJoin : HttpProtocol
    {
        public HttpProtocolRejectClubJoin(
                     request.header request,
                     System.Action<response.header> onSuccess,
                     System.Action<result, response.header> onError,
                     bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {
        }

        protected override void OnSuccess(response.header response)
        {
            common.net.msg.web.response.reject_club_join res = response as common.net.msg.web.response.reject_club_join;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Paired with request.use_dice. The three dice classes follow the same pattern as the club
    /// classes.
    /// </summary>
    public class HttpProtocolUseDice : HttpProtocol
    {
        public HttpProtocolUseDice(
                     request.header request,
                     System.Action<response.header> onSuccess,
                     System.Action<result, response.header> onError,
                     bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {
        }

        protected override void OnSuccess(response.header response)
        {
            common.net.msg.web.response.use_dice res = response as common.net.msg.web.response.use_dice;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Paired with request.dice_upgrade in the type map. Any reply that reaches OnSuccess is passed
    /// on whole, whatever its type.
    /// </summary>
    public class HttpProtocolDiceUpgrade : HttpProtocol
    {
        public HttpProtocolDiceUpgrade(
                     request.header request,
                     System.Action<response.header> onSuccess,
                     System.Action<result, response.header> onError,
                     bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {
        }

        protected override void OnSuccess(response.header response)
        {
            common.net.msg.web.response.dice_upgrade res = response as common.net.msg.web.response.dice_upgrade;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Paired with request.dice_buy. A second registration of that request type would make
    /// Dictionary.Add throw when the manager first initializes.
    /// </summary>
    public class HttpProtocolDiceBuy : HttpProtocol
    {
        public HttpProtocolDiceBuy(
                     request.header request,
                     System.Action<response.header> onSuccess,
                     System.Action<result, response.header> onError,
                     bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {
        }

        protected override void OnSuccess(response.header response)
        {
            common.net.msg.web.response.dice_buy res = response as common.net.msg.web.response.dice_buy;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Paired with request.coupon_reward. The cast in its OnSuccess targets response.coupon_reward.
    /// </summary>
    public class HttpProtocolCouponReward : HttpProtocol
    {
        public HttpProtocolCouponReward(
                     request.header request,
                     System.Action<response.header> onSuccess,
                     System.Action<result, response.header> onError,
                     bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {
        }

        protected override void OnSuccess(response.header response)
        {
            common.net.msg.web.response.coupon_reward res = response as common.net.msg.web.response.coupon_reward;
            base.OnSuccess(response);
        }
    }
}
