/*
 * Routes each community-server message by id to lobby code. Most replies and invitations go to
 * handlers on LobbyManager's LobbyStatus, and world-tour party-match messages show or hide
 * LobbyUI's matching loading view. Profiles go to the profile popup and notices to ChatDataMgr.
 * The auth prompt is answered through CommunityHandler.try_send, and some notifications only raise
 * LobbyStatus flags for other code to act on. dispatch returns false for a failed auth or an
 * unknown id, and true for every other id whatever its handler does.
 */
using Data;
using common.net.msg.game;
using Network.Game;
using UnityEngine;


namespace Network.Community
{
    public partial class Dispatcher : common.net.msg.game.idispatch
    {
        /// <summary>
        /// Never accumulates; each message is handled at once by dispatch.
        /// </summary>
        public bool accumulate(common.net.msg.game.header data)
        {
            return false;
        }

        /// <summary>
        /// Reads the id once and branches on it; each case casts data with as to its concrete type,
        /// so a mismatched type arrives as null.
        /// </summary>
        public bool dispatch(common.net.msg.game.header data)
        {
            // 메시지 ID
            var id = data.get_message_id();

            switch (id)
            {
                #region 서버 연결처리 관련

                // 연결이 끊겼을 때 자동으로 최초 재연결 시 처리
                case common.constant.net_protocol.c2cm_req_auth:
                    {

                        // Answers the server's auth prompt with the device id and web session id;
                        // nothing is sent if CommunityHandler is not connected.
                        var msg = new common.net.msg.game.c2cm.req_authentication();
                        msg.device_id = Singleton.Data.SingletonData<SceneSharedData>.Instance.DeviceID;
                        msg.web_session_id = Singleton.Component.SingletonComponent<Network.Web.WebHandler>.Instance.session_id();

                        CommunityHandler.Instance.try_send(msg);
                    }
                    break;

                case common.constant.net_protocol.cm2c_rep_auth:
                    {
                        // A failed auth logs and returns false; success needs no further step
                        // here, unlike the chat dispatcher, which then asks for a channel.
                        if (data.result != common.net.msg.game.result_code.succeed)
                        {
                            common.log.error("failed to auth community server");
                            return false;
                        }
                    }
                    break;
                #endregion

               

                #region 서버 응답처리
                //=================================================================================
                // 유저 정보 보기
                //=================================================================================
                case common.constant.net_protocol.cm2c_rep_user_profile:
                    {
                        // The fields below are read directly, so the message must be
                        // rep_user_profile with both info objects set; a null from as or a missing
                        // info object throws here.
                        var msg = data as common.net.msg.game.cm2c.rep_user_profile;

                        var target_account = msg.target_account_info;
                        var target_character = msg.target_user_character_info;
                        var targetstarcard_list = msg.starcard_list;

                        // Only the club mark id and the star card list come from the message
                        // itself; the other values come from the account and character info.
                        UI_PopupWindow_Profile.ReceiveUserInfo(target_account.ACCOUNT_UID, target_account.NICKNAME, target_account.LEV,target_character.CHARACTER_ID, target_account.CLUB_NAME, msg.club_mark_id, targetstarcard_list
                                                               , target_account.BEST_RANK, target_account.PREV_RANK, target_account.CURR_RANK);
                    }

                    break;
                
                //=================================================================================
                
                #endregion


                #region 친구 이외 사항 받은 처리 활동
                //=================================================================================
                //친구 닉네임 검색 응답
                //=================================================================================
                case common.constant.net_protocol.cm2c_rep_friend_search:
                    {
                        var msg = data as common.net.msg.game.cm2c.rep_friend_search;

                        // Search, online and recommend replies are handed over whole, with no
                        // result check in this switch.
                        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.OnSuccess_FriendSearch(msg);
                    }

                    break;

                //=================================================================================
                //친구 온라인 상태 확인 응답
                //=================================================================================
                case common.constant.net_protocol.cm2c_rep_friend_is_online:
                    {
                        var msg = data as common.net.msg.game.cm2c.rep_friend_is_online;
                        
                        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.OnSuccess_FriendOnline(msg);
                    }
                    break;
                //=================================================================================
                //친구 추천 목록 – 응답
                //=================================================================================
                case common.constant.net_protocol.cm2c_rep_recommend_friend_list:
                    {
                        var msg = data as common.net.msg.game.cm2c.rep_recommend_friend_list;

                        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.OnSuccess_RecommendRefresh(msg);

                    }
                    break;
                #endregion

                #region 친구 처리 활동
                //=================================================================================
                //친구 요청(친구 추가 활동)
                //=================================================================================
                case common.constant.net_protocol.cm2c_rep_request_friend:
                    {
                        var msg = data as common.net.msg.game.cm2c.rep_request_friend;

                        // Reply to this player's own friend request; the handler gets the message
                        // whatever its result.
                        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.OnSuccess_Add(msg);
                    }
                    break;
                //=================================================================================
                //친구 요청 수락 알림;
                //=================================================================================
                case common.constant.net_protocol.cm2c_ntf_response_friend:
                    {
                        var msg = data as common.net.msg.game.cm2c.ntf_response_friend;

                        // A response or acceptance notice raises both isNotifyFriendInfo and
                        // isRefreshFriendInfo; msg itself is not read.
                        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.isNotifyFriendInfo = true;
                        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.isRefreshFriendInfo = true;
                    }
                    break;

                //=================================================================================
                //친구 요청 수락(친구 추가 활동)
                //=================================================================================
                case common.constant.net_protocol.cm2c_rep_accept_friend:
                    {
                        var msg = data as common.net.msg.game.cm2c.rep_accept_friend;

                        // The result is not checked here; OnSuccess_FriendAccept receives the
                        // message as it came.
                        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.OnSuccess_FriendAccept(msg);
                    }
                    break;

                //=================================================================================
                //친구 수락 알림;
                //=================================================================================
                case common.constant.net_protocol.cm2c_ntf_accept_friend:
                    {
                        var msg = data as common.net.msg.game.cm2c.ntf_accept_friend;

                        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.isNotifyFriendInfo = true;
                        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.isRefreshFriendInfo = true;
                    }
                    break;

                //=================================================================================
                //친구 요청 거절(친구 추가 활동)
                //=================================================================================
                case common.constant.net_protocol.cm2c_rep_reject_friend:
                    {
                        var msg = data as common.net.msg.game.cm2c.rep_reject_friend;

                        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.OnSuccess_FriendReject(msg);
                    }
                    break;

                //=================================================================================
                //친구 거절 알림;
                //=================================================================================
                case common.constant.net_protocol.cm2c_ntf_reject_friend:
                    {
                        var msg = data as common.net.msg.game.cm2c.ntf_reject_friend;

                        // Only the notify flag is raised for a rejection, leaving
                        // isRefreshFriendInfo as it was.
                        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.isNotifyFriendInfo = true;
                    }
                    break;

                //=================================================================================
                //친구 삭제(친구 삭제 활동)
                //=================================================================================
                case common.constant.net_protocol.cm2c_rep_delete_friend:
                    {
                        var msg = data as common.net.msg.game.cm2c.rep_delete_friend;

                        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.OnSuccess_FriendRemove(msg);
                    }
                    break;

                //=================================================================================
                //친구 삭제 알림  
                //=================================================================================
                case common.constant.net_protocol.cm2c_ntf_delete_friend:
                    {
                        var msg = data as common.net.msg.game.cm2c.ntf_delete_friend;

                        // A deletion notice also raises only the notify flag.
                        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.isNotifyFriendInfo = true;
                    }
                    break;

                #endregion

                #region 선물 처리 활동
                //=================================================================================
                //선물(친구에게 선물보내기)
                //=================================================================================
                case common.constant.net_protocol.cm2c_rep_present:
                    {
                        var msg = data as common.net.msg.game.cm2c.rep_present;

                        // Gift replies go to LobbyStatus as received, with no result check in this
                        // switch.
                        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.OnSuccess_SendPresent(msg);
                    }
                    break;
                //전체다 선물
                //=================================================================================
                //선물(친구에게 선물보내기)
                //=================================================================================
                case common.constant.net_protocol.cm2c_rop_all_present:
                    {
                        // This id is read as rep_all_present; a message of another type reaches
                        // OnSuccess_AllSendPresent as null.
                        var msg = data as common.net.msg.game.cm2c.rep_all_present;

                        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.OnSuccess_AllSendPresent(msg);
                    }
                    break;

                //=================================================================================
                //다이아 보상 수신
                //=================================================================================
                case common.constant.net_protocol.cm2c_rep_reward_dia:
                    {
                        var msg = data as common.net.msg.game.cm2c.rep_reward_dia;

                        // Reply to collecting the dia reward, passed on unchanged.
                        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.OnSuccess_ReceiveDia(msg);
                    }
                    break;

                #endregion

                #region 친구 결투전 파티 매치 처리 활동
                // 친구에게  결투전  초대 하기
                case common.constant.net_protocol.cm2c_req_make_party:
                    {
                        var msg = data as common.net.msg.game.cm2c.req_make_party;

                        // An invitation from another player arrives as req_make_party and goes to
                        // the receive handler; no answer is sent from here.
                        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.OnSuccess_FriendPartyMatching_Receive(msg);
                    }
                    break;

                case common.constant.net_protocol.cm2c_rep_make_party: // 응답- 상대방의 응답
                    {
                        var msg = data as common.net.msg.game.cm2c.rep_make_party;

                        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.OnSuccess_FriendPartyMatching_Response(msg);
                    }
                    break;

                case common.constant.net_protocol.cm2c_ntf_cancel_party: // 초대 취소 결투전 
                    {
                        var msg = data as common.net.msg.game.cm2c.ntf_cancel_party;

                        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.OnSuccess_FriendPartyMatching_Cancel(msg);
                    }
                    break;

                case common.constant.net_protocol.cm2c_ntf_destroy_party: // 파티 파과 - 초대한 사람이 초대를 취소하면 수신
                    {
                        var msg = data as common.net.msg.game.cm2c.ntf_destroy_party;

                        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.OnSuccess_FriendParty_Destroy(msg);
                    }
                    break;


                // 월드투어 싱크로 율 매칭 처리
                case common.constant.net_protocol.cm2c_rep_join_party_match: // 월드투어 싱크로율 파티 등록 응답 
                    {
                        var msg = data as common.net.msg.game.cm2c.rep_join_party_match;

                        // The matching loading view opens only on a succeed result; a failed reply
                        // leaves the lobby unchanged. msg.result is read directly, so a null from
                        // as throws.
                        if (msg.result == common.net.msg.game.result_code.succeed)
                            AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowMatchingLoading();
                    }
                    break;
                //=================================================================================
                //싱크로율 파티 (상대 선정 알림(매치 완료 알림)
                //=================================================================================
                case common.constant.net_protocol.cm2c_ntf_succeed_party_match: // 월드투어 싱크로율 파티 매치 성공 알림(start key를 받음) 
                    {
                        // The cast result goes straight to LobbyManager; a message of another type
                        // arrives there as null.
                        AbstractGlobalInstance<LobbyManager>.Get().OnNetEvent_NotifySucceedPartyMatch(data as common.net.msg.game.cm2c.ntf_succeed_party_match);
                        
                    }
                    break;
                //=================================================================================
                //싱크로율 파티 (행사에 들어가지 못했을 시 )
                //=================================================================================
                case common.constant.net_protocol.cm2c_req_failed_enter_party: // 월드투어 싱크로율 파티로 이어지지 않고 ingame 을 벗어난 경우
                    {
                        // The req and ntf failed-enter ids and the cancel reply below all end the
                        // same way, by hiding the matching loading view.
                        AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_HideMatchingLoading();
                    }
                    break;
                //=================================================================================
                //싱크로율 파티 실패 알림
                //=================================================================================
                case common.constant.net_protocol.cm2c_ntf_failed_enter_party: // 싱크로율 파티 실패 알림(매치상대가 ingame 에 들어가지 못함)
                    {
                        AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_HideMatchingLoading();
                    }
                    break;

                #endregion


                #region CHAT, NOTICE
                
                // Same notice handling as the chat dispatcher: chat notices become system chat
                // lines, popup notices also show a 5-second notification, confirm notices only
                // open the restart box, and other types do nothing.
                case common.constant.net_protocol.cm2c_ntf_notice:
                    {
                       var msg = data as common.net.msg.game.cm2c.ntf_notice;

                        // msg.type needs data to be ntf_notice; otherwise msg is null and this
                        // line throws.
                        switch (msg.type)
                        {
                            case common.def.notice_type.chat_notice:
                                {
                                    string chat_msg = msg.notice_msg;
                                    Singleton.Component.SingletonComponent<ChatDataMgr>.Instance.OnReceiveChatData(common.net.msg.game.chat_data_type.id.system, 0, string.Empty, chat_msg, 0, null);
                                }
                                break;
                            case common.def.notice_type.popup_notice:
                                {
                                    string chat_msg = msg.notice_msg;
                                    Singleton.Component.SingletonComponent<ChatDataMgr>.Instance.OnReceiveChatData(common.net.msg.game.chat_data_type.id.system, 0, string.Empty, chat_msg, 0, null);
                                    Singleton.Data.SingletonData<SceneSharedData>.Instance.SetNotify(msg.notice_msg, 5f);
                                }
                                break;
                            case common.def.notice_type.confirm_popup_notice:
                                {
                                    Helper_Msgbox.Show_Restart(string.Empty, msg.notice_msg);
                                }
                                break;
                        }
                    }
                    break;
                #endregion
                //================================================================
                #region 기타 오류 처리

                //=================================================================================
                //싱크로율 파티 (매칭 취소 응답)
                //=================================================================================
                case common.constant.net_protocol.cm2c_rep_cancel_party_match: // 매치상대를 찾기 전  또는 매치상대를 찾았으나 ingame 에 들어가지 못한 경우 취소 응답
                    {
                        var msg = data as common.net.msg.game.cm2c.rep_cancel_party_match;

                        // The cancel reply's result is not checked; the loading view is hidden
                        // whichever result came back.
                        AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_HideMatchingLoading();
                    }
                    break;

                //=================================================================================
                //잘못된 수신
                //=================================================================================
                default:
                    {
                        // Unhandled ids are logged and reported with false; every id above returns
                        // true even when its handler did nothing.
                        common.log.error("invalid message | id[{0}]", id);
                    }
                    return false;

                #endregion
            }
            return true;
        }
    }
}
