namespace common.protocol
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Static table from realtime message number to the type that carries it, shared by the game
    /// channel (C2G/G2C) and the matchmaking channel (C2M/M2C).
    /// </summary>
    public static class register
    {
        private static Dictionary<message_id, Type> m_protocol_map = new Dictionary<message_id, Type>();

        /// <summary>
        /// Call once at startup before find. Clearing first lets a second call rebuild the table,
        /// because Dictionary.Add throws ArgumentException on a duplicate key. A repeated
        /// message_id in the list below therefore fails here, not at lookup time.
        /// </summary>
        public static void registration()
        {
            m_protocol_map.Clear();
            m_protocol_map.Add(message_id.C2G_REQ_ACTHENTICATION,               typeof(c2g.req_acthentication));
            m_protocol_map.Add(message_id.C2G_REQ_JOIN_STAGE,                   typeof(c2g.req_join_stage));
            m_protocol_map.Add(message_id.C2G_REQ_ENTER_ROOM,                   typeof(c2g.req_enter_room));
            m_protocol_map.Add(message_id.C2G_REP_PLAYER_ACTION,                typeof(c2g.rep_player_action));
            m_protocol_map.Add(message_id.C2G_REQ_AUTO_PLAY,                    typeof(c2g.req_auto_play));
            m_protocol_map.Add(message_id.C2G_REQ_EMOTICON,                     typeof(c2g.req_emoticon));
            m_protocol_map.Add(message_id.C2G_REQ_EXIT_GAME,                    typeof(c2g.req_exit_game));
            m_protocol_map.Add(message_id.C2G_REQ_CHEAT_OPEN,                   typeof(c2g.req_cheat_open));
            m_protocol_map.Add(message_id.C2G_REQ_CHEAT_ADDCMD,                 typeof(c2g.req_cheat_addcmd));
            m_protocol_map.Add(message_id.C2G_REQ_CHEAT_CLOSE,                  typeof(c2g.req_cheat_close));
            m_protocol_map.Add(message_id.C2G_REQ_REENTER_STAGE,                typeof(c2g.req_reenter_stage));
            m_protocol_map.Add(message_id.C2G_REQ_VALIDATE_STAGE,               typeof(c2g.req_validate_stage));
            m_protocol_map.Add(message_id.C2G_REQ_PING,                         typeof(c2g.req_ping));

            m_protocol_map.Add(message_id.G2C_NTF_START_AUTHENTICATION,         typeof(g2c.ntf_start_authentication));
            m_protocol_map.Add(message_id.G2C_REP_AUTHENTICATION,               typeof(g2c.rep_authentication));
            m_protocol_map.Add(message_id.G2C_NTF_JOIN_STAGE,                   typeof(g2c.ntf_join_stage));
            m_protocol_map.Add(message_id.G2C_REP_JOIN_STAGE,                   typeof(g2c.rep_join_stage));
            m_protocol_map.Add(message_id.G2C_REP_ENTER_ROOM,                   typeof(g2c.rep_enter_room));
            m_protocol_map.Add(message_id.G2C_NTF_ENTER_ROOM,                   typeof(g2c.ntf_enter_room));
            m_protocol_map.Add(message_id.G2C_NTF_CHEAT_LIST,                   typeof(g2c.ntf_cheat_list));
            m_protocol_map.Add(message_id.G2C_NTF_LOADING_WAIT,                 typeof(g2c.ntf_loading_wait));
            m_protocol_map.Add(message_id.G2C_NTF_SHOW_ALL_PLAYER,              typeof(g2c.ntf_show_all_player));
            m_protocol_map.Add(message_id.G2C_NTF_READY_GAME,                   typeof(g2c.ntf_ready_game));
            m_protocol_map.Add(message_id.G2C_NTF_SELECT_PLAYER_TURN_ORDER,     typeof(g2c.ntf_select_player_turn_order));
            m_protocol_map.Add(message_id.G2C_NTF_SELECT_PLAYER_TURN_ORDER_RESULT,typeof(g2c.ntf_select_player_turn_order_result));
            m_protocol_map.Add(message_id.G2C_NTF_START_GAME,                   typeof(g2c.ntf_start_game));
            m_protocol_map.Add(message_id.G2C_NTF_USER_BANKRUPTCY,              typeof(g2c.ntf_user_bankruptcy));
            m_protocol_map.Add(message_id.G2C_NTF_START_GAME_REENTER,           typeof(g2c.ntf_start_game_reenter));
            m_protocol_map.Add(message_id.G2C_REP_REENTER_STAGE,                typeof(g2c.rep_reenter_stage));
            m_protocol_map.Add(message_id.G2C_REQ_PLAYER_ACTION,                typeof(g2c.req_player_action));
            m_protocol_map.Add(message_id.G2C_REP_PLAYER_ACTION_RESULT,         typeof(g2c.rep_player_action_result));
            m_protocol_map.Add(message_id.G2C_NTF_PLAYER_ACTION,                typeof(g2c.ntf_player_action));
            m_protocol_map.Add(message_id.G2C_NTF_PLAYER_ACTION_RESULT,         typeof(g2c.ntf_player_action_result));
            m_protocol_map.Add(message_id.G2C_NTF_AUTO_PLAY,                    typeof(g2c.ntf_auto_play));
            m_protocol_map.Add(message_id.G2C_NTF_EMOTICON,                     typeof(g2c.ntf_emoticon));
            m_protocol_map.Add(message_id.G2C_NTF_EXIT_GAME,                    typeof(g2c.ntf_exit_game));
            m_protocol_map.Add(message_id.G2C_NTF_GAME_OPERATION,               typeof(g2c.ntf_game_operation));
            m_protocol_map.Add(message_id.G2C_NTF_SYSTEM_MESSAGE,               typeof(g2c.ntf_system_message));
            m_protocol_map.Add(message_id.G2C_NTF_GAME_REWARD,                  typeof(g2c.ntf_game_reward));
            m_protocol_map.Add(message_id.G2C_NTF_VERIFY_GAMESTATUS,            typeof(g2c.ntf_verify_gamestatus));
            m_protocol_map.Add(message_id.G2C_NTF_SYSTEM_MESSAGE_CHEAT,         typeof(g2c.ntf_system_message_cheat));

            m_protocol_map.Add(message_id.G2C_NTF_SYSTEM_MESSAGE_ERROR,         typeof(g2c.ntf_system_message_error));

            m_protocol_map.Add(message_id.G2C_REP_VALIDATE_STAGE,               typeof(g2c.rep_validate_stage));
            m_protocol_map.Add(message_id.G2C_REP_PONG,                         typeof(g2c.rep_pong));

            m_protocol_map.Add(message_id.C2M_REQ_AUTHENTICATION,               typeof(c2m.req_authentication));
            m_protocol_map.Add(message_id.C2M_REQ_JOIN_MATCH,                   typeof(c2m.req_join_match));
            m_protocol_map.Add(message_id.C2M_REQ_CANCEL_MATCH,                 typeof(c2m.req_cancel_match));

            m_protocol_map.Add(message_id.M2C_NTF_START_AUTHENTICATION,         typeof(m2c.ntf_start_authentication));
            m_protocol_map.Add(message_id.M2C_REP_AUTHENTICATION,               typeof(m2c.rep_authentication));
            m_protocol_map.Add(message_id.M2C_REP_JOIN_MATCH,                   typeof(m2c.rep_join_match));
            m_protocol_map.Add(message_id.M2C_REP_CANCEL_MATCH,                 typeof(m2c.rep_cancel_match));
            m_protocol_map.Add(message_id.M2C_NTF_CANCEL_MATCH,                 typeof(m2c.ntf_cancel_match));
            m_protocol_map.Add(message_id.M2C_NTF_SUCCEED_MATCH,                typeof(m2c.ntf_succeed_match));

            // Prints every entry to the console so the loaded table can be checked at startup.
            // Dictionary enumeration order is not guaranteed, so this list need not follow the
            // order of the Add calls.
            foreach (var item in m_protocol_map)
                Console.WriteLine("id[{0}] type[{1}]", item.Key, item.Value);
        }

        /// <summary>
        /// Returns the type registered for id. If registration has not run, or the id is not in the
        /// table, it throws instead of returning null, so a caller never has to check for null.
        /// </summary>
        public static Type find(message_id id)
        {
            if (m_protocol_map.ContainsKey(id))
                return m_protocol_map[id];

            throw new Exception(string.Format("protobuf protocol does not exists | id[{0}]", id));
        }
    }
}
