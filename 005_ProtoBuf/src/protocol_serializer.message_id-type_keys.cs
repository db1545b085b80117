using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class protocol_serializer : TypeModel {
    /// <summary>
    /// Maps a wire integer onto message_id by explicit case, so only the numbers listed here are
    /// accepted. Any other number, such as 7 in the gap between 6 and 20, raises an enum exception
    /// from the reader, and no default value is returned. The numbers are not contiguous and do not
    /// follow the order of the names. For example, 94 maps to c2g_req_validate_stage, 212 to
    /// g2c_ntf_player_action and 354 to m2c_ntf_cancel_match; these are separate members and must not be
    /// merged. A message_id member added without a matching case here will fail on every read. The
    /// first parameter exists only to select this overload, and its value is discarded.
    /// </summary>
    private static common.protocol.message_id Read(common.protocol.message_id a, ProtoReader b) {common.protocol.message_id c = default(common.protocol.message_id); int d = b.ReadInt32(); switch (d) {case 0: c = common.protocol.message_id.none;break;case 1: c = common.protocol.message_id.c2g_req_authentication;break;case 2: c = common.protocol.message_id.c2g_req_join_stage;break;case 3: c = common.protocol.message_id.c2g_req_enter_room;break;case 4: c = common.protocol.message_id.c2g_rep_player_action;break;case 5: c = common.protocol.message_id.c2g_req_auto_play;break;case 6: c = common.protocol.message_id.c2g_req_emoticon;break;case 20: c = common.protocol.message_id.c2g_req_exit_game;break;case 60: c = common.protocol.message_id.c2g_req_ping;break;case 90: c = common.protocol.message_id.c2g_req_cheat_open;break;case 91: c = common.protocol.message_id.c2g_req_cheat_addcmd;break;case 92: c = common.protocol.message_id.c2g_req_cheat_close;break;case 93: c = common.protocol.message_id.c2g_req_reenter_stage;break;case 94: c = common.protocol.message_id.c2g_req_validate_stage;break;case 100: c = common.protocol.message_id.g2c_ntf_start_authentication;break;case 101: c = common.protocol.message_id.g2c_rep_authentication;break;case 102: c = common.protocol.message_id.g2c_rep_validate_stage;break;case 103: c = common.protocol.message_id.g2c_ntf_join_stage;break;case 104: c = common.protocol.message_id.g2c_rep_join_stage;break;case 105: c = common.protocol.message_id.g2c_ntf_start_game_reenter;break;case 106: c = common.protocol.message_id.g2c_rep_reenter_stage;break;case 200: c = common.protocol.message_id.g2c_rep_enter_room;break;case 201: c = common.protocol.message_id.g2c_ntf_enter_room;break;case 202: c = common.protocol.message_id.g2c_ntf_cheat_list;break;case 203: c = common.protocol.message_id.g2c_ntf_loading_wait;break;case 204: c = common.protocol.message_id.g2c_ntf_ready_game;break;case 205: c = common.protocol.message_id.g2c_ntf_show_all_player;break;case 206: c = common.protocol.message_id.g2c_ntf_select_player_turn_order;break;case 207: c = common.protocol.message_id.g2c_ntf_select_player_turn_order_result;break;case 208: c = common.protocol.message_id.g2c_ntf_start_game;break;case 209: c = common.protocol.message_id.g2c_ntf_user_bankruptcy;break;case 210: c = common.protocol.message_id.g2c_req_player_action;break;case 211: c = common.protocol.message_id.g2c_rep_player_action_result;break;case 212: c = common.protocol.message_id.g2c_ntf_player_action;break;case 213: c = common.protocol.message_id.g2c_ntf_player_action_result;break;case 214: c = common.protocol.message_id.g2c_ntf_auto_play;break;case 215: c = common.protocol.message_id.g2c_ntf_emoticon;break;case 216: c = common.protocol.message_id.g2c_ntf_exit_game;break;case 217: c = common.protocol.message_id.g2c_ntf_game_operation;break;case 218: c = common.protocol.message_id.g2c_ntf_game_reward;break;case 219: c = common.protocol.message_id.g2c_ntf_verify_gamestatus;break;case 220: c = common.protocol.message_id.g2c_ntf_system_message;break;case 221: c = common.protocol.message_id.g2c_ntf_system_message_cheat;break;case 222: c = common.protocol.message_id.g2c_ntf_system_message_error;break;case 260: c = common.protocol.message_id.g2c_rep_pong;break;case 300: c = common.protocol.message_id.c2m_req_authentication;break;case 301: c = common.protocol.message_id.c2m_req_join_match;break;case 302: c = common.protocol.message_id.c2m_req_cancel_match;break;case 350: c = common.protocol.message_id.m2c_ntf_start_authentication;break;case 351: c = common.protocol.message_id.m2c_rep_authentication;break;case 352: c = common.protocol.message_id.m2c_rep_join_match;break;case 353: c = common.protocol.message_id.m2c_rep_cancel_match;break;case 354: c = common.protocol.message_id.m2c_ntf_cancel_match;break;case 355: c = common.protocol.message_id.m2c_ntf_succeed_match;break;case 1001: c = common.protocol.message_id.local_internal_connected;break;case 1002: c = common.protocol.message_id.local_internal_session_closed;break;case 1003: c = common.protocol.message_id.local_internal_error_occurred;break;case 10001: c = common.protocol.message_id.client_internal_ntf_connect;break;case 10002: c = common.protocol.message_id.client_internal_ntf_connected;break;case 10003: c = common.protocol.message_id.client_internal_ntf_disconnected;break;case 10009: c = common.protocol.message_id.client_internal_ntf_error;break;default: b.ThrowEnumException(typeof(common.protocol.message_id), d); break;} return c;}
    /// <summary>
    /// Returns -1 for any type not registered in the static constructor, which tells the base
    /// TypeModel that this model does not handle that type. Nested message classes each need their
    /// own entry; registering the enclosing class does not cover them.
    /// </summary>
    protected override int GetKeyImpl(Type a) {int b; if(knownTypes.TryGetValue(a, out b)){ return b;} return -1;}
    /// <summary>
    /// This dispatches on the key from GetKeyImpl and casts without a type check. A key paired with
    /// the wrong type in these tables would throw InvalidCastException at run time, not at compile
    /// time. An unknown key writes nothing and raises no error, so a type missing from this switch
    /// produces an empty payload. Key 76 writes the message_id enum itself.
    /// </summary>
    protected override void Serialize(int a, object b, ProtoWriter c) {switch (a) {case 0: Write((common.dto.block_buff)b, c);break;case 1: Write((common.dto.char_item)b, c);break;case 2: Write((common.dto.game_operation)b, c);break;case 3: Write((common.dto.game_status)b, c);break;case 4: Write((common.dto.game_status_block)b, c);break;case 5: Write((common.dto.game_status_global)b, c);break;case 6: Write((common.dto.game_status_player)b, c);break;case 7: Write((common.dto.match_info)b, c);break;case 8: Write((common.dto.match_info._element_user_list)b, c);break;case 9: Write((common.dto.pair_option_value)b, c);break;case 10: Write((common.dto.player_buff)b, c);break;case 11: Write((common.dto.player_passive_buff)b, c);break;case 12: Write((common.dto.star_card)b, c);break;case 13: Write((common.dto.star_card._element_options)b, c);break;case 14: Write((common.dto.user_info)b, c);break;case 15: Write((common.protocol.c2g)b, c);break;case 16: Write((common.protocol.c2g.rep_player_action)b, c);break;case 17: Write((common.protocol.c2g.req_acthentication)b, c);break;case 18: Write((common.protocol.c2g.req_auto_play)b, c);break;case 19: Write((common.protocol.c2g.req_cheat_addcmd)b, c);break;case 20: Write((common.protocol.c2g.req_cheat_close)b, c);break;case 21: Write((common.protocol.c2g.req_cheat_open)b, c);break;case 22: Write((common.protocol.c2g.req_emoticon)b, c);break;case 23: Write((common.protocol.c2g.req_enter_room)b, c);break;case 24: Write((common.protocol.c2g.req_exit_game)b, c);break;case 25: Write((common.protocol.c2g.req_join_stage)b, c);break;case 26: Write((common.protocol.c2g.req_ping)b, c);break;case 27: Write((common.protocol.c2g.req_reenter_stage)b, c);break;case 28: Write((common.protocol.c2g.req_validate_stage)b, c);break;case 29: Write((common.protocol.c2m)b, c);break;case 30: Write((common.protocol.c2m.req_authentication)b, c);break;case 31: Write((common.protocol.c2m.req_cancel_match)b, c);break;case 32: Write((common.protocol.c2m.req_join_match)b, c);break;case 33: Write((common.protocol.g2c)b, c);break;case 34: Write((common.protocol.g2c.ntf_auto_play)b, c);break;case 35: Write((common.protocol.g2c.ntf_cheat_list)b, c);break;case 36: Write((common.protocol.g2c.ntf_emoticon)b, c);break;case 37: Write((common.protocol.g2c.ntf_enter_room)b, c);break;case 38: Write((common.protocol.g2c.ntf_exit_game)b, c);break;case 39: Write((common.protocol.g2c.ntf_game_operation)b, c);break;case 40: Write((common.protocol.g2c.ntf_game_reward)b, c);break;case 41: Write((common.protocol.g2c.ntf_join_stage)b, c);break;case 42: Write((common.protocol.g2c.ntf_loading_wait)b, c);break;case 43: Write((common.protocol.g2c.ntf_player_action)b, c);break;case 44: Write((common.protocol.g2c.ntf_player_action_result)b, c);break;case 45: Write((common.protocol.g2c.ntf_ready_game)b, c);break;case 46: Write((common.protocol.g2c.ntf_select_player_turn_order)b, c);break;case 47: Write((common.protocol.g2c.ntf_select_player_turn_order_result)b, c);break;case 48: Write((common.protocol.g2c.ntf_show_all_player)b, c);break;case 49: Write((common.protocol.g2c.ntf_start_authentication)b, c);break;case 50: Write((common.protocol.g2c.ntf_start_game)b, c);break;case 51: Write((common.protocol.g2c.ntf_start_game_reenter)b, c);break;case 52: Write((common.protocol.g2c.ntf_system_message)b, c);break;case 53: Write((common.protocol.g2c.ntf_system_message_cheat)b, c);break;case 54: Write((common.protocol.g2c.ntf_system_message_error)b, c);break;case 55: Write((common.protocol.g2c.ntf_user_bankruptcy)b, c);break;case 56: Write((common.protocol.g2c.ntf_verify_gamestatus)b, c);break;case 57: Write((common.protocol.g2c.rep_authentication)b, c);break;case 58: Write((common.protocol.g2c.rep_enter_room)b, c);break;case 59: Write((common.protocol.g2c.rep_join_stage)b, c);break;case 60: Write((common.protocol.g2c.rep_player_action_result)b, c);break;case 61: Write((common.protocol.g2c.rep_pong)b, c);break;case 62: Write((common.protocol.g2c.rep_reenter_stage)b, c);break;case 63: Write((common.protocol.g2c.rep_validate_stage)b, c);break;case 64: Write((common.protocol.g2c.req_player_action)b, c);break;case 65: Write((common.protocol.local)b, c);break;case 66: Write((common.protocol.local.internal_connected)b, c);break;case 67: Write((common.protocol.local.internal_error_occurred)b, c);break;case 68: Write((common.protocol.local.internal_session_closed)b, c);break;case 69: Write((common.protocol.m2c)b, c);break;case 70: Write((common.protocol.m2c.ntf_cancel_match)b, c);break;case 71: Write((common.protocol.m2c.ntf_start_authentication)b, c);break;case 72: Write((common.protocol.m2c.ntf_succeed_match)b, c);break;case 73: Write((common.protocol.m2c.rep_authentication)b, c);break;case 74: Write((common.protocol.m2c.rep_cancel_match)b, c);break;case 75: Write((common.protocol.m2c.rep_join_match)b, c);break;case 76: Write((common.protocol.message_id)b, c);break;default: break;} }
    /// <summary>
    /// Every key here must match the key given to the same type in the static constructor and in
    /// Serialize. A key with no case returns null instead of throwing. Key 76 goes through _76
    /// rather than a direct cast, because b may be null and the target is a value type.
    /// </summary>
    protected override object Deserialize(int a, object b, ProtoReader c) {switch (a) {case 0: return Read((common.dto.block_buff)b, c);case 1: return Read((common.dto.char_item)b, c);case 2: return Read((common.dto.game_operation)b, c);case 3: return Read((common.dto.game_status)b, c);case 4: return Read((common.dto.game_status_block)b, c);case 5: return Read((common.dto.game_status_global)b, c);case 6: return Read((common.dto.game_status_player)b, c);case 7: return Read((common.dto.match_info)b, c);case 8: return Read((common.dto.match_info._element_user_list)b, c);case 9: return Read((common.dto.pair_option_value)b, c);case 10: return Read((common.dto.player_buff)b, c);case 11: return Read((common.dto.player_passive_buff)b, c);case 12: return Read((common.dto.star_card)b, c);case 13: return Read((common.dto.star_card._element_options)b, c);case 14: return Read((common.dto.user_info)b, c);case 15: return Read((common.protocol.c2g)b, c);case 16: return Read((common.protocol.c2g.rep_player_action)b, c);case 17: return Read((common.protocol.c2g.req_acthentication)b, c);case 18: return Read((common.protocol.c2g.req_auto_play)b, c);case 19: return Read((common.protocol.c2g.req_cheat_addcmd)b, c);case 20: return Read((common.protocol.c2g.req_cheat_close)b, c);case 21: return Read((common.protocol.c2g.req_cheat_open)b, c);case 22: return Read((common.protocol.c2g.req_emoticon)b, c);case 23: return Read((common.protocol.c2g.req_enter_room)b, c);case 24: return Read((common.protocol.c2g.req_exit_game)b, c);case 25: return Read((common.protocol.c2g.req_join_stage)b, c);case 26: return Read((common.protocol.c2g.req_ping)b, c);case 27: return Read((common.protocol.c2g.req_reenter_stage)b, c);case 28: return Read((common.protocol.c2g.req_validate_stage)b, c);case 29: return Read((common.protocol.c2m)b, c);case 30: return Read((common.protocol.c2m.req_authentication)b, c);case 31: return Read((common.protocol.c2m.req_cancel_match)b, c);case 32: return Read((common.protocol.c2m.req_join_match)b, c);case 33: return Read((common.protocol.g2c)b, c);case 34: return Read((common.protocol.g2c.ntf_auto_play)b, c);case 35: return Read((common.protocol.g2c.ntf_cheat_list)b, c);case 36: return Read((common.protocol.g2c.ntf_emoticon)b, c);case 37: return Read((common.protocol.g2c.ntf_enter_room)b, c);case 38: return Read((common.protocol.g2c.ntf_exit_game)b, c);case 39: return Read((common.protocol.g2c.ntf_game_operation)b, c);case 40: return Read((common.protocol.g2c.ntf_game_reward)b, c);case 41: return Read((common.protocol.g2c.ntf_join_stage)b, c);case 42: return Read((common.protocol.g2c.ntf_loading_wait)b, c);case 43: return Read((common.protocol.g2c.ntf_player_action)b, c);case 44: return Read((common.protocol.g2c.ntf_player_action_result)b, c);case 45: return Read((common.protocol.g2c.ntf_ready_game)b, c);case 46: return Read((common.protocol.g2c.ntf_select_player_turn_order)b, c);case 47: return Read((common.protocol.g2c.ntf_select_player_turn_order_result)b, c);case 48: return Read((common.protocol.g2c.ntf_show_all_player)b, c);case 49: return Read((common.protocol.g2c.ntf_start_authentication)b, c);case 50: return Read((common.protocol.g2c.ntf_start_game)b, c);case 51: return Read((common.protocol.g2c.ntf_start_game_reenter)b, c);case 52: return Read((common.protocol.g2c.ntf_system_message)b, c);case 53: return Read((common.protocol.g2c.ntf_system_message_cheat)b, c);case 54: return Read((common.protocol.g2c.ntf_system_message_error)b, c);case 55: return Read((common.protocol.g2c.ntf_user_bankruptcy)b, c);case 56: return Read((common.protocol.g2c.ntf_verify_gamestatus)b, c);case 57: return Read((common.protocol.g2c.rep_authentication)b, c);case 58: return Read((common.protocol.g2c.rep_enter_room)b, c);case 59: return Read((common.protocol.g2c.rep_join_stage)b, c);case 60: return Read((common.protocol.g2c.rep_player_action_result)b, c);case 61: return Read((common.protocol.g2c.rep_pong)b, c);case 62: return Read((common.protocol.g2c.rep_reenter_stage)b, c);case 63: return Read((common.protocol.g2c.rep_validate_stage)b, c);case 64: return Read((common.protocol.g2c.req_player_action)b, c);case 65: return Read((common.protocol.local)b, c);case 66: return Read((common.protocol.local.internal_connected)b, c);case 67: return Read((common.protocol.local.internal_error_occurred)b, c);case 68: return Read((common.protocol.local.internal_session_closed)b, c);case 69: return Read((common.protocol.m2c)b, c);case 70: return Read((common.protocol.m2c.ntf_cancel_match)b, c);case 71: return Read((common.protocol.m2c.ntf_start_authentication)b, c);case 72: return Read((common.protocol.m2c.ntf_succeed_match)b, c);case 73: return Read((common.protocol.m2c.rep_authentication)b, c);case 74: return Read((common.protocol.m2c.rep_cancel_match)b, c);case 75: return Read((common.protocol.m2c.rep_join_match)b, c);case 76: return _76(b, c);default: return null;}}
    /// <summary>
    /// Unboxing a null object to an enum throws, so a null seed falls back to none rather than
    /// being cast. The seed never changes the result, because Read ignores its first argument and
    /// builds the value only from the wire.
    /// </summary>
    internal static object _76(object a, ProtoReader b) { if (a != null) {return Read((common.protocol.message_id)a, b);} return Read(common.protocol.message_id.none, b);}
    public protocol_serializer() {}
    /// <summary>
    /// Fills the type-to-key table before any instance or static member is used. The table is read
    /// by GetKeyImpl and is not changed after this point.
    /// </summary>
    static protocol_serializer() {
        // The capacity of 77 covers keys 0 through 76, one for each Add below. Dictionary.Add
        // throws on a duplicate type. Inside a static constructor that surfaces as a
        // TypeInitializationException, which leaves the whole serializer unusable for the rest of
        // the process, so each type may appear only once.
        knownTypes = new Dictionary<Type, int>(77);
        knownTypes.Add(typeof(common.dto.block_buff), 0);
        knownTypes.Add(typeof(common.dto.char_item), 1);
        knownTypes.Add(typeof(common.dto.game_operation), 2);
        knownTypes.Add(typeof(common.dto.game_status), 3);
        knownTypes.Add(typeof(common.dto.game_status_block), 4);
        knownTypes.Add(typeof(common.dto.game_status_global), 5);
        knownTypes.Add(typeof(common.dto.game_status_player), 6);
        knownTypes.Add(typeof(common.dto.match_info), 7);
        knownTypes.Add(typeof(common.dto.match_info._element_user_list), 8);
        knownTypes.Add(typeof(common.dto.pair_option_value), 9);
        knownTypes.Add(typeof(common.dto.player_buff), 10);
        knownTypes.Add(typeof(common.dto.player_passive_buff), 11);
        knownTypes.Add(typeof(common.dto.star_card), 12);
        knownTypes.Add(typeof(common.dto.star_card._element_options), 13);
        knownTypes.Add(typeof(common.dto.user_info), 14);
        // Keys are assigned in alphabetical order of the full type name, with nested types
        // following their container, for example c2g at 15 and c2g.rep_player_action at 16. If
        // that order is kept, inserting a type shifts every later key by one in this table, in
        // Serialize and in Deserialize. Adding one after user_info would move c2g to 16 and
        // message_id to 77, and the capacity above would need to become 78.
        knownTypes.Add(typeof(common.protocol.c2g), 15);
        knownTypes.Add(typeof(common.protocol.c2g.rep_player_action), 16);
        knownTypes.Add(typeof(common.protocol.c2g.req_acthentication), 17);
        knownTypes.Add(typeof(common.protocol.c2g.req_auto_play), 18);
        knownTypes.Add(typeof(common.protocol.c2g.req_cheat_addcmd), 19);
        knownTypes.Add(typeof(common.protocol.c2g.req_cheat_close), 20);
        knownTypes.Add(typeof(common.protocol.c2g.req_cheat_open), 21);
        knownTypes.Add(typeof(common.protocol.c2g.req_emoticon), 22);
        knownTypes.Add(typeof(common.protocol.c2g.req_enter_room), 23);
        knownTypes.Add(typeof(common.protocol.c2g.req_exit_game), 24);
        knownTypes.Add(typeof(common.protocol.c2g.req_join_stage), 25);
        knownTypes.Add(typeof(common.protocol.c2g.req_ping), 26);
        knownTypes.Add(typeof(common.protocol.c2g.req_reenter_stage), 27);
        knownTypes.Add(typeof(common.protocol.c2g.req_validate_stage), 28);
        knownTypes.Add(typeof(common.protocol.c2m), 29);
        knownTypes.Add(typeof(common.protocol.c2m.req_authentication), 30);
        knownTypes.Add(typeof(common.protocol.c2m.req_cancel_match), 31);
        knownTypes.Add(typeof(common.protocol.c2m.req_join_match), 32);
        knownTypes.Add(typeof(common.protocol.g2c), 33);
        knownTypes.Add(typeof(common.protocol.g2c.ntf_auto_play), 34);
        knownTypes.Add(typeof(common.protocol.g2c.ntf_cheat_list), 35);
        knownTypes.Add(typeof(common.protocol.g2c.ntf_emoticon), 36);
        knownTypes.Add(typeof(common.protocol.g2c.ntf_enter_room), 37);
        knownTypes.Add(typeof(common.protocol.g2c.ntf_exit_game), 38);
        knownTypes.Add(typeof(common.protocol.g2c.ntf_game_operation), 39);
        knownTypes.Add(typeof(common.protocol.g2c.ntf_game_reward), 40);
        knownTypes.Add(typeof(common.protocol.g2c.ntf_join_stage), 41);
        knownTypes.Add(typeof(common.protocol.g2c.ntf_loading_wait), 42);
        knownTypes.Add(typeof(common.protocol.g2c.ntf_player_action), 43);
        knownTypes.Add(typeof(common.protocol.g2c.ntf_player_action_result), 44);
        knownTypes.Add(typeof(common.protocol.g2c.ntf_ready_game), 45);
        knownTypes.Add(typeof(common.protocol.g2c.ntf_select_player_turn_order), 46);
        knownTypes.Add(typeof(common.protocol.g2c.ntf_select_player_turn_order_result), 47);
        knownTypes.Add(typeof(common.protocol.g2c.ntf_show_all_player), 48);
        knownTypes.Add(typeof(common.protocol.g2c.ntf_start_authentication), 49);
        knownTypes.Add(typeof(common.protocol.g2c.ntf_start_game), 50);
        knownTypes.Add(typeof(common.protocol.g2c.ntf_start_game_reenter), 51);
        knownTypes.Add(typeof(common.protocol.g2c.ntf_system_message), 52);
        knownTypes.Add(typeof(common.protocol.g2c.ntf_system_message_cheat), 53);
        knownTypes.Add(typeof(common.protocol.g2c.ntf_system_message_error), 54);
        knownTypes.Add(typeof(common.protocol.g2c.ntf_user_bankruptcy), 55);
        knownTypes.Add(typeof(common.protocol.g2c.ntf_verify_gamestatus), 56);
        knownTypes.Add(typeof(common.protocol.g2c.rep_authentication), 57);
        knownTypes.Add(typeof(common.protocol.g2c.rep_enter_room), 58);
        knownTypes.Add(typeof(common.protocol.g2c.rep_join_stage), 59);
        knownTypes.Add(typeof(common.protocol.g2c.rep_player_action_result), 60);
        knownTypes.Add(typeof(common.protocol.g2c.rep_pong), 61);
        knownTypes.Add(typeof(common.protocol.g2c.rep_reenter_stage), 62);
        knownTypes.Add(typeof(common.protocol.g2c.rep_validate_stage), 63);
        knownTypes.Add(typeof(common.protocol.g2c.req_player_action), 64);
        knownTypes.Add(typeof(common.protocol.local), 65);
        knownTypes.Add(typeof(common.protocol.local.internal_connected), 66);
        knownTypes.Add(typeof(common.protocol.local.internal_error_occurred), 67);
        knownTypes.Add(typeof(common.protocol.local.internal_session_closed), 68);
        knownTypes.Add(typeof(common.protocol.m2c), 69);
        knownTypes.Add(typeof(common.protocol.m2c.ntf_cancel_match), 70);
        knownTypes.Add(typeof(common.protocol.m2c.ntf_start_authentication), 71);
        knownTypes.Add(typeof(common.protocol.m2c.ntf_succeed_match), 72);
        knownTypes.Add(typeof(common.protocol.m2c.rep_authentication), 73);
        knownTypes.Add(typeof(common.protocol.m2c.rep_cancel_match), 74);
        knownTypes.Add(typeof(common.protocol.m2c.rep_join_match), 75);
        // The enum is the only value type registered, and it is the last key. Deserialize reaches
        // its reader through _76 so that a null instance can be handled.
        knownTypes.Add(typeof(common.protocol.message_id), 76);
    }
}
