/*
 * Turns typed request messages into HttpProtocol objects and sends them one at a time from a queue
 * held by a lazily created singleton component that survives scene loads. Request finds the
 * protocol class for the request's exact runtime type in a map filled once by _Initialize, builds
 * it by reflection, queues it and shows the wait overlay. RequestNext sends the queue head unless
 * a reply is pending. The sent protocol is kept in _currentProtocol so it can be resent three
 * times before an error popup offers a retry. Scene loads and destruction empty the queue.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using common.net;
using common.net.msg.web;
using request = common.net.msg.web.request;
using response = common.net.msg.web.response;
using Network.Web.Client;

namespace Network.Web.Client
{
    /// <summary>
    /// Paired with request.friend_get_list in _Initialize. The protocol classes in this file share
    /// the shape of the club classes: a pass-through constructor and a casting OnSuccess.
    /// </summary>
    public class HttpProtocolFriendGetList : HttpProtocol
    {
        public HttpProtocolFriendGetList(
                     request.header request,
                     System.Action<response.header> onSuccess,
                     System.Action<result, response.header> onError,
                     bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {
        }

        protected override void OnSuccess(response.header response)
        {
            // The cast gives null for a reply of another type. The base handler is called with the
            // original header either way.
            common.net.msg.web.response.friend_get_list res = response as common.net.msg.web.response.friend_get_list;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Paired with request.valid_enter_stage. Like the rest, it must keep the four-argument
    /// constructor that MakeProtocol invokes by reflection.
    /// </summary>
    public class HttpProtocolValidEnterStage : HttpProtocol
    {
        public HttpProtocolValidEnterStage(
                     request.header request,
                     System.Action<response.header> onSuccess,
                     System.Action<result, response.header> onError,
                     bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {
        }

        protected override void OnSuccess(response.header response)
        {
            common.net.msg.web.response.valid_enter_stage res = response as common.net.msg.web.response.valid_enter_stage;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Paired with request.mail_get_list. The four mail classes here map one-to-one onto the four
    /// mail request types.
    /// </summary>
    public class HttpProtocolMailGetList : HttpProtocol
    {
        public HttpProtocolMailGetList(
                     request.header request,
                     System.Action<response.header> onSuccess,
                     System.Action<result, response.header> onError,
                     bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {
        }

        protected override void OnSuccess(response.header response)
        {
            common.net.msg.web.response.mail_get_list res = response as common.net.msg.web.response.mail_get_list;
            base.OnSuccess(response);
        }
    }

    public class HttpProtocolMailReceive : HttpProtocol
    {
        public HttpProtocolMailReceive(
                     request.header request,
                     System.Action<response.header> onSuccess,
                     System.Action<result, response.header> onError,
                     bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {
        }

        protected override void OnSuccess(response.header response)
        {
            common.net.msg.web.response.mail_receive res = response as common.net.msg.web.response.mail_receive;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Paired with request.mail_gacha_receive, which has its own entry in the type map, separate
    /// from mail_receive.
    /// </summary>
    public class HttpProtocolMailGachaReceive : HttpProtocol
    {
        public HttpProtocolMailGachaReceive(
                     request.header request,
                     System.Action<response.header> onSuccess,
                     System.Action<result, response.header> onError,
                     bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {
        }

        protected override void OnSuccess(response.header response)
        {
            common.net.msg.web.response.mail_gacha_receive res = response as common.net.msg.web.response.mail_gacha_receive;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Paired with request.mail_all_receive. Each mail class has its own type so the map can tell
    /// the requests apart.
    /// </summary>
    public class HttpProtocolMailAllReceive : HttpProtocol
    {
        public HttpProtocolMailAllReceive(
                     request.header request,
                     System.Action<response.header> onSuccess,
                     System.Action<result, response.header> onError,
                     bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {
        }

        protected override void OnSuccess(response.header response)
        {
            common.net.msg.web.response.mail_all_receive res = response as common.net.msg.web.response.mail_all_receive;
            base.OnSuccess(response);
        }
    }

    public class HttpProtocolManager : MonoBehaviour
    {
        /// <summary>
        /// Set by GetInstance and cleared by DestroyInstance. IsValid reports whether it is set
        /// without creating a manager.
        /// </summary>
        static HttpProtocolManager _instance;

        /// <summary>
        /// Maps each request message type to the HttpProtocol subclass built for it. Keys are exact
        /// runtime types, so a derived request type does not match its base type's entry.
        /// </summary>
        Dictionary<System.Type, System.Type> _requestTypeMap = new Dictionary<System.Type, System.Type>();
        /// <summary>
        /// Protocols waiting to be sent, in the order Request received them.
        /// </summary>
        Queue<HttpProtocol> _protocolQueue = new Queue<HttpProtocol>();
        /// <summary>
        /// The protocol most recently taken from the queue. Retries resend this object, and it is
        /// cleared on scene change and on destruction.
        /// </summary>
        HttpProtocol _currentProtocol;

        /// <summary>
        /// While this is true, RequestNext leaves the queue untouched. Inside this class the flag
        /// is only ever assigned false, in ClearForSceneChange, so setting it true happens through
        /// the public IsWaitingResponse property.
        /// </summary>
        bool _isWaitingResponse;

        public static HttpProtocolManager GetInstance()
        {
            // The first call builds the manager. Later calls return the same instance until
            // DestroyInstance clears it.
            if (null == _instance)
            {
                GameObject go = new GameObject(typeof(HttpProtocolManager).Name);
                _instance = go.AddComponent<HttpProtocolManager>();
                // _Initialize runs once per instance here. A second run would throw from
                // Dictionary.Add on the first duplicate key.
                _instance._Initialize();
                // Passing the component keeps its whole GameObject alive across scene loads, which
                // is why OnLevelWasLoaded must empty the queue itself.
                DontDestroyOnLoad(_instance);
            }

            return _instance;
        }

        public static bool IsValid()
        {
            return _instance != null;
        }

        /// <summary>
        /// The setter writes the flag directly. Setting it false does not send anything by itself;
        /// RequestNext must still be called.
        /// </summary>
        public bool IsWaitingResponse
        {
            get { return _isWaitingResponse; }
            set { _isWaitingResponse = value; }
        }

        /// <summary>
        /// Registers every supported request type. A request type missing here makes MakeProtocol
        /// throw KeyNotFoundException, and each protocol class named here needs the four-argument
        /// constructor.
        /// </summary>
        void _Initialize()
        {
            _requestTypeMap.Add(typeof(request.account_login), typeof(HttpProtocolLogin));
            _requestTypeMap.Add(typeof(request.account_login_dev), typeof(HttpProtocolLoginDev));
            _requestTypeMap.Add(typeof(request.account_relogin), typeof(HttpProtocolReLogin));
            _requestTypeMap.Add(typeof(request.account_logout), typeof(HttpProtocolLogout));
            _requestTypeMap.Add(typeof(request.account_nickname_update), typeof(HttpProtocolNicknameUpdate));
            _requestTypeMap.Add(typeof(request.recharge_poly), typeof(HttpProtocolReChargePoly));
            _requestTypeMap.Add(typeof(request.office_get_list), typeof(HttpProtocolOfficeGetList));
            _requestTypeMap.Add(typeof(request.office_slot_update), typeof(HttpProtocolOfficeSlotUpdate));
            _requestTypeMap.Add(typeof(request.buy_office), typeof(HttpProtocolBuyOffice));
            _requestTypeMap.Add(typeof(request.use_office), typeof(HttpProtocolUseOffice));
            _requestTypeMap.Add(typeof(request.hsp_get_info), typeof(HttpProtocolHspGetInfo));
            _requestTypeMap.Add(typeof(request.idp_remapping), typeof(HttpProtocolIdpRemapping));
            _requestTypeMap.Add(typeof(request.tutorial_reward), typeof(HttpProtocolTutorialReward));
            _requestTypeMap.Add(typeof(request.tutorial_update), typeof(HttpProtocolTutorialUpdate));
            _requestTypeMap.Add(typeof(request.exchange_wallet), typeof(HttpProtocolExchangeWallet));
            _requestTypeMap.Add(typeof(request.withdrawal), typeof(HttpProtocolWithdrawal));
            _requestTypeMap.Add(typeof(request.write_review), typeof(HttpProtocolWriteReview));
            _requestTypeMap.Add(typeof(request.use_character), typeof(HttpProtocolUseCharacter));
            _requestTypeMap.Add(typeof(request.buy_character), typeof(HttpProtocolBuyCharacter));
            _requestTypeMap.Add(typeof(request.buy_voice), typeof(HttpProtocolBuyVoice));
            _requestTypeMap.Add(typeof(request.item_get_list), typeof(HttpProtocolItemGetList));
            _requestTypeMap.Add(typeof(request.item_sell), typeof(HttpProtocolItemSell));
            _requestTypeMap.Add(typeof(request.item_upgrade), typeof(HttpProtocolItemUpgrade));
            _requestTypeMap.Add(typeof(request.item_equip), typeof(HttpProtocolItemEquip));
            _requestTypeMap.Add(typeof(request.item_unequip), typeof(HttpProtocolItemUnEquip));
            _requestTypeMap.Add(typeof(request.starcard_get_list), typeof(HttpProtocolStarcardGetList));
            _requestTypeMap.Add(typeof(request.starcard_deck_get_list), typeof(HttpProtocolStarcardDeckGetList));
            _requestTypeMap.Add(typeof(request.starcard_deck_slot_update), typeof(HttpProtocolStarcardDeckSlotUpdate));
            _requestTypeMap.Add(typeof(request.deck_buff_update), typeof(HttpProtocolDeckBuffUpdate));
            _requestTypeMap.Add(typeof(request.starcard_upgrade), typeof(HttpProtocolStarCardUpgrade));
            _requestTypeMap.Add(typeof(request.starcard_evolve), typeof(HttpProtocolStarCardEvolve));
            _requestTypeMap.Add(typeof(request.collection_reward), typeof(HttpProtocolCollectionReward));
            _requestTypeMap.Add(typeof(request.use_starcard_back), typeof(HttpProtocolUseStarcardBack));
            _requestTypeMap.Add(typeof(request.buy_starcard_back), typeof(HttpProtocolBuyStarcardBack));
            _requestTypeMap.Add(typeof(request.use_dice), typeof(HttpProtocolUseDice));
            _requestTypeMap.Add(typeof(request.dice_upgrade), typeof(HttpProtocolDiceUpgrade));
            _requestTypeMap.Add(typeof(request.dice_buy), typeof(HttpProtocolDiceBuy));
            _requestTypeMap.Add(typeof(request.valid_enter_stage), typeof(HttpProtocolValidEnterStage));
            _requestTypeMap.Add(typeof(request.shop_get_list), typeof(HttpProtocolShopGetList));
            _requestTypeMap.Add(typeof(request.buy_random_starcard), typeof(HttpProtocolBuyRandomStarcard));
            _requestTypeMap.Add(typeof(request.buy_gacha), typeof(HttpProtocolBuyGacha));
            _requestTypeMap.Add(typeof(request.buy_dia), typeof(HttpProtocolBuyDia));
            _requestTypeMap.Add(typeof(request.buy_gold), typeof(HttpProtocolBuyGold));
            _requestTypeMap.Add(typeof(request.buy_package), typeof(HttpProtocolBuyPackage));
            _requestTypeMap.Add(typeof(request.gift_box_open), typeof(HttpProtocolGiftBoxOpen));
            _requestTypeMap.Add(typeof(request.bonus_box_open), typeof(HttpProtocolBonusBoxOpen));
            _requestTypeMap.Add(typeof(request.purchase_cash), typeof(HttpProtocolPurchaseCash));
            _requestTypeMap.Add(typeof(request.buy_lobby_event), typeof(HttpProtocolBuyLobbyEvent));
            _requestTypeMap.Add(typeof(request.check_buy), typeof(HttpProtocolCheckBuy));
            _requestTypeMap.Add(typeof(request.buy_rotation_pack), typeof(HttpProtocolBuyRotationPack));
            _requestTypeMap.Add(typeof(request.admob_time_cut), typeof(HttpProtocolADDMOBTimeCut));
            _requestTypeMap.Add(typeof(request.mail_get_list), typeof(HttpProtocolMailGetList));
            _requestTypeMap.Add(typeof(request.mail_receive), typeof(HttpProtocolMailReceive));
            _requestTypeMap.Add(typeof(request.mail_gacha_receive), typeof(HttpProtocolMailGachaReceive));
            _requestTypeMap.Add(typeof(request.mail_all_receive), typeof(HttpProtocolMailAllReceive));
            _requestTypeMap.Add(typeof(request.mission_completion), typeof(HttpProtocolMissionCompletion));
            _requestTypeMap.Add(typeof(request.mission_reveive_reward), typeof(HttpProtocolMissionReveiveReward));
            _requestTypeMap.Add(typeof(request.friend_get_list), typeof(HttpProtocolFriendGetList));
            _requestTypeMap.Add(typeof(request.cheat_get_list), typeof(HttpProtocolCheatGetList));
            _requestTypeMap.Add(typeof(request.cheat_reset_starcard), typeof(HttpProtocolCheatResetStarcard));
            _requestTypeMap.Add(typeof(request.cheat_reset_all_starcard), typeof(HttpProtocolCheatResetAllStarcard));
            _requestTypeMap.Add(typeof(request.cheat_create_starcard), typeof(HttpProtocolCheatCreateStarcard));
            _requestTypeMap.Add(typeof(request.cheat_clear_starcard), typeof(HttpProtocolCheatClearStarcard));
            _requestTypeMap.Add(typeof(request.cheat_create_gold), typeof(HttpProtocolCheatCreateGold));
            _requestTypeMap.Add(typeof(request.cheat_create_poly), typeof(HttpProtocolCheatCreatePoly));
            _requestTypeMap.Add(typeof(request.cheat_create_dia), typeof(HttpProtocolCheatCreateDia));
            _requestTypeMap.Add(typeof(request.cheat_clear_wallet), typeof(HttpProtocolCheatClearWallet));
            _requestTypeMap.Add(typeof(request.cheat_char_level_up), typeof(HttpProtocolCheatCharLevelUp));
            _requestTypeMap.Add(typeof(request.cheat_account_level_up), typeof(HttpProtocolCheatAccountLevelUp));
            _requestTypeMap.Add(typeof(request.cheat_dice_level_up), typeof(HttpProtocolCheatDiceLevelUp));
            _requestTypeMap.Add(typeof(request.cheat_create_item), typeof(HttpProtocolCheatCreateItem));
            _requestTypeMap.Add(typeof(request.cheat_add_stat), typeof(HttpProtocolCheatAddStat));
            _requestTypeMap.Add(typeof(request.cheat_reset_mission), typeof(HttpProtocolCheatResetMission));
            _requestTypeMap.Add(typeof(request.get_ranking_list), typeof(HttpProtocolRankingList));
            _requestTypeMap.Add(typeof(request.get_ranking_reward), typeof(HttpProtocolRankingReward));
            _requestTypeMap.Add(typeof(request.get_club_ranking_reward), typeof(HttpProtocolClubRankingReward));
            _requestTypeMap.Add(typeof(request.item_craft), typeof(HttpProtocolItemCraft));
            _requestTypeMap.Add(typeof(request.star_dust_craft), typeof(HttpProtocolStardustCraft));
            _requestTypeMap.Add(typeof(request.starcard_craft), typeof(HttpProtocolStarcardCraft));
            _requestTypeMap.Add(typeof(request.coupon_reward), typeof(HttpProtocolCouponReward));
            _requestTypeMap.Add(typeof(request.create_club), typeof(HttpProtocolCreateClub));
            _requestTypeMap.Add(typeof(request.club_recommend_list), typeof(HttpProtocolClubRecommendList));
            _requestTypeMap.Add(typeof(request.search_club), typeof(HttpProtocolSearchClub));
            _requestTypeMap.Add(typeof(request.destroy_club), typeof(HttpProtocolDestroyClub));
            _requestTypeMap.Add(typeof(request.club_get_info), typeof(HttpProtocolClubGetInfo));
            _requestTypeMap.Add(typeof(request.update_club_notice), typeof(HttpProtocolUpdateClubNotice));
            _requestTypeMap.Add(typeof(request.update_club_intro), typeof(HttpProtocolUpdateClubIntro));
            _requestTypeMap.Add(typeof(request.update_club_option), typeof(HttpProtocolUpdateClubOption));
            _requestTypeMap.Add(typeof(request.join_club), typeof(HttpProtocolJoinClub));
            _requestTypeMap.Add(typeof(request.exit_club), typeof(HttpProtocolExitClub));
            _requestTypeMap.Add(typeof(request.change_member_grade), typeof(HttpProtocolChangeMemberGrade));
            _requestTypeMap.Add(typeof(request.attendance_club), typeof(HttpProtocolAttendanceClub));
            _requestTypeMap.Add(typeof(request.club_reward), typeof(HttpProtocolClubReward));
            _requestTypeMap.Add(typeof(request.accept_club_join), typeof(HttpProtocolAcceptClubJoin));
            _requestTypeMap.Add(typeof(request.reject_club_join), typeof(HttpProtocolRejectClubJoin));
        }

        /// <summary>
        /// Builds a protocol but does not queue it. The result can be passed to
        /// Request(HttpProtocol) later.
        /// </summary>
        public HttpProtocol MakeProtocol(request.header request,
                                         System.Action<response.header> onSuccess,
                                         System.Action<result, response.header> onError,
                                         bool preventTouch)
        {
            // The indexer throws KeyNotFoundException for an unregistered type, and a null request
            // throws on GetType before the lookup.
            Type type = _requestTypeMap[request.GetType()];
            // Arguments are matched to a constructor by position. A null onError still binds,
            // because null fits any reference-type parameter.
            HttpProtocol protocol = (HttpProtocol)Activator.CreateInstance(type, request, onSuccess, onError, preventTouch);
            return protocol;
        }

        /// <summary>
        /// Convenience overload: onError defaults to null and preventTouch to true. The created
        /// protocol is returned so the caller can keep a reference to it.
        /// </summary>
        public HttpProtocol Request(request.header request,
                                    System.Action<response.header> onSuccess,
                                    System.Action<result, response.header> onError = null,
                                    bool preventTouch = true)
        {
            HttpProtocol protocol = MakeProtocol(request, onSuccess, onError, preventTouch);
            Request(protocol);
            return protocol;
        }

        /// <summary>
        /// request protocol 
        /// </summary>
        public void Request(HttpProtocol protocol)
        {
            // A null protocol is neither queued nor shown as waiting, but RequestNext still runs,
            // so Request(null) only tries to send what is already queued.
            if (null != protocol)
            {
                _protocolQueue.Enqueue(protocol);
                // The wait overlay is shown for every queued protocol.
                // CheckAndHide_WaitServerResponse hides it once the queue is empty.
                UINetwork_WaitServerResponse.Get().Show();
            }

            // Sends at once if nothing is pending; otherwise the protocol waits. For example,
            // three Request calls while IsWaitingResponse is true leave three entries, and each
            // later RequestNext with the flag false sends one of them.
            RequestNext();
        }

        public void RequestNext()
        {
            // Only one protocol is sent per call even when many are queued, so the queue drains
            // one entry each time RequestNext runs.
            if (IsWaitingResponse)
                return;

            if (_protocolQueue.Count <= 0)
                return;

            // Because the protocol is dequeued before it is sent, the in-flight protocol no longer
            // counts toward the queue length.
            _currentProtocol = _protocolQueue.Dequeue();
            _currentProtocol.Request();
        }

        public void CheckAndHide_WaitServerResponse()
        {
            // Counts only queued protocols, not _currentProtocol. With one request in flight and
            // none behind it, the count is 0, so the overlay is hidden while that reply is still
            // outstanding.
            if (0 >= _protocolQueue.Count)
                UINetwork_WaitServerResponse.Get().Hide();
        }
        
        /// <summary>
        /// Unity message sent after a new scene has loaded. The manager survives loads, so leftover
        /// queued work is discarded here.
        /// </summary>
        void OnLevelWasLoaded(int level)
        {
            ClearForSceneChange();
            
            // The overlay is hidden only when Get returns an instance.
            if (null != UINetwork_WaitServerResponse.Get())
                UINetwork_WaitServerResponse.Get().Hide();            
        }
        /// <summary>
        /// Pending protocols are dropped without being sent, and this method calls none of their
        /// callbacks. The retry counters stay as they are until ClearTryAgain runs.
        /// </summary>
        public void ClearForSceneChange()
        {
            Debug.Log("------------------- HttpProtocolManager::ClearForSceneChange() -------------------------");
            // With the flag cleared and the queue emptied, the next Request after a scene change
            // is sent immediately.
            IsWaitingResponse = false;
            _currentProtocol = null;
            _protocolQueue.Clear();
        }

        /// <summary>
        /// Public entry to the retry logic, which either resends _currentProtocol or shows the
        /// connection error popup.
        /// </summary>
        public void TryAgainOrShowMessageBox()
        {
            __TryAgainOrShowMessageBox();
        }

        /// <summary>
        /// Restores the budget of three resends and allows the popup to be shown again.
        /// </summary>
        public void ClearTryAgain()
        {
            try_again_count = 0;
            is_showing_msg = false;
        }

        /// <summary>
        /// Counts calls to __TryAgainOrShowMessageBox since the last ClearTryAgain. Values 1 to 3
        /// resend; 4 and above go to the popup.
        /// </summary>
        int try_again_count = 0;
        /// <summary>
        /// Checked before the popup is shown; ClearTryAgain resets it to false.
        /// </summary>
        bool is_showing_msg = false;
        private void __TryAgainOrShowMessageBox()
        {
            // With no current protocol, for example after ClearForSceneChange, nothing is resent
            // and the counter does not advance.
            if (null != _currentProtocol)
            {
                try_again_count++;
                // Trace from a fresh count: calls one, two and three resend the same protocol
                // object. The fourth call finds 4 > 3 and takes the popup branch.
                if (try_again_count <= 3)
                {
                    // The existing protocol object is reused, so its request and callbacks are
                    // unchanged. It is not queued again and does not wait on IsWaitingResponse.
                    _currentProtocol.Request();
                }
                else
                {
                    if (is_showing_msg == false)
                    {
                        string title = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CONNECTION_ERROR");
                        string msg = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CONNECTION_FAILTOCONNECT");
                        // Title and message come from localization keys. OnClick_Retry is the
                        // popup callback, and empty strings fill the last two arguments.
                        UICommon_Popup.Show(OnClick_Retry, title, msg, EMessageButtonType.OK, String.Empty, String.Empty);
                    }
                    
                }
            }
        }

        /// <summary>
        /// Resetting first makes the following call see a count of 1, so the popup button resends
        /// at once instead of reopening the popup. The button argument is not read.
        /// </summary>
        protected void OnClick_Retry(bool _is_ok)
        {
            ClearTryAgain();
            TryAgainOrShowMessageBox();
        }

        /// <summary>
        /// Unity's Destroy takes effect later in the frame, but _instance is cleared right away. A
        /// GetInstance call in the meantime therefore builds a fresh manager with its own map.
        /// </summary>
        public static void DestroyInstance()
        {
            if (null != _instance)
            {
                UnityEngine.Object.Destroy(_instance.gameObject);
                _instance = null;
            }
        }

        /// <summary>
        /// Also empties the type map, so a manager being destroyed can no longer build protocols.
        /// </summary>
        void _Clear()
        {
            _protocolQueue.Clear();
            _requestTypeMap.Clear();
            _currentProtocol = null;
        }

        /// <summary>
        /// Runs when the GameObject is destroyed, whether through DestroyInstance or any other
        /// Destroy call.
        /// </summary>
        void OnDestroy()
        {
            _Clear();
        }
    }

    /// <summary>
    /// Paired with request.mission_completion. It is declared after the manager but registered in
    /// its type map like the classes above.
    /// </summary>
    public class HttpProtocolMissionCompletion : HttpProtocol
    {
        public HttpProtocolMissionCompletion(
                     request.header request,
                     System.Action<response.header> onSuccess,
                     System.Action<result, response.header> onError,
                     bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {
        }

        protected override void OnSuccess(response.header response)
        {
            // Cast as in the other classes. The base call below receives the header whether or not
            // the cast succeeds.
            common.net.msg.web.response.mission_completion res = response as common.net.msg.web.response.mission_completion;
            base.OnSuccess(response);
        }
    }

    /// <summary>
    /// Paired with request.mission_reveive_reward. The map key, this class and the reply cast all
    /// use that name, so a rename must change all three together.
    /// </summary>
    public class HttpProtocolMissionReveiveReward : HttpProtocol
    {
        public HttpProtocolMissionReveiveReward(
                     request.header request,
                     System.Action<response.header> onSuccess,
                     System.Action<result, response.header> onError,
                     bool preventTouch)
            : base(request, onSuccess, onError, preventTouch)
        {
        }

        protected override void OnSuccess(response.header response)
        {
            common.net.msg.web.response.mission_reveive_reward res = response as common.net.msg.web.response.mission_reveive_reward;
            base.OnSuccess(response);
        }
    }
}
