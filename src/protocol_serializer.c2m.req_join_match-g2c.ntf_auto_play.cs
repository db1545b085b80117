/*
 * Converts three message types to and from the protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader: a join-match request, the bare g2c container and an auto-play
 * notification. The field-bearing Write methods emit known fields in ascending field number as
 * varints. They leave a field out when it holds the value the code treats as implicit, then append
 * any unknown fields kept from an earlier read. Each Read loops over field headers until the
 * reader returns zero and creates its target lazily, so empty input still yields an instance.
 * message_id is translated by explicit case tables both ways, and a value without a case throws.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
public partial class protocol_serializer : TypeModel {
	/// <summary>
	/// Writes fields 1 to 4 in that order, then extension data. For example, msg_id 301, result 0,
	/// quick_matching true and game_info_id 5 produce only the bytes 0x18 0x01 0x20 0x05, because
	/// fields 1 and 2 are both skipped.
	/// </summary>
	private static void Write(common.protocol.c2m.req_join_match value, ProtoWriter dest) {
		// Only the exact type is accepted; any other runtime type throws here before a single byte
		// is written, so dest is not left holding half a message.
		if (value.GetType() != typeof(common.protocol.c2m.req_join_match)) ThrowUnexpectedSubtype(typeof(common.protocol.c2m.req_join_match), value.GetType());
		common.protocol.message_id v_msg_id = value.msg_id;
		// 301 is the number the switch below gives c2m_req_join_match, so a request carrying its
		// own id puts no field 1 on the wire. Read leaves msg_id untouched when field 1 is absent,
		// so after a round trip the id is whatever the new or passed-in object already held.
		if ((int)v_msg_id != 301) {
			// The header for field 1 with varint wire type is the single byte 0x08. It is written
			// before the switch, so a value that reaches the default case throws after the header
			// is already in dest.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			// Each member maps to a fixed wire number that must agree with the case table in Read.
			// For example, c2m_req_cancel_match becomes 302, encoded after the header as the
			// varint bytes 0xAE 0x02. Changing a number here without changing Read breaks decoding
			// of the messages this method writes.
			switch (v_msg_id) {
				case common.protocol.message_id.none:
				ProtoWriter.WriteInt32(0, dest);
				break;
				case common.protocol.message_id.c2g_req_authentication:
				ProtoWriter.WriteInt32(1, dest);
				break;
				case common.protocol.message_id.c2g_req_join_stage:
				ProtoWriter.WriteInt32(2, dest);
				break;
				case common.protocol.message_id.c2g_req_enter_room:
				ProtoWriter.WriteInt32(3, dest);
				break;
				case common.protocol.message_id.c2g_rep_player_action:
				ProtoWriter.WriteInt32(4, dest);
				break;
				case common.protocol.message_id.c2g_req_auto_play:
				ProtoWriter.WriteInt32(5, dest);
				break;
				case common.protocol.message_id.c2g_req_emoticon:
				ProtoWriter.WriteInt32(6, dest);
				break;
				case common.protocol.message_id.c2g_req_exit_game:
				ProtoWriter.WriteInt32(20, dest);
				break;
				case common.protocol.message_id.c2g_req_ping:
				ProtoWriter.WriteInt32(60, dest);
				break;
				case common.protocol.message_id.c2g_req_cheat_open:
				ProtoWriter.WriteInt32(90, dest);
				break;
				case common.protocol.message_id.c2g_req_cheat_addcmd:
				ProtoWriter.WriteInt32(91, dest);
				break;
				case common.protocol.message_id.c2g_req_cheat_close:
				ProtoWriter.WriteInt32(92, dest);
				break;
				case common.protocol.message_id.c2g_req_reenter_stage:
				ProtoWriter.WriteInt32(93, dest);
				break;
				case common.protocol.message_id.c2g_req_validate_stage:
				ProtoWriter.WriteInt32(94, dest);
				break;
				case common.protocol.message_id.g2c_ntf_start_authentication:
				ProtoWriter.WriteInt32(100, dest);
				break;
				case common.protocol.message_id.g2c_rep_authentication:
				ProtoWriter.WriteInt32(101, dest);
				break;
				case common.protocol.message_id.g2c_rep_validate_stage:
				ProtoWriter.WriteInt32(102, dest);
				break;
				case common.protocol.message_id.g2c_ntf_join_stage:
				ProtoWriter.WriteInt32(103, dest);
				break;
				case common.protocol.message_id.g2c_rep_join_stage:
				ProtoWriter.WriteInt32(104, dest);
				break;
				case common.protocol.message_id.g2c_ntf_start_game_reenter:
				ProtoWriter.WriteInt32(105, dest);
				break;
				case common.protocol.message_id.g2c_rep_reenter_stage:
				ProtoWriter.WriteInt32(106, dest);
				break;
				case common.protocol.message_id.g2c_rep_enter_room:
				ProtoWriter.WriteInt32(200, dest);
				break;
				case common.protocol.message_id.g2c_ntf_enter_room:
				ProtoWriter.WriteInt32(201, dest);
				break;
				case common.protocol.message_id.g2c_ntf_cheat_list:
				ProtoWriter.WriteInt32(202, dest);
				break;
				case common.protocol.message_id.g2c_ntf_loading_wait:
				ProtoWriter.WriteInt32(203, dest);
				break;
				case common.protocol.message_id.g2c_ntf_ready_game:
				ProtoWriter.WriteInt32(204, dest);
				break;
				case common.protocol.message_id.g2c_ntf_show_all_player:
				ProtoWriter.WriteInt32(205, dest);
				break;
				case common.protocol.message_id.g2c_ntf_select_player_turn_order:
				ProtoWriter.WriteInt32(206, dest);
				break;
				case common.protocol.message_id.g2c_ntf_select_player_turn_order_result:
				ProtoWriter.WriteInt32(207, dest);
				break;
				case common.protocol.message_id.g2c_ntf_start_game:
				ProtoWriter.WriteInt32(208, dest);
				break;
				case common.protocol.message_id.g2c_ntf_user_bankruptcy:
				ProtoWriter.WriteInt32(209, dest);
				break;
				case common.protocol.message_id.g2c_req_player_action:
				ProtoWriter.WriteInt32(210, dest);
				break;
				case common.protocol.message_id.g2c_rep_player_action_result:
				ProtoWriter.WriteInt32(211, dest);
				break;
				case common.protocol.message_id.g2c_ntf_player_action:
				ProtoWriter.WriteInt32(212, dest);
				break;
				case common.protocol.message_id.g2c_ntf_player_action_result:
				ProtoWriter.WriteInt32(213, dest);
				break;
				case common.protocol.message_id.g2c_ntf_auto_play:
				ProtoWriter.WriteInt32(214, dest);
				break;
				case common.protocol.message_id.g2c_ntf_emoticon:
				ProtoWriter.WriteInt32(215, dest);
				break;
				case common.protocol.message_id.g2c_ntf_exit_game:
				ProtoWriter.WriteInt32(216, dest);
				break;
				case common.protocol.message_id.g2c_ntf_game_operation:
				ProtoWriter.WriteInt32(217, dest);
				break;
				case common.protocol.message_id.g2c_ntf_game_reward:
				ProtoWriter.WriteInt32(218, dest);
				break;
				case common.protocol.message_id.g2c_ntf_verify_gamestatus:
				ProtoWriter.WriteInt32(219, dest);
				break;
				case common.protocol.message_id.g2c_ntf_system_message:
				ProtoWriter.WriteInt32(220, dest);
				break;
				case common.protocol.message_id.g2c_ntf_system_message_cheat:
				ProtoWriter.WriteInt32(221, dest);
				break;
				case common.protocol.message_id.g2c_ntf_system_message_error:
				ProtoWriter.WriteInt32(222, dest);
				break;
				case common.protocol.message_id.g2c_rep_pong:
				ProtoWriter.WriteInt32(260, dest);
				break;
				case common.protocol.message_id.c2m_req_authentication:
				ProtoWriter.WriteInt32(300, dest);
				break;
				case common.protocol.message_id.c2m_req_join_match:
				ProtoWriter.WriteInt32(301, dest);
				break;
				case common.protocol.message_id.c2m_req_cancel_match:
				ProtoWriter.WriteInt32(302, dest);
				break;
				case common.protocol.message_id.m2c_ntf_start_authentication:
				ProtoWriter.WriteInt32(350, dest);
				break;
				case common.protocol.message_id.m2c_rep_authentication:
				ProtoWriter.WriteInt32(351, dest);
				break;
				case common.protocol.message_id.m2c_rep_join_match:
				ProtoWriter.WriteInt32(352, dest);
				break;
				case common.protocol.message_id.m2c_rep_cancel_match:
				ProtoWriter.WriteInt32(353, dest);
				break;
				case common.protocol.message_id.m2c_ntf_cancel_match:
				ProtoWriter.WriteInt32(354, dest);
				break;
				case common.protocol.message_id.m2c_ntf_succeed_match:
				ProtoWriter.WriteInt32(355, dest);
				break;
				case common.protocol.message_id.local_internal_connected:
				ProtoWriter.WriteInt32(1001, dest);
				break;
				case common.protocol.message_id.local_internal_session_closed:
				ProtoWriter.WriteInt32(1002, dest);
				break;
				case common.protocol.message_id.local_internal_error_occurred:
				ProtoWriter.WriteInt32(1003, dest);
				break;
				case common.protocol.message_id.client_internal_ntf_connect:
				ProtoWriter.WriteInt32(10001, dest);
				break;
				case common.protocol.message_id.client_internal_ntf_connected:
				ProtoWriter.WriteInt32(10002, dest);
				break;
				case common.protocol.message_id.client_internal_ntf_disconnected:
				ProtoWriter.WriteInt32(10003, dest);
				break;
				case common.protocol.message_id.client_internal_ntf_error:
				ProtoWriter.WriteInt32(10009, dest);
				break;
				default:
				// Reached by an enum value with no case, such as one made by casting an arbitrary
				// int to message_id; it throws instead of encoding the raw number.
				ProtoWriter.ThrowEnumException(dest, v_msg_id);
				break;
			}
		}
		int v_result = value.result;
		// A zero result is left off the wire. Read only assigns result when field 2 appears, so it
		// keeps the object's existing value. A negative result is still written, and as a protobuf
		// int32 it takes ten bytes.
		if (v_result != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(v_result, dest);
		}
		// Unlike result, quick_matching and game_info_id are written even when false or zero.
		// These two fields therefore always appear in the output and cost at least two bytes each:
		// one header byte and one value byte.
		bool v_quick_matching = value.quick_matching;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteBoolean(v_quick_matching, dest);
		// The field 4 header is 0x20. A value of 5 follows as the single byte 0x05, while values
		// of 128 or more need two or more varint bytes.
		int v_game_info_id = value.game_info_id;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(v_game_info_id, dest);
		// Unknown fields captured by Read's default case are written back after the known ones, so
		// a message passed through this type keeps fields this code does not model.
		ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Decodes into value when one is passed, so fields absent from the input keep the values
	/// already held. When value is null, an object is created on the first field, or after the loop
	/// if there are none. A field that appears twice is assigned twice, so its last occurrence
	/// wins.
	/// </summary>
	private static common.protocol.c2m.req_join_match Read(common.protocol.c2m.req_join_match value, ProtoReader source) {
		int num;
		// num is only the field number; this switch never looks at the wire type. A return of zero
		// marks the end of the message and ends the loop.
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1:
				// The same create-and-register block appears in every case so the object exists
				// before any property is set. NoteObject records the new instance with the reader
				// at the moment it is created.
				if (value == null) {
					common.protocol.c2m.req_join_match obj = new common.protocol.c2m.req_join_match();
					ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				// The wire number is matched exactly; for example 301 becomes c2m_req_join_match,
				// while a number with no case, such as 7, throws instead of storing an undefined
				// enum value.
				int v_msg_id = source.ReadInt32();
				switch (v_msg_id) {
					case 0:
					value.msg_id = common.protocol.message_id.none;
					break;
					case 1:
					value.msg_id = common.protocol.message_id.c2g_req_authentication;
					break;
					case 2:
					value.msg_id = common.protocol.message_id.c2g_req_join_stage;
					break;
					case 3:
					value.msg_id = common.protocol.message_id.c2g_req_enter_room;
					break;
					case 4:
					value.msg_id = common.protocol.message_id.c2g_rep_player_action;
					break;
					case 5:
					value.msg_id = common.protocol.message_id.c2g_req_auto_play;
					break;
					case 6:
					value.msg_id = common.protocol.message_id.c2g_req_emoticon;
					break;
					case 20:
					value.msg_id = common.protocol.message_id.c2g_req_exit_game;
					break;
					case 60:
					value.msg_id = common.protocol.message_id.c2g_req_ping;
					break;
					case 90:
					value.msg_id = common.protocol.message_id.c2g_req_cheat_open;
					break;
					case 91:
					value.msg_id = common.protocol.message_id.c2g_req_cheat_addcmd;
					break;
					case 92:
					value.msg_id = common.protocol.message_id.c2g_req_cheat_close;
					break;
					case 93:
					value.msg_id = common.protocol.message_id.c2g_req_reenter_stage;
					break;
					case 94:
					value.msg_id = common.protocol.message_id.c2g_req_validate_stage;
					break;
					case 100:
					value.msg_id = common.protocol.message_id.g2c_ntf_start_authentication;
					break;
					case 101:
					value.msg_id = common.protocol.message_id.g2c_rep_authentication;
					break;
					case 102:
					value.msg_id = common.protocol.message_id.g2c_rep_validate_stage;
					break;
					case 103:
					value.msg_id = common.protocol.message_id.g2c_ntf_join_stage;
					break;
					case 104:
					value.msg_id = common.protocol.message_id.g2c_rep_join_stage;
					break;
					case 105:
					value.msg_id = common.protocol.message_id.g2c_ntf_start_game_reenter;
					break;
					case 106:
					value.msg_id = common.protocol.message_id.g2c_rep_reenter_stage;
					break;
					case 200:
					value.msg_id = common.protocol.message_id.g2c_rep_enter_room;
					break;
					case 201:
					value.msg_id = common.protocol.message_id.g2c_ntf_enter_room;
					break;
					case 202:
					value.msg_id = common.protocol.message_id.g2c_ntf_cheat_list;
					break;
					case 203:
					value.msg_id = common.protocol.message_id.g2c_ntf_loading_wait;
					break;
					case 204:
					value.msg_id = common.protocol.message_id.g2c_ntf_ready_game;
					break;
					case 205:
					value.msg_id = common.protocol.message_id.g2c_ntf_show_all_player;
					break;
					case 206:
					value.msg_id = common.protocol.message_id.g2c_ntf_select_player_turn_order;
					break;
					case 207:
					value.msg_id = common.protocol.message_id.g2c_ntf_select_player_turn_order_result;
					break;
					case 208:
					value.msg_id = common.protocol.message_id.g2c_ntf_start_game;
					break;
					case 209:
					value.msg_id = common.protocol.message_id.g2c_ntf_user_bankruptcy;
					break;
					case 210:
					value.msg_id = common.protocol.message_id.g2c_req_player_action;
					break;
					case 211:
					value.msg_id = common.protocol.message_id.g2c_rep_player_action_result;
					break;
					case 212:
					value.msg_id = common.protocol.message_id.g2c_ntf_player_action;
					break;
					case 213:
					value.msg_id = common.protocol.message_id.g2c_ntf_player_action_result;
					break;
					case 214:
					value.msg_id = common.protocol.message_id.g2c_ntf_auto_play;
					break;
					case 215:
					value.msg_id = common.protocol.message_id.g2c_ntf_emoticon;
					break;
					case 216:
					value.msg_id = common.protocol.message_id.g2c_ntf_exit_game;
					break;
					case 217:
					value.msg_id = common.protocol.message_id.g2c_ntf_game_operation;
					break;
					case 218:
					value.msg_id = common.protocol.message_id.g2c_ntf_game_reward;
					break;
					case 219:
					value.msg_id = common.protocol.message_id.g2c_ntf_verify_gamestatus;
					break;
					case 220:
					value.msg_id = common.protocol.message_id.g2c_ntf_system_message;
					break;
					case 221:
					value.msg_id = common.protocol.message_id.g2c_ntf_system_message_cheat;
					break;
					case 222:
					value.msg_id = common.protocol.message_id.g2c_ntf_system_message_error;
					break;
					case 260:
					value.msg_id = common.protocol.message_id.g2c_rep_pong;
					break;
					case 300:
					value.msg_id = common.protocol.message_id.c2m_req_authentication;
					break;
					case 301:
					value.msg_id = common.protocol.message_id.c2m_req_join_match;
					break;
					case 302:
					value.msg_id = common.protocol.message_id.c2m_req_cancel_match;
					break;
					case 350:
					value.msg_id = common.protocol.message_id.m2c_ntf_start_authentication;
					break;
					case 351:
					value.msg_id = common.protocol.message_id.m2c_rep_authentication;
					break;
					case 352:
					value.msg_id = common.protocol.message_id.m2c_rep_join_match;
					break;
					case 353:
					value.msg_id = common.protocol.message_id.m2c_rep_cancel_match;
					break;
					case 354:
					value.msg_id = common.protocol.message_id.m2c_ntf_cancel_match;
					break;
					case 355:
					value.msg_id = common.protocol.message_id.m2c_ntf_succeed_match;
					break;
					case 1001:
					value.msg_id = common.protocol.message_id.local_internal_connected;
					break;
					case 1002:
					value.msg_id = common.protocol.message_id.local_internal_session_closed;
					break;
					case 1003:
					value.msg_id = common.protocol.message_id.local_internal_error_occurred;
					break;
					case 10001:
					value.msg_id = common.protocol.message_id.client_internal_ntf_connect;
					break;
					case 10002:
					value.msg_id = common.protocol.message_id.client_internal_ntf_connected;
					break;
					case 10003:
					value.msg_id = common.protocol.message_id.client_internal_ntf_disconnected;
					break;
					case 10009:
					value.msg_id = common.protocol.message_id.client_internal_ntf_error;
					break;
					default:
					// Throws with the enum type and the raw number. value.msg_id keeps its earlier
					// value, but any fields read before this one are already set on the object.
					source.ThrowEnumException(typeof(common.protocol.message_id), v_msg_id);
					break;
				}
				break;
				case 2:
				if (value == null) {
					common.protocol.c2m.req_join_match obj = new common.protocol.c2m.req_join_match();
					ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				// Any int32 is accepted here, including zero, which this type's writer never sends
				// but another sender may.
				value.result = source.ReadInt32();
				break;
				case 3:
				if (value == null) {
					common.protocol.c2m.req_join_match obj = new common.protocol.c2m.req_join_match();
					ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				// The varint is read as a flag: 1 gives true and 0 gives false.
				value.quick_matching = source.ReadBoolean();
				break;
				case 4:
				if (value == null) {
					common.protocol.c2m.req_join_match obj = new common.protocol.c2m.req_join_match();
					ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.game_info_id = source.ReadInt32();
				break;
				// Any field number other than 1 to 4 lands here. Its bytes are kept in the
				// object's extension data rather than skipped, so the matching Write emits them
				// again.
				default:
				if (value == null) {
					common.protocol.c2m.req_join_match obj = new common.protocol.c2m.req_join_match();
					ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				// This call consumes the unknown field's payload, leaving the reader positioned at
				// the next header for the loop.
				source.AppendExtensionData(value);
				break;
			}
		}
		// An input with no fields, such as zero bytes, reaches here with value still null when
		// none was passed in. It returns a new object holding only what its constructor sets.
		if (value == null) {
			common.protocol.c2m.req_join_match obj = new common.protocol.c2m.req_join_match();
			ProtoReader.NoteObject(obj, source);
			value = obj;
		}
		// When a non-null value was passed in, this is that same reference, so callers merging
		// into an existing instance get it back.
		return value;
	}
	/// <summary>
	/// g2c has no fields of its own, so writing it emits nothing but the extension data stored on
	/// it; an instance with none writes zero bytes.
	/// </summary>
	private static void Write(common.protocol.g2c value, ProtoWriter dest) {
		if (value.GetType() != typeof(common.protocol.g2c)) ThrowUnexpectedSubtype(typeof(common.protocol.g2c), value.GetType());
		ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Every field, whatever its number, goes into extension data, so all content of a g2c message
	/// is carried through to a later Write.
	/// </summary>
	private static common.protocol.g2c Read(common.protocol.g2c value, ProtoReader source) {
		int num;
		// The object is created inside the loop only on the first field; later iterations find
		// value set and skip the block.
		while ((num = source.ReadFieldHeader()) > 0) {
			if (value == null) {
				common.protocol.g2c obj = new common.protocol.g2c();
				ProtoReader.NoteObject(obj, source);
				value = obj;
			}
			// Consumes the current field's payload and advances to the next header; without it the
			// loop would read payload bytes as a header.
			source.AppendExtensionData(value);
		}
		// Empty input still returns an instance, matching the null handling in the join-match
		// Read.
		if (value == null) {
			common.protocol.g2c obj = new common.protocol.g2c();
			ProtoReader.NoteObject(obj, source);
			value = obj;
		}
		return value;
	}
	/// <summary>
	/// Follows the same layout rules as the join-match writer, with 214 as the implicit msg_id and
	/// a 64-bit user_id in field 3. For example, msg_id 214, result 0, user_id 7 and bAuto true
	/// write 0x18 0x07 0x20 0x01.
	/// </summary>
	private static void Write(common.protocol.g2c.ntf_auto_play value, ProtoWriter dest) {
		if (value.GetType() != typeof(common.protocol.g2c.ntf_auto_play)) ThrowUnexpectedSubtype(typeof(common.protocol.g2c.ntf_auto_play), value.GetType());
		common.protocol.message_id v_msg_id = value.msg_id;
		// 214 is g2c_ntf_auto_play in the table below, so a notification carrying its own id omits
		// field 1 entirely.
		if ((int)v_msg_id != 214) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			// This table matches the one in the join-match writer. A new message_id member needs a
			// case in each table here and in Read, or writing or reading it throws.
			switch (v_msg_id) {
				case common.protocol.message_id.none:
				ProtoWriter.WriteInt32(0, dest);
				break;
				case common.protocol.message_id.c2g_req_authentication:
				ProtoWriter.WriteInt32(1, dest);
				break;
				case common.protocol.message_id.c2g_req_join_stage:
				ProtoWriter.WriteInt32(2, dest);
				break;
				case common.protocol.message_id.c2g_req_enter_room:
				ProtoWriter.WriteInt32(3, dest);
				break;
				case common.protocol.message_id.c2g_rep_player_action:
				ProtoWriter.WriteInt32(4, dest);
				break;
				case common.protocol.message_id.c2g_req_auto_play:
				ProtoWriter.WriteInt32(5, dest);
				break;
				case common.protocol.message_id.c2g_req_emoticon:
				ProtoWriter.WriteInt32(6, dest);
				break;
				case common.protocol.message_id.c2g_req_exit_game:
				ProtoWriter.WriteInt32(20, dest);
				break;
				case common.protocol.message_id.c2g_req_ping:
				ProtoWriter.WriteInt32(60, dest);
				break;
				case common.protocol.message_id.c2g_req_cheat_open:
				ProtoWriter.WriteInt32(90, dest);
				break;
				case common.protocol.message_id.c2g_req_cheat_addcmd:
				ProtoWriter.WriteInt32(91, dest);
				break;
				case common.protocol.message_id.c2g_req_cheat_close:
				ProtoWriter.WriteInt32(92, dest);
				break;
				case common.protocol.message_id.c2g_req_reenter_stage:
				ProtoWriter.WriteInt32(93, dest);
				break;
				case common.protocol.message_id.c2g_req_validate_stage:
				ProtoWriter.WriteInt32(94, dest);
				break;
				case common.protocol.message_id.g2c_ntf_start_authentication:
				ProtoWriter.WriteInt32(100, dest);
				break;
				case common.protocol.message_id.g2c_rep_authentication:
				ProtoWriter.WriteInt32(101, dest);
				break;
				case common.protocol.message_id.g2c_rep_validate_stage:
				ProtoWriter.WriteInt32(102, dest);
				break;
				case common.protocol.message_id.g2c_ntf_join_stage:
				ProtoWriter.WriteInt32(103, dest);
				break;
				case common.protocol.message_id.g2c_rep_join_stage:
				ProtoWriter.WriteInt32(104, dest);
				break;
				case common.protocol.message_id.g2c_ntf_start_game_reenter:
				ProtoWriter.WriteInt32(105, dest);
				break;
				case common.protocol.message_id.g2c_rep_reenter_stage:
				ProtoWriter.WriteInt32(106, dest);
				break;
				case common.protocol.message_id.g2c_rep_enter_room:
				ProtoWriter.WriteInt32(200, dest);
				break;
				case common.protocol.message_id.g2c_ntf_enter_room:
				ProtoWriter.WriteInt32(201, dest);
				break;
				case common.protocol.message_id.g2c_ntf_cheat_list:
				ProtoWriter.WriteInt32(202, dest);
				break;
				case common.protocol.message_id.g2c_ntf_loading_wait:
				ProtoWriter.WriteInt32(203, dest);
				break;
				case common.protocol.message_id.g2c_ntf_ready_game:
				ProtoWriter.WriteInt32(204, dest);
				break;
				case common.protocol.message_id.g2c_ntf_show_all_player:
				ProtoWriter.WriteInt32(205, dest);
				break;
				case common.protocol.message_id.g2c_ntf_select_player_turn_order:
				ProtoWriter.WriteInt32(206, dest);
				break;
				case common.protocol.message_id.g2c_ntf_select_player_turn_order_result:
				ProtoWriter.WriteInt32(207, dest);
				break;
				case common.protocol.message_id.g2c_ntf_start_game:
				ProtoWriter.WriteInt32(208, dest);
				break;
				case common.protocol.message_id.g2c_ntf_user_bankruptcy:
				ProtoWriter.WriteInt32(209, dest);
				break;
				case common.protocol.message_id.g2c_req_player_action:
				ProtoWriter.WriteInt32(210, dest);
				break;
				case common.protocol.message_id.g2c_rep_player_action_result:
				ProtoWriter.WriteInt32(211, dest);
				break;
				case common.protocol.message_id.g2c_ntf_player_action:
				ProtoWriter.WriteInt32(212, dest);
				break;
				case common.protocol.message_id.g2c_ntf_player_action_result:
				ProtoWriter.WriteInt32(213, dest);
				break;
				case common.protocol.message_id.g2c_ntf_auto_play:
				ProtoWriter.WriteInt32(214, dest);
				break;
				case common.protocol.message_id.g2c_ntf_emoticon:
				ProtoWriter.WriteInt32(215, dest);
				break;
				case common.protocol.message_id.g2c_ntf_exit_game:
				ProtoWriter.WriteInt32(216, dest);
				break;
				case common.protocol.message_id.g2c_ntf_game_operation:
				ProtoWriter.WriteInt32(217, dest);
				break;
				case common.protocol.message_id.g2c_ntf_game_reward:
				ProtoWriter.WriteInt32(218, dest);
				break;
				case common.protocol.message_id.g2c_ntf_verify_gamestatus:
				ProtoWriter.WriteInt32(219, dest);
				break;
				case common.protocol.message_id.g2c_ntf_system_message:
				ProtoWriter.WriteInt32(220, dest);
				break;
				case common.protocol.message_id.g2c_ntf_system_message_cheat:
				ProtoWriter.WriteInt32(221, dest);
				break;
				case common.protocol.message_id.g2c_ntf_system_message_error:
				ProtoWriter.WriteInt32(222, dest);
				break;
				case common.protocol.message_id.g2c_rep_pong:
				ProtoWriter.WriteInt32(260, dest);
				break;
				case common.protocol.message_id.c2m_req_authentication:
				ProtoWriter.WriteInt32(300, dest);
				break;
				case common.protocol.message_id.c2m_req_join_match:
				ProtoWriter.WriteInt32(301, dest);
				break;
				case common.protocol.message_id.c2m_req_cancel_match:
				ProtoWriter.WriteInt32(302, dest);
				break;
				case common.protocol.message_id.m2c_ntf_start_authentication:
				ProtoWriter.WriteInt32(350, dest);
				break;
				case common.protocol.message_id.m2c_rep_authentication:
				ProtoWriter.WriteInt32(351, dest);
				break;
				case common.protocol.message_id.m2c_rep_join_match:
				ProtoWriter.WriteInt32(352, dest);
				break;
				case common.protocol.message_id.m2c_rep_cancel_match:
				ProtoWriter.WriteInt32(353, dest);
				break;
				case common.protocol.message_id.m2c_ntf_cancel_match:
				ProtoWriter.WriteInt32(354, dest);
				break;
				case common.protocol.message_id.m2c_ntf_succeed_match:
				ProtoWriter.WriteInt32(355, dest);
				break;
				case common.protocol.message_id.local_internal_connected:
				ProtoWriter.WriteInt32(1001, dest);
				break;
				case common.protocol.message_id.local_internal_session_closed:
				ProtoWriter.WriteInt32(1002, dest);
				break;
				case common.protocol.message_id.local_internal_error_occurred:
				ProtoWriter.WriteInt32(1003, dest);
				break;
				case common.protocol.message_id.client_internal_ntf_connect:
				ProtoWriter.WriteInt32(10001, dest);
				break;
				case common.protocol.message_id.client_internal_ntf_connected:
				ProtoWriter.WriteInt32(10002, dest);
				break;
				case common.protocol.message_id.client_internal_ntf_disconnected:
				ProtoWriter.WriteInt32(10003, dest);
				break;
				case common.protocol.message_id.client_internal_ntf_error:
				ProtoWriter.WriteInt32(10009, dest);
				break;
				// An enum value without a case throws after the field 1 header has already been
				// written to dest.
				default:
				ProtoWriter.ThrowEnumException(dest, v_msg_id);
				break;
			}
		}
		// As in the join-match writer, result is omitted when zero and written when nonzero.
		int v_result = value.result;
		if (v_result != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(v_result, dest);
		}
		// user_id is always written, zero included. As an int64 varint, 7 takes one byte while a
		// negative id takes ten.
		long v_user_id = value.user_id;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt64(v_user_id, dest);
		// bAuto is always written, so a false flag still costs two bytes: the header 0x20 followed
		// by 0x00.
		bool v_bAuto = value.bAuto;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteBoolean(v_bAuto, dest);
		// Extension data goes last, after field 4, the same order the join-match writer uses.
		ProtoWriter.AppendExtensionData(value, dest);
	}
}
