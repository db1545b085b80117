/*
 * Turns each decoded chat-server message into client actions by message id. It answers the auth
 * prompt, asks to join the club channel after a successful auth, and passes channel changes, chat
 * lines and notices to ChatDataMgr. ChatHandler calls dispatch from process_receive, and replies
 * go back through ChatHandler.try_send. dispatch returns false for a failed auth or an unknown id,
 * and true otherwise.
 */
using Data;
using common.net.msg.game;
using Network.Game;
using UnityEngine;


namespace Network.Chat
{
    public class Dispatcher : common.net.msg.game.idispatch
    {
        /// <summary>
        /// Never accumulates; every message goes straight through dispatch.
        /// </summary>
        public bool accumulate(common.net.msg.game.header data)
        {
            return false;
        }

        /// <summary>
        /// Each case casts data with as to its concrete type, so a message whose type does not
        /// match its id reaches the field reads as null and throws.
        /// </summary>
        public bool dispatch(common.net.msg.game.header data)
        {
            // 메시지 ID
            var id = data.get_message_id();

            switch (id)
            {
                #region 서버 연결처리 관련

                case common.constant.net_protocol.c2ch_req_auth:
                    {//재연결등의 서버 최초 요청 처리

                        // An incoming c2ch_req_auth id triggers sending the authentication request
                        // with the device id and web session id; try_send drops it with false when
                        // not connected.
                        var msg = new common.net.msg.game.c2ch.req_authentication();
                        msg.device_id = Singleton.Data.SingletonData<SceneSharedData>.Instance.DeviceID;
                        msg.web_session_id = Singleton.Component.SingletonComponent<Network.Web.WebHandler>.Instance.session_id();

                        ChatHandler.Instance.try_send(msg);
                    }
                    break;

                case common.constant.net_protocol.ch2c_rep_auth:
                    {
                        // A failed result logs and returns false, and no channel is requested.
                        if (data.result != common.net.msg.game.result_code.succeed)
                        {
                            common.log.error("failed to auth community server");
                            return false;
                        }

                        // The club channel is requested only when the club UID is above zero; a
                        // player with no club sends nothing further after auth.
                        if ((int)AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetClubUID() > 0)
                        {
                            var msg = new common.net.msg.game.c2ch.req_enter_channel();
                            msg.channel_uid = (int)AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetClubUID();
                            msg.chat_group_type = common.net.msg.game.chat_group_type.id.club;
                            msg.web_session_id = Singleton.Component.SingletonComponent<Network.Web.WebHandler>.Instance.session_id();

                            ChatHandler.Instance.try_send(msg);
                        }
                    }
                    break;

                #endregion

                #region 채팅서버 응답처리
                //=================================================================================
                // 채팅 서버 입장 응답
                //=================================================================================
                case common.constant.net_protocol.ch2c_rep_enter_channel:
                    {
                        var msg = data as common.net.msg.game.ch2c.rep_enter_channel;
                        Singleton.Component.SingletonComponent<ChatDataMgr>.Instance.DoEnterChannel(msg.chat_group_type, msg.channel_uid);
                    }
                    break;

                case common.constant.net_protocol.ch2c_rep_move_channel:
                    {
                        var msg = data as common.net.msg.game.ch2c.rep_move_channel;
                        // Only the new channel uid is passed on, not a group type.
                        Singleton.Component.SingletonComponent<ChatDataMgr>.Instance.DoChangedChannel(msg.channel_uid);
                    }
                    break;

                //=================================================================================
                // 채팅 데이터 수신 처리
                //=================================================================================
                case common.constant.net_protocol.ch2c_rep_send_message:
                    {
                        var msg = data as common.net.msg.game.ch2c.rep_send_message;

                        common.net.msg.game.chat_data_type.id chatType = msg.chat_data_type;
                        long accoundUID = msg.account_uid;
                        string nickName = msg.nickname;
                        string data_str = msg.message_str;
                        int npc_id = msg.object_id;
                        // Chat lines carry no extra array, so data_arr stays null.
                        string[] data_arr = null;

                        Singleton.Component.SingletonComponent<ChatDataMgr>.Instance.OnReceiveChatData(chatType, accoundUID, nickName, data_str, npc_id, data_arr);
                    }
                    break;
                case common.constant.net_protocol.ch2c_rep_notice_message:
                    {
                        var msg = data as common.net.msg.game.ch2c.rep_notice_message;

                        common.def.notice_type notice_type = msg.type;
                        // A missing notice list is passed on as null rather than an empty array.
                        string[] arr = msg.notice_msg_List == null ? null : msg.notice_msg_List.ToArray();
                        // Server notices go through as notice chat data with no sender, text or
                        // object id, only the list.
                        Singleton.Component.SingletonComponent<ChatDataMgr>.Instance.OnReceiveChatData(common.net.msg.game.chat_data_type.id.notice, 0, string.Empty, string.Empty, 0, arr);
                    }
                    break;
                #endregion
                #region 전체 서버 공용 이벤트 처리
                //=================================================================================
                case common.constant.net_protocol.ch2c_ntf_notice:
                // Both notice ids are read as cm2c.ntf_notice; a message of another type gives
                // null and msg.type then throws.
                case common.constant.net_protocol.cm2c_ntf_notice:
                    {
                       var msg = data as common.net.msg.game.cm2c.ntf_notice;

                        // A notice type not listed here does nothing, and dispatch still returns
                        // true.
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
                                    // Popup notices are added to chat and also shown as a
                                    // notification for 5 seconds.
                                    Singleton.Data.SingletonData<SceneSharedData>.Instance.SetNotify(msg.notice_msg, 5f);
                                }
                                break;
                            case common.def.notice_type.confirm_popup_notice:
                                {
                                    // Confirm notices only open the restart message box; they are
                                    // not added to chat.
                                    Helper_Msgbox.Show_Restart(string.Empty, msg.notice_msg);
                                }
                                break;
                        }
                    }
                    break;
                #endregion
                default:
                    // Unknown ids are logged and reported as unhandled with false.
                    common.log.error("invalid chat server message | id[{0}]", id);
                    return false;
            }
            return true;
        }
    }
}
