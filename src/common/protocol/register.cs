/*
 * Keeps a static table from message_id to the class used for that message, and answers lookups on
 * it. registration rebuilds the table from a fixed list grouped under the c2g, g2c, c2m and m2c
 * prefixes, then prints every entry to the console, and find reads it afterwards. The table is
 * shared by all callers of this static class, and find gives null for every id until registration
 * has run.
 */
namespace common.protocol
{
    using System;
    using System.Collections.Generic;

    public static class register
    {
        /// <summary>
        /// Starts empty when the class is first used; only registration fills it.
        /// </summary>
        private static Dictionary<message_id, Type> m_protocol_map = new Dictionary<message_id, Type>();

        /// <summary>
        /// Clears first, so calling this again rebuilds the table instead of throwing on ids
        /// already present. Within one run, Add throws if an id is listed twice, and the entries
        /// after it are never added.
        /// </summary>
        public static void registration()
        {
            m_protocol_map.Clear();
            // Each line ties one message_id to one type. A new message needs its id added here, or
            // find returns null for it.
            m_protocol_map.Add(message_id.c2g_req_authentication,               typeof(c2g.req_acthentication));
            m_protocol_map.Add(message_id.c2g_req_join_stage,                   typeof(c2g.req_join_stage));
            m_protocol_map.Add(message_id.c2g_req_enter_room,                   typeof(c2g.req_enter_room));
            m_protocol_map.Add(message_id.c2g_rep_player_action,                typeof(c2g.rep_player_action));
            m_protocol_map.Add(message_id.c2g_req_auto_play,                    typeof(c2g.req_auto_play));
            m_protocol_map.Add(message_id.c2g_req_emoticon,                     typeof(c2g.req_emoticon));
            m_protocol_map.Add(message_id.c2g_req_exit_game,                    typeof(c2g.req_exit_game));
            m_protocol_map.Add(message_id.c2g_req_cheat_open,                   typeof(c2g.req_cheat_open));
            m_protocol_map.Add(message_id.c2g_req_cheat_addcmd,                 typeof(c2g.req_cheat_addcmd));
            m_protocol_map.Add(message_id.c2g_req_cheat_close,                  typeof(c2g.req_cheat_close));
            m_protocol_map.Add(message_id.c2g_req_reenter_stage,                typeof(c2g.req_reenter_stage));
            m_protocol_map.Add(message_id.c2g_req_validate_stage,               typeof(c2g.req_validate_stage));
            m_protocol_map.Add(message_id.c2g_req_ping,                         typeof(c2g.req_ping));

            // Entries with the g2c prefix start here and run down to the pong entry.
            m_protocol_map.Add(message_id.g2c_ntf_start_authentication,         typeof(g2c.ntf_start_authentication));
            m_protocol_map.Add(message_id.g2c_rep_authentication,               typeof(g2c.rep_authentication));
            m_protocol_map.Add(message_id.g2c_ntf_join_stage,                   typeof(g2c.ntf_join_stage));
            m_protocol_map.Add(message_id.g2c_rep_join_stage,                   typeof(g2c.rep_join_stage));
            m_protocol_map.Add(message_id.g2c_rep_enter_room,                   typeof(g2c.rep_enter_room));
            m_protocol_map.Add(message_id.g2c_ntf_enter_room,                   typeof(g2c.ntf_enter_room));
            m_protocol_map.Add(message_id.g2c_ntf_cheat_list,                   typeof(g2c.ntf_cheat_list));
            m_protocol_map.Add(message_id.g2c_ntf_loading_wait,                 typeof(g2c.ntf_loading_wait));
            m_protocol_map.Add(message_id.g2c_ntf_show_all_player,              typeof(g2c.ntf_show_all_player));
            m_protocol_map.Add(message_id.g2c_ntf_ready_game,                   typeof(g2c.ntf_ready_game));
            m_protocol_map.Add(message_id.g2c_ntf_select_player_turn_order,     typeof(g2c.ntf_select_player_turn_order));
            m_protocol_map.Add(message_id.g2c_ntf_select_player_turn_order_result,typeof(g2c.ntf_select_player_turn_order_result));
            m_protocol_map.Add(message_id.g2c_ntf_start_game,                   typeof(g2c.ntf_start_game));
            m_protocol_map.Add(message_id.g2c_ntf_user_bankruptcy,              typeof(g2c.ntf_user_bankruptcy));
            m_protocol_map.Add(message_id.g2c_ntf_start_game_reenter,           typeof(g2c.ntf_start_game_reenter));
            m_protocol_map.Add(message_id.g2c_rep_reenter_stage,                typeof(g2c.rep_reenter_stage));
            m_protocol_map.Add(message_id.g2c_req_player_action,                typeof(g2c.req_player_action));
            m_protocol_map.Add(message_id.g2c_rep_player_action_result,         typeof(g2c.rep_player_action_result));
            m_protocol_map.Add(message_id.g2c_ntf_player_action,                typeof(g2c.ntf_player_action));
            m_protocol_map.Add(message_id.g2c_ntf_player_action_result,         typeof(g2c.ntf_player_action_result));
            m_protocol_map.Add(message_id.g2c_ntf_auto_play,                    typeof(g2c.ntf_auto_play));
            m_protocol_map.Add(message_id.g2c_ntf_emoticon,                     typeof(g2c.ntf_emoticon));
            m_protocol_map.Add(message_id.g2c_ntf_exit_game,                    typeof(g2c.ntf_exit_game));
            m_protocol_map.Add(message_id.g2c_ntf_game_operation,               typeof(g2c.ntf_game_operation));
            m_protocol_map.Add(message_id.g2c_ntf_system_message,               typeof(g2c.ntf_system_message));
            m_protocol_map.Add(message_id.g2c_ntf_game_reward,                  typeof(g2c.ntf_game_reward));
            m_protocol_map.Add(message_id.g2c_ntf_verify_gamestatus,            typeof(g2c.ntf_verify_gamestatus));
            m_protocol_map.Add(message_id.g2c_ntf_system_message_cheat,         typeof(g2c.ntf_system_message_cheat));

            m_protocol_map.Add(message_id.g2c_ntf_system_message_error,         typeof(g2c.ntf_system_message_error));

            m_protocol_map.Add(message_id.g2c_rep_validate_stage,               typeof(g2c.rep_validate_stage));
            m_protocol_map.Add(message_id.g2c_rep_pong,                         typeof(g2c.rep_pong));

            // Entries with the c2m prefix, followed by those with the m2c prefix.
            m_protocol_map.Add(message_id.c2m_req_authentication,               typeof(c2m.req_authentication));
            m_protocol_map.Add(message_id.c2m_req_join_match,                   typeof(c2m.req_join_match));
            m_protocol_map.Add(message_id.c2m_req_cancel_match,                 typeof(c2m.req_cancel_match));

            m_protocol_map.Add(message_id.m2c_ntf_start_authentication,         typeof(m2c.ntf_start_authentication));
            m_protocol_map.Add(message_id.m2c_rep_authentication,               typeof(m2c.rep_authentication));
            m_protocol_map.Add(message_id.m2c_rep_join_match,                   typeof(m2c.rep_join_match));
            m_protocol_map.Add(message_id.m2c_rep_cancel_match,                 typeof(m2c.rep_cancel_match));
            m_protocol_map.Add(message_id.m2c_ntf_cancel_match,                 typeof(m2c.ntf_cancel_match));
            m_protocol_map.Add(message_id.m2c_ntf_succeed_match,                typeof(m2c.ntf_succeed_match));

            // Dictionary enumeration order is not a documented guarantee, so the printed order may
            // differ from the order of the Add calls.
            foreach (var item in m_protocol_map)
                Console.WriteLine("id[{0}] type[{1}]", item.Key, item.Value);
        }

        /// <summary>
        /// Returns the type registered for id, or null if registration has not run or the id is not
        /// in the table.
        /// </summary>
        public static Type find(message_id id)
        {
            // A missing id never reaches the indexer, which would throw KeyNotFoundException.
            if (m_protocol_map.ContainsKey(id))
                return m_protocol_map[id];

            return null;
        }
    }
}
