/*
 * Serializes and deserializes the game's protocol messages and shared data objects as a
 * protobuf-net TypeModel, with a fixed integer key for each supported type. The static constructor
 * fills knownTypes once, giving each type a key from 0 to 76. GetKeyImpl turns a runtime Type into
 * its key. Serialize and Deserialize then switch on that key to cast the object and call the
 * matching type-specific Write or Read overload. The key for a type must be the same in the static
 * constructor, Serialize and Deserialize. If one of them drifts, objects are cast to the wrong
 * type or fall into the default branch. The message_id enum is the only value type in the table,
 * and it needs a null-tolerant read path.
 */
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
    private static common.protocol.message_id Read(common.protocol.message_id value, ProtoReader source) {common.protocol.message_id result = default(common.protocol.message_id); int wire = source.ReadInt32(); switch (wire) {case 0: result = common.protocol.message_id.none;break;case 1: result = common.protocol.message_id.c2g_req_authentication;break;case 2: result = common.protocol.message_id.c2g_req_join_stage;break;case 3: result = common.protocol.message_id.c2g_req_enter_room;break;case 4: result = common.protocol.message_id.c2g_rep_player_action;break;case 5: result = common.protocol.message_id.c2g_req_auto_play;break;case 6: result = common.protocol.message_id.c2g_req_emoticon;break;case 20: result = common.protocol.message_id.c2g_req_exit_game;break;case 60: result = common.protocol.message_id.c2g_req_ping;break;case 90: result = common.protocol.message_id.c2g_req_cheat_open;break;case 91: result = common.protocol.message_id.c2g_req_cheat_addcmd;break;case 92: result = common.protocol.message_id.c2g_req_cheat_close;break;case 93: result = common.protocol.message_id.c2g_req_reenter_stage;break;case 94: result = common.protocol.message_id.c2g_req_validate_stage;break;case 100: result = common.protocol.message_id.g2c_ntf_start_authentication;break;case 101: result = common.protocol.message_id.g2c_rep_authentication;break;case 102: result = common.protocol.message_id.g2c_rep_validate_stage;break;case 103: result = common.protocol.message_id.g2c_ntf_join_stage;break;case 104: result = common.protocol.message_id.g2c_rep_join_stage;break;case 105: result = common.protocol.message_id.g2c_ntf_start_game_reenter;break;case 106: result = common.protocol.message_id.g2c_rep_reenter_stage;break;case 200: result = common.protocol.message_id.g2c_rep_enter_room;break;case 201: result = common.protocol.message_id.g2c_ntf_enter_room;break;case 202: result = common.protocol.message_id.g2c_ntf_cheat_list;break;case 203: result = common.protocol.message_id.g2c_ntf_loading_wait;break;case 204: result = common.protocol.message_id.g2c_ntf_ready_game;break;case 205: result = common.protocol.message_id.g2c_ntf_show_all_player;break;case 206: result = common.protocol.message_id.g2c_ntf_select_player_turn_order;break;case 207: result = common.protocol.message_id.g2c_ntf_select_player_turn_order_result;break;case 208: result = common.protocol.message_id.g2c_ntf_start_game;break;case 209: result = common.protocol.message_id.g2c_ntf_user_bankruptcy;break;case 210: result = common.protocol.message_id.g2c_req_player_action;break;case 211: result = common.protocol.message_id.g2c_rep_player_action_result;break;case 212: result = common.protocol.message_id.g2c_ntf_player_action;break;case 213: result = common.protocol.message_id.g2c_ntf_player_action_result;break;case 214: result = common.protocol.message_id.g2c_ntf_auto_play;break;case 215: result = common.protocol.message_id.g2c_ntf_emoticon;break;case 216: result = common.protocol.message_id.g2c_ntf_exit_game;break;case 217: result = common.protocol.message_id.g2c_ntf_game_operation;break;case 218: result = common.protocol.message_id.g2c_ntf_game_reward;break;case 219: result = common.protocol.message_id.g2c_ntf_verify_gamestatus;break;case 220: result = common.protocol.message_id.g2c_ntf_system_message;break;case 221: result = common.protocol.message_id.g2c_ntf_system_message_cheat;break;case 222: result = common.protocol.message_id.g2c_ntf_system_message_error;break;case 260: result = common.protocol.message_id.g2c_rep_pong;break;case 300: result = common.protocol.message_id.c2m_req_authentication;break;case 301: result = common.protocol.message_id.c2m_req_join_match;break;case 302: result = common.protocol.message_id.c2m_req_cancel_match;break;case 350: result = common.protocol.message_id.m2c_ntf_start_authentication;break;case 351: result = common.protocol.message_id.m2c_rep_authentication;break;case 352: result = common.protocol.message_id.m2c_rep_join_match;break;case 353: result = common.protocol.message_id.m2c_rep_cancel_match;break;case 354: result = common.protocol.message_id.m2c_ntf_cancel_match;break;case 355: result = common.protocol.message_id.m2c_ntf_succeed_match;break;case 1001: result = common.protocol.message_id.local_internal_connected;break;case 1002: result = common.protocol.message_id.local_internal_session_closed;break;case 1003: result = common.protocol.message_id.local_internal_error_occurred;break;case 10001: result = common.protocol.message_id.client_internal_ntf_connect;break;case 10002: result = common.protocol.message_id.client_internal_ntf_connected;break;case 10003: result = common.protocol.message_id.client_internal_ntf_disconnected;break;case 10009: result = common.protocol.message_id.client_internal_ntf_error;break;default: source.ThrowEnumException(typeof(common.protocol.message_id), wire); break;} return result;}
    /// <summary>
    /// Looks up the exact runtime Type in the static knownTypes table and returns its key, for
    /// example typeof(common.dto.star_card) gives 12. A Dictionary lookup matches only the exact
    /// Type instance, so a derived class of a registered type is not found. Any type not added in
    /// the static constructor gets -1, which is the sentinel the caller receives for "no key in
    /// this model". Both Serialize and Deserialize are reached with the key produced here, so this
    /// lookup decides which case branch runs.
    /// </summary>
    protected override int GetKeyImpl(Type type) {int key; if(knownTypes.TryGetValue(type, out key)){ return key;} return -1;}
    /// <summary>
    /// Casts value to the type registered under key and hands it to that type's Write overload
    /// along with the writer. For example, key 43 casts to common.protocol.g2c.ntf_player_action.
    /// If value is not of that type, the cast throws instead of writing, so the key must come from
    /// GetKeyImpl for the same object. A key with no case falls to the default branch, which writes
    /// nothing and raises no error. That makes a missing case easy to miss: the message simply
    /// comes out without that object's content. Key 76 unboxes value to the message_id enum, so
    /// value must hold a boxed message_id there. Any new type needs a case here with the same key
    /// as in the static constructor and in Deserialize.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoWriter dest) {switch (key) {case 0: Write((common.dto.block_buff)value, dest);break;case 1: Write((common.dto.char_item)value, dest);break;case 2: Write((common.dto.game_operation)value, dest);break;case 3: Write((common.dto.game_status)value, dest);break;case 4: Write((common.dto.game_status_block)value, dest);break;case 5: Write((common.dto.game_status_global)value, dest);break;case 6: Write((common.dto.game_status_player)value, dest);break;case 7: Write((common.dto.match_info)value, dest);break;case 8: Write((common.dto.match_info._element_user_list)value, dest);break;case 9: Write((common.dto.pair_option_value)value, dest);break;case 10: Write((common.dto.player_buff)value, dest);break;case 11: Write((common.dto.player_passive_buff)value, dest);break;case 12: Write((common.dto.star_card)value, dest);break;case 13: Write((common.dto.star_card._element_options)value, dest);break;case 14: Write((common.dto.user_info)value, dest);break;case 15: Write((common.protocol.c2g)value, dest);break;case 16: Write((common.protocol.c2g.rep_player_action)value, dest);break;case 17: Write((common.protocol.c2g.req_acthentication)value, dest);break;case 18: Write((common.protocol.c2g.req_auto_play)value, dest);break;case 19: Write((common.protocol.c2g.req_cheat_addcmd)value, dest);break;case 20: Write((common.protocol.c2g.req_cheat_close)value, dest);break;case 21: Write((common.protocol.c2g.req_cheat_open)value, dest);break;case 22: Write((common.protocol.c2g.req_emoticon)value, dest);break;case 23: Write((common.protocol.c2g.req_enter_room)value, dest);break;case 24: Write((common.protocol.c2g.req_exit_game)value, dest);break;case 25: Write((common.protocol.c2g.req_join_stage)value, dest);break;case 26: Write((common.protocol.c2g.req_ping)value, dest);break;case 27: Write((common.protocol.c2g.req_reenter_stage)value, dest);break;case 28: Write((common.protocol.c2g.req_validate_stage)value, dest);break;case 29: Write((common.protocol.c2m)value, dest);break;case 30: Write((common.protocol.c2m.req_authentication)value, dest);break;case 31: Write((common.protocol.c2m.req_cancel_match)value, dest);break;case 32: Write((common.protocol.c2m.req_join_match)value, dest);break;case 33: Write((common.protocol.g2c)value, dest);break;case 34: Write((common.protocol.g2c.ntf_auto_play)value, dest);break;case 35: Write((common.protocol.g2c.ntf_cheat_list)value, dest);break;case 36: Write((common.protocol.g2c.ntf_emoticon)value, dest);break;case 37: Write((common.protocol.g2c.ntf_enter_room)value, dest);break;case 38: Write((common.protocol.g2c.ntf_exit_game)value, dest);break;case 39: Write((common.protocol.g2c.ntf_game_operation)value, dest);break;case 40: Write((common.protocol.g2c.ntf_game_reward)value, dest);break;case 41: Write((common.protocol.g2c.ntf_join_stage)value, dest);break;case 42: Write((common.protocol.g2c.ntf_loading_wait)value, dest);break;case 43: Write((common.protocol.g2c.ntf_player_action)value, dest);break;case 44: Write((common.protocol.g2c.ntf_player_action_result)value, dest);break;case 45: Write((common.protocol.g2c.ntf_ready_game)value, dest);break;case 46: Write((common.protocol.g2c.ntf_select_player_turn_order)value, dest);break;case 47: Write((common.protocol.g2c.ntf_select_player_turn_order_result)value, dest);break;case 48: Write((common.protocol.g2c.ntf_show_all_player)value, dest);break;case 49: Write((common.protocol.g2c.ntf_start_authentication)value, dest);break;case 50: Write((common.protocol.g2c.ntf_start_game)value, dest);break;case 51: Write((common.protocol.g2c.ntf_start_game_reenter)value, dest);break;case 52: Write((common.protocol.g2c.ntf_system_message)value, dest);break;case 53: Write((common.protocol.g2c.ntf_system_message_cheat)value, dest);break;case 54: Write((common.protocol.g2c.ntf_system_message_error)value, dest);break;case 55: Write((common.protocol.g2c.ntf_user_bankruptcy)value, dest);break;case 56: Write((common.protocol.g2c.ntf_verify_gamestatus)value, dest);break;case 57: Write((common.protocol.g2c.rep_authentication)value, dest);break;case 58: Write((common.protocol.g2c.rep_enter_room)value, dest);break;case 59: Write((common.protocol.g2c.rep_join_stage)value, dest);break;case 60: Write((common.protocol.g2c.rep_player_action_result)value, dest);break;case 61: Write((common.protocol.g2c.rep_pong)value, dest);break;case 62: Write((common.protocol.g2c.rep_reenter_stage)value, dest);break;case 63: Write((common.protocol.g2c.rep_validate_stage)value, dest);break;case 64: Write((common.protocol.g2c.req_player_action)value, dest);break;case 65: Write((common.protocol.local)value, dest);break;case 66: Write((common.protocol.local.internal_connected)value, dest);break;case 67: Write((common.protocol.local.internal_error_occurred)value, dest);break;case 68: Write((common.protocol.local.internal_session_closed)value, dest);break;case 69: Write((common.protocol.m2c)value, dest);break;case 70: Write((common.protocol.m2c.ntf_cancel_match)value, dest);break;case 71: Write((common.protocol.m2c.ntf_start_authentication)value, dest);break;case 72: Write((common.protocol.m2c.ntf_succeed_match)value, dest);break;case 73: Write((common.protocol.m2c.rep_authentication)value, dest);break;case 74: Write((common.protocol.m2c.rep_cancel_match)value, dest);break;case 75: Write((common.protocol.m2c.rep_join_match)value, dest);break;case 76: Write((common.protocol.message_id)value, dest);break;default: break;} }
    /// <summary>
    /// Every key here must match the key given to the same type in the static constructor and in
    /// Serialize. A key with no case returns null instead of throwing. Key 76 goes through ReadMessageId
    /// rather than a direct cast, because value may be null and the target is a value type.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoReader source) {switch (key) {case 0: return Read((common.dto.block_buff)value, source);case 1: return Read((common.dto.char_item)value, source);case 2: return Read((common.dto.game_operation)value, source);case 3: return Read((common.dto.game_status)value, source);case 4: return Read((common.dto.game_status_block)value, source);case 5: return Read((common.dto.game_status_global)value, source);case 6: return Read((common.dto.game_status_player)value, source);case 7: return Read((common.dto.match_info)value, source);case 8: return Read((common.dto.match_info._element_user_list)value, source);case 9: return Read((common.dto.pair_option_value)value, source);case 10: return Read((common.dto.player_buff)value, source);case 11: return Read((common.dto.player_passive_buff)value, source);case 12: return Read((common.dto.star_card)value, source);case 13: return Read((common.dto.star_card._element_options)value, source);case 14: return Read((common.dto.user_info)value, source);case 15: return Read((common.protocol.c2g)value, source);case 16: return Read((common.protocol.c2g.rep_player_action)value, source);case 17: return Read((common.protocol.c2g.req_acthentication)value, source);case 18: return Read((common.protocol.c2g.req_auto_play)value, source);case 19: return Read((common.protocol.c2g.req_cheat_addcmd)value, source);case 20: return Read((common.protocol.c2g.req_cheat_close)value, source);case 21: return Read((common.protocol.c2g.req_cheat_open)value, source);case 22: return Read((common.protocol.c2g.req_emoticon)value, source);case 23: return Read((common.protocol.c2g.req_enter_room)value, source);case 24: return Read((common.protocol.c2g.req_exit_game)value, source);case 25: return Read((common.protocol.c2g.req_join_stage)value, source);case 26: return Read((common.protocol.c2g.req_ping)value, source);case 27: return Read((common.protocol.c2g.req_reenter_stage)value, source);case 28: return Read((common.protocol.c2g.req_validate_stage)value, source);case 29: return Read((common.protocol.c2m)value, source);case 30: return Read((common.protocol.c2m.req_authentication)value, source);case 31: return Read((common.protocol.c2m.req_cancel_match)value, source);case 32: return Read((common.protocol.c2m.req_join_match)value, source);case 33: return Read((common.protocol.g2c)value, source);case 34: return Read((common.protocol.g2c.ntf_auto_play)value, source);case 35: return Read((common.protocol.g2c.ntf_cheat_list)value, source);case 36: return Read((common.protocol.g2c.ntf_emoticon)value, source);case 37: return Read((common.protocol.g2c.ntf_enter_room)value, source);case 38: return Read((common.protocol.g2c.ntf_exit_game)value, source);case 39: return Read((common.protocol.g2c.ntf_game_operation)value, source);case 40: return Read((common.protocol.g2c.ntf_game_reward)value, source);case 41: return Read((common.protocol.g2c.ntf_join_stage)value, source);case 42: return Read((common.protocol.g2c.ntf_loading_wait)value, source);case 43: return Read((common.protocol.g2c.ntf_player_action)value, source);case 44: return Read((common.protocol.g2c.ntf_player_action_result)value, source);case 45: return Read((common.protocol.g2c.ntf_ready_game)value, source);case 46: return Read((common.protocol.g2c.ntf_select_player_turn_order)value, source);case 47: return Read((common.protocol.g2c.ntf_select_player_turn_order_result)value, source);case 48: return Read((common.protocol.g2c.ntf_show_all_player)value, source);case 49: return Read((common.protocol.g2c.ntf_start_authentication)value, source);case 50: return Read((common.protocol.g2c.ntf_start_game)value, source);case 51: return Read((common.protocol.g2c.ntf_start_game_reenter)value, source);case 52: return Read((common.protocol.g2c.ntf_system_message)value, source);case 53: return Read((common.protocol.g2c.ntf_system_message_cheat)value, source);case 54: return Read((common.protocol.g2c.ntf_system_message_error)value, source);case 55: return Read((common.protocol.g2c.ntf_user_bankruptcy)value, source);case 56: return Read((common.protocol.g2c.ntf_verify_gamestatus)value, source);case 57: return Read((common.protocol.g2c.rep_authentication)value, source);case 58: return Read((common.protocol.g2c.rep_enter_room)value, source);case 59: return Read((common.protocol.g2c.rep_join_stage)value, source);case 60: return Read((common.protocol.g2c.rep_player_action_result)value, source);case 61: return Read((common.protocol.g2c.rep_pong)value, source);case 62: return Read((common.protocol.g2c.rep_reenter_stage)value, source);case 63: return Read((common.protocol.g2c.rep_validate_stage)value, source);case 64: return Read((common.protocol.g2c.req_player_action)value, source);case 65: return Read((common.protocol.local)value, source);case 66: return Read((common.protocol.local.internal_connected)value, source);case 67: return Read((common.protocol.local.internal_error_occurred)value, source);case 68: return Read((common.protocol.local.internal_session_closed)value, source);case 69: return Read((common.protocol.m2c)value, source);case 70: return Read((common.protocol.m2c.ntf_cancel_match)value, source);case 71: return Read((common.protocol.m2c.ntf_start_authentication)value, source);case 72: return Read((common.protocol.m2c.ntf_succeed_match)value, source);case 73: return Read((common.protocol.m2c.rep_authentication)value, source);case 74: return Read((common.protocol.m2c.rep_cancel_match)value, source);case 75: return Read((common.protocol.m2c.rep_join_match)value, source);case 76: return ReadMessageId(value, source);default: return null;}}
    /// <summary>
    /// Turns the object-typed value from Deserialize into a message_id argument so the
    /// enum-specific Read overload can be chosen. When value is non-null it is unboxed, so it must
    /// be a boxed message_id or the unbox throws. When it is null, message_id.none is passed in its
    /// place. Either way the Read overload discards that argument and builds its result only from
    /// the integer it reads off the stream. The returned enum is boxed on the way out as object,
    /// which matches the return type Deserialize needs.
    /// </summary>
    internal static object ReadMessageId(object value, ProtoReader source) { if (value != null) {return Read((common.protocol.message_id)value, source);} return Read(common.protocol.message_id.none, source);}
    /// <summary>
    /// Holds no per-instance state. The key table is static, so every instance of this model shares
    /// the same mapping, and creating more instances does not change or copy it.
    /// </summary>
    public protocol_serializer() {}
    /// <summary>
    /// Runs once, before the first use of the class, and registers every supported type with its
    /// key. Dictionary.Add throws on a duplicate type, so registering the same type twice makes
    /// type initialization fail and the serializer unusable. Adding the same key to two types does
    /// not throw here. It would only show up later, as the wrong cast in Serialize or Deserialize.
    /// In the listing below, keys rise in step with the ordinal order of the full type names. For
    /// example, common.protocol.m2c comes before common.protocol.message_id because the character 2
    /// sorts before e.
    /// </summary>
    static protocol_serializer() {
        // The initial capacity of 77 equals the number of entries, keys 0 through 76, so the table
        // is filled without any internal resize. Registering more types still works, because the
        // Dictionary grows past this capacity on demand.
        knownTypes = new Dictionary<Type, int>(77);
        // Keys 0 through 14 cover the shared data objects in common.dto. These are the values that
        // messages carry, as opposed to the message types themselves.
        knownTypes.Add(typeof(common.dto.block_buff), 0);
        knownTypes.Add(typeof(common.dto.char_item), 1);
        knownTypes.Add(typeof(common.dto.game_operation), 2);
        knownTypes.Add(typeof(common.dto.game_status), 3);
        knownTypes.Add(typeof(common.dto.game_status_block), 4);
        knownTypes.Add(typeof(common.dto.game_status_global), 5);
        knownTypes.Add(typeof(common.dto.game_status_player), 6);
        knownTypes.Add(typeof(common.dto.match_info), 7);
        // The nested _element_user_list type under match_info is a separate type with its own key,
        // 8, distinct from match_info at 7. Both entries are needed if both types are serialized,
        // because a lookup on one never matches the other.
        knownTypes.Add(typeof(common.dto.match_info._element_user_list), 8);
        knownTypes.Add(typeof(common.dto.pair_option_value), 9);
        knownTypes.Add(typeof(common.dto.player_buff), 10);
        knownTypes.Add(typeof(common.dto.player_passive_buff), 11);
        knownTypes.Add(typeof(common.dto.star_card), 12);
        // star_card._element_options gets its own key, 13, in the same way, separate from
        // star_card at 12. Both must keep matching cases in Serialize and Deserialize.
        knownTypes.Add(typeof(common.dto.star_card._element_options), 13);
        knownTypes.Add(typeof(common.dto.user_info), 14);
        // Keys 15 through 28 cover common.protocol.c2g and the message types nested in it. The
        // outer c2g type is registered as well, under 15, so it can be serialized in its own right
        // and not only through its nested types.
        knownTypes.Add(typeof(common.protocol.c2g), 15);
        knownTypes.Add(typeof(common.protocol.c2g.rep_player_action), 16);
        // The type name req_acthentication is used here exactly as it is declared. Key 17 must
        // stay tied to that exact type in the Serialize and Deserialize switches, or lookups by
        // Type will not match.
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
        // Keys 29 through 32 cover common.protocol.c2m, the outer type first and then its three
        // nested request types in name order.
        knownTypes.Add(typeof(common.protocol.c2m), 29);
        knownTypes.Add(typeof(common.protocol.c2m.req_authentication), 30);
        knownTypes.Add(typeof(common.protocol.c2m.req_cancel_match), 31);
        knownTypes.Add(typeof(common.protocol.c2m.req_join_match), 32);
        // Keys 33 through 64 cover common.protocol.g2c and its nested types. This is the largest
        // group, listed as the outer type, then ntf_* types, then rep_* types, then the single
        // req_* type. An entry added inside this run would renumber every key after it, in all
        // three places at once.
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
        // The three system message types, plain, cheat and error, are distinct types with keys 52,
        // 53 and 54. A value of one of them never resolves to another's key.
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
        // req_player_action is the only request type nested in g2c, and it comes last in the group
        // at 64 because req sorts after rep.
        knownTypes.Add(typeof(common.protocol.g2c.req_player_action), 64);
        // Keys 65 through 68 cover common.protocol.local and its nested types. These match the
        // local_internal_* members of message_id, numbered 1001 to 1003 on the wire. Those wire
        // numbers have nothing to do with these type keys.
        knownTypes.Add(typeof(common.protocol.local), 65);
        knownTypes.Add(typeof(common.protocol.local.internal_connected), 66);
        knownTypes.Add(typeof(common.protocol.local.internal_error_occurred), 67);
        knownTypes.Add(typeof(common.protocol.local.internal_session_closed), 68);
        // Keys 69 through 75 cover common.protocol.m2c and its nested types. These are the last
        // reference types before the message_id enum takes key 76. The two numbering schemes are
        // separate: for example, ntf_cancel_match has type key 70 here but message_id wire number
        // 354.
        knownTypes.Add(typeof(common.protocol.m2c), 69);
        knownTypes.Add(typeof(common.protocol.m2c.ntf_cancel_match), 70);
        knownTypes.Add(typeof(common.protocol.m2c.ntf_start_authentication), 71);
        knownTypes.Add(typeof(common.protocol.m2c.ntf_succeed_match), 72);
        knownTypes.Add(typeof(common.protocol.m2c.rep_authentication), 73);
        knownTypes.Add(typeof(common.protocol.m2c.rep_cancel_match), 74);
        // rep_join_match at 75 is the last reference-type entry. Every key from 0 through 75 has a
        // matching case in both Serialize and Deserialize. A new type can be added at key 77
        // without renumbering the existing keys, as long as all three places get the same key.
        knownTypes.Add(typeof(common.protocol.m2c.rep_join_match), 75);
        // The enum is the only value type registered, and it is the last key. Deserialize reaches
        // its reader through ReadMessageId so that a null instance can be handled.
        knownTypes.Add(typeof(common.protocol.message_id), 76);
    }
}
