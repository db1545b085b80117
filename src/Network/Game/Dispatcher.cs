using common.net.msg.game;
using common.protocol;
using Singleton.Component;

namespace Network.Game
{
    /// <summary>
    /// Game and match messages received by GameHandler: connection replies go to the running
    /// NetProcessor, game messages to GameManager.OnNetEvent_*.
    /// </summary>
    public class Dispatcher : idispatch_w
    {
        /// <summary>
        /// Every message is offered to the running NetProcessor first. A true result from it does
        /// not stop the GameManager dispatch below, so a listed id reaches both.
        /// </summary>
        public bool dispatch(wheader data)
        {
            NetProcessor processor = SingletonComponent<NetProcessorManager>.Instance.CurrentProcessor;
            // OnNetEvent is called only on a processor that exists and has not ended.
            bool handled = processor != null && !processor.IsEnd && processor.OnNetEvent(data);

            GameManager gm = AbstractGlobalInstance<GameManager>.Get();
            // Without a GameManager, only the processor's result is returned.
            if (gm == null)
                return handled;

            // Each case casts data.data to the payload type of its id; a payload of another type
            // throws InvalidCastException here.
            switch (data.id)
            {
                case message_id.g2c_rep_join_stage:                     gm.OnNetEvent_ResponseJoinStage((g2c.rep_join_stage)data.data); break;
                case message_id.g2c_rep_reenter_stage:                  gm.OnNetEvent_Response_Reenter((g2c.rep_reenter_stage)data.data); break;
                case message_id.g2c_ntf_cheat_list:                     gm.OnNetEvent_GetCheatList((g2c.ntf_cheat_list)data.data); break;
                case message_id.g2c_ntf_loading_wait:                   gm.OnNetEvent_LoadingWait((g2c.ntf_loading_wait)data.data); break;
                case message_id.g2c_ntf_ready_game:                     gm.OnNetEvent_ReadyGame((g2c.ntf_ready_game)data.data); break;
                case message_id.g2c_ntf_show_all_player:                gm.OnNetEvent_ShowAllPlayer((g2c.ntf_show_all_player)data.data); break;
                case message_id.g2c_ntf_select_player_turn_order:       gm.OnNetEvent_TurnOrderSelect((g2c.ntf_select_player_turn_order)data.data); break;
                case message_id.g2c_ntf_select_player_turn_order_result: gm.OnNetEvent_TurnOrderResult((g2c.ntf_select_player_turn_order_result)data.data); break;
                case message_id.g2c_ntf_start_game:                     gm.OnNetEvent_StartGame((g2c.ntf_start_game)data.data); break;
                case message_id.g2c_req_player_action:                  gm.OnNetEvent_PlayerAction_Request((g2c.req_player_action)data.data); break;
                case message_id.g2c_rep_player_action_result:           gm.OnNetEvent_PlayerAction_Result((g2c.rep_player_action_result)data.data); break;
                case message_id.g2c_ntf_player_action:                  gm.OnNetEvent_PlayerAction_OtherPlayer((g2c.ntf_player_action)data.data); break;
                case message_id.g2c_ntf_player_action_result:           gm.OnNetEvent_PlayerAction_Result_OtherPlayer((g2c.ntf_player_action_result)data.data); break;
                case message_id.g2c_ntf_auto_play:                      gm.OnNetEvent_AutoPlay((g2c.ntf_auto_play)data.data); break;
                case message_id.g2c_ntf_emoticon:                       gm.OnNetEvent_Emoticon((g2c.ntf_emoticon)data.data); break;
                case message_id.g2c_ntf_game_operation:                 gm.OnNetEvent_GameOperation((g2c.ntf_game_operation)data.data); break;
                case message_id.g2c_ntf_game_reward:                    gm.OnNetEvent_GameReward((g2c.ntf_game_reward)data.data); break;
                case message_id.g2c_ntf_verify_gamestatus:              gm.OnNetEvent_Verify_Gamestatus((g2c.ntf_verify_gamestatus)data.data); break;
                case message_id.g2c_ntf_system_message:                 gm.OnNetEvent_SystemMsg((g2c.ntf_system_message)data.data); break;
                case message_id.g2c_ntf_system_message_cheat:           gm.OnNetEvent_SystemCheatMsg((g2c.ntf_system_message_cheat)data.data); break;
                case message_id.g2c_rep_pong:                           gm.OnNetEvent_Pong((g2c.rep_pong)data.data); break;
                // Ids not listed here are logged only when the processor did not handle them
                // either.
                default:
                    if (!handled)
                        common.log.error("game dispatcher: message not handled | msg_id = {0}", data.id);
                    return handled;
            }
            // A listed id returns true even when the processor returned false.
            return true;
        }
    }
}
