/*
 * Converts two cheat messages to and from the protobuf wire format inside a protobuf-net type
 * model. The shown Read methods follow the same path: they loop over field headers, create the
 * target object lazily on its first field, and decode field 1 through a fixed number-to-enum
 * table. Field 2 is a plain int and field 3 a 64-bit value, and unknown fields are kept as
 * extension data. The Write method checks the exact runtime type and emits fields 1 to 3 under its
 * own skip rules. It then appends the stored extension data, so unknown fields read earlier are
 * written back out.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using common.protocol;

public sealed partial class protocol_serializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Fills obj from source, or builds a new req_cheat_close when obj is null, and returns the
	/// filled instance. Fields overwrite the object in stream order, so a repeated field keeps its
	/// last value. For example, two field-1 entries carrying 90 and then 92 leave msg_id as
	/// c2g_req_cheat_close. Fields missing from the stream leave the object's current values
	/// unchanged.
	/// </summary>
	private static common.protocol.c2g.req_cheat_close Read(common.protocol.c2g.req_cheat_close obj, ProtoBuf.ProtoReader source)
	{
		// This holds the decoded value only until it is stored. It is copied into obj only when
		// field 1 is present, so a missing field 1 never overwrites msg_id with none.
		message_id msgId = message_id.none;
		int fieldNumber;
		// ReadFieldHeader gives the next field number, and a result of zero or less ends the
		// message. On empty input the loop body never runs, and control goes straight to the null
		// check after the loop.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			int raw;
			switch (fieldNumber)
			{
			case 1:
				// The instance is created only when the first field arrives. It is passed to
				// NoteObject right after creation, before any of its members are set. Every branch
				// repeats this guard, so whichever field comes first creates the object.
				if (obj == null)
				{
					obj = new common.protocol.c2g.req_cheat_close();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				// The value is read as a 32-bit varint and then mapped by the explicit table
				// below, not cast. Only the listed numbers are accepted, and the gaps between them
				// are not valid members.
				raw = source.ReadInt32();
				// Each case pairs a wire number with one member. For example, raw 60 becomes
				// c2g_req_ping and raw 10003 becomes client_internal_ntf_disconnected. The numbers
				// must stay equal to those the Write method emits.
				switch (raw)
				{
				case 0:
					msgId = message_id.none;
					break;
				case 1:
					msgId = message_id.c2g_req_authentication;
					break;
				case 2:
					msgId = message_id.c2g_req_join_stage;
					break;
				case 3:
					msgId = message_id.c2g_req_enter_room;
					break;
				case 4:
					msgId = message_id.c2g_rep_player_action;
					break;
				case 5:
					msgId = message_id.c2g_req_auto_play;
					break;
				case 6:
					msgId = message_id.c2g_req_emoticon;
					break;
				case 20:
					msgId = message_id.c2g_req_exit_game;
					break;
				case 60:
					msgId = message_id.c2g_req_ping;
					break;
				case 90:
					msgId = message_id.c2g_req_cheat_open;
					break;
				case 91:
					msgId = message_id.c2g_req_cheat_addcmd;
					break;
				case 92:
					msgId = message_id.c2g_req_cheat_close;
					break;
				case 93:
					msgId = message_id.c2g_req_reenter_stage;
					break;
				case 94:
					msgId = message_id.c2g_req_validate_stage;
					break;
				case 100:
					msgId = message_id.g2c_ntf_start_authentication;
					break;
				case 101:
					msgId = message_id.g2c_rep_authentication;
					break;
				case 102:
					msgId = message_id.g2c_rep_validate_stage;
					break;
				case 103:
					msgId = message_id.g2c_ntf_join_stage;
					break;
				case 104:
					msgId = message_id.g2c_rep_join_stage;
					break;
				case 105:
					msgId = message_id.g2c_ntf_start_game_reenter;
					break;
				case 106:
					msgId = message_id.g2c_rep_reenter_stage;
					break;
				case 200:
					msgId = message_id.g2c_rep_enter_room;
					break;
				case 201:
					msgId = message_id.g2c_ntf_enter_room;
					break;
				case 202:
					msgId = message_id.g2c_ntf_cheat_list;
					break;
				case 203:
					msgId = message_id.g2c_ntf_loading_wait;
					break;
				case 204:
					msgId = message_id.g2c_ntf_ready_game;
					break;
				case 205:
					msgId = message_id.g2c_ntf_show_all_player;
					break;
				case 206:
					msgId = message_id.g2c_ntf_select_player_turn_order;
					break;
				case 207:
					msgId = message_id.g2c_ntf_select_player_turn_order_result;
					break;
				case 208:
					msgId = message_id.g2c_ntf_start_game;
					break;
				case 209:
					msgId = message_id.g2c_ntf_user_bankruptcy;
					break;
				case 210:
					msgId = message_id.g2c_req_player_action;
					break;
				case 211:
					msgId = message_id.g2c_rep_player_action_result;
					break;
				case 212:
					msgId = message_id.g2c_ntf_player_action;
					break;
				case 213:
					msgId = message_id.g2c_ntf_player_action_result;
					break;
				case 214:
					msgId = message_id.g2c_ntf_auto_play;
					break;
				case 215:
					msgId = message_id.g2c_ntf_emoticon;
					break;
				case 216:
					msgId = message_id.g2c_ntf_exit_game;
					break;
				case 217:
					msgId = message_id.g2c_ntf_game_operation;
					break;
				case 218:
					msgId = message_id.g2c_ntf_game_reward;
					break;
				case 219:
					msgId = message_id.g2c_ntf_verify_gamestatus;
					break;
				case 220:
					msgId = message_id.g2c_ntf_system_message;
					break;
				case 221:
					msgId = message_id.g2c_ntf_system_message_cheat;
					break;
				case 222:
					msgId = message_id.g2c_ntf_system_message_error;
					break;
				case 260:
					msgId = message_id.g2c_rep_pong;
					break;
				case 300:
					msgId = message_id.c2m_req_authentication;
					break;
				case 301:
					msgId = message_id.c2m_req_join_match;
					break;
				case 302:
					msgId = message_id.c2m_req_cancel_match;
					break;
				case 350:
					msgId = message_id.m2c_ntf_start_authentication;
					break;
				case 351:
					msgId = message_id.m2c_rep_authentication;
					break;
				case 352:
					msgId = message_id.m2c_rep_join_match;
					break;
				case 353:
					msgId = message_id.m2c_rep_cancel_match;
					break;
				case 354:
					msgId = message_id.m2c_ntf_cancel_match;
					break;
				case 355:
					msgId = message_id.m2c_ntf_succeed_match;
					break;
				case 1001:
					msgId = message_id.local_internal_connected;
					break;
				case 1002:
					msgId = message_id.local_internal_session_closed;
					break;
				case 1003:
					msgId = message_id.local_internal_error_occurred;
					break;
				case 10001:
					msgId = message_id.client_internal_ntf_connect;
					break;
				case 10002:
					msgId = message_id.client_internal_ntf_connected;
					break;
				case 10003:
					msgId = message_id.client_internal_ntf_disconnected;
					break;
				case 10009:
					msgId = message_id.client_internal_ntf_error;
					break;
				default:
					// Any number outside the table, such as 7, 50 or a negative value, goes to
					// ThrowEnumException. The decoded value then never reaches obj.msg_id.
					source.ThrowEnumException(typeof(message_id), raw);
					break;
				}

				// msgId is copied in only from inside the field-1 branch. This is the only place
				// where the read value replaces the object's msg_id.
				obj.msg_id = msgId;
				break;
			case 2:
				if (obj == null)
				{
					obj = new common.protocol.c2g.req_cheat_close();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				raw = source.ReadInt32();
				// result takes any 32-bit value as read, with no range check. A message that
				// leaves out field 2 keeps whatever result the object held before.
				obj.result = raw;
				break;
			case 3:
			{
				if (obj == null)
				{
					obj = new common.protocol.c2g.req_cheat_close();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				// Field 3 is read as a 64-bit varint, so the full long range is kept.
				long userId = source.ReadInt64();
				obj.user_id = userId;
				break;
			}
			default:
				if (obj == null)
				{
					obj = new common.protocol.c2g.req_cheat_close();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				// Unknown field numbers are not skipped and lost. They are stored on obj as
				// extension data, so a later write can append them again.
				source.AppendExtensionData(obj);
				break;
			}
		}

		// This guarantees a non-null return even when the stream had no fields. In that case a
		// fresh instance with default members is created and registered the same way as inside the
		// loop.
		if (obj == null)
		{
			obj = new common.protocol.c2g.req_cheat_close();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}

		return obj;
	}

	/// <summary>
	/// Writes fields 1, 2 and 3 of req_cheat_open in ascending order, then the extension data.
	/// Fields 1 and 2 may be left out under their own rules, while field 3 is always written. The
	/// Read method for req_cheat_open below decodes this layout.
	/// </summary>
	private static void Write(common.protocol.c2g.req_cheat_open obj, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted. A derived instance would have fields this method does
		// not know, so ThrowUnexpectedSubtype is raised before anything is written.
		if (obj.GetType() != typeof(common.protocol.c2g.req_cheat_open))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.protocol.c2g.req_cheat_open), obj.GetType());
		}

		message_id msgId = obj.msg_id;
		// Field 1 is left out entirely when msg_id is c2g_req_cheat_open, not when it is none. A
		// reader that finds no field 1 leaves msg_id as whatever the target object already holds,
		// so c2g_req_cheat_open survives a round trip only if that is the object's starting value.
		// Changing the compared value changes the bytes on the wire for every message that carries
		// it.
		if (msgId != message_id.c2g_req_cheat_open)
		{
			// Variant is the varint wire type, and it matches the ReadInt32 that the readers use
			// for field 1.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			// Each enum member maps to its fixed wire number, with gaps. For example,
			// c2g_req_exit_game is 20 and client_internal_ntf_error is 10009. These numbers must match the
			// reader tables in both Read methods, or values will decode as different members or
			// throw.
			switch (msgId)
			{
			case message_id.none:
				ProtoBuf.ProtoWriter.WriteInt32(0, dest);
				break;
			case message_id.c2g_req_authentication:
				ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			case message_id.c2g_req_join_stage:
				ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				break;
			case message_id.c2g_req_enter_room:
				ProtoBuf.ProtoWriter.WriteInt32(3, dest);
				break;
			case message_id.c2g_rep_player_action:
				ProtoBuf.ProtoWriter.WriteInt32(4, dest);
				break;
			case message_id.c2g_req_auto_play:
				ProtoBuf.ProtoWriter.WriteInt32(5, dest);
				break;
			case message_id.c2g_req_emoticon:
				ProtoBuf.ProtoWriter.WriteInt32(6, dest);
				break;
			case message_id.c2g_req_exit_game:
				ProtoBuf.ProtoWriter.WriteInt32(20, dest);
				break;
			case message_id.c2g_req_ping:
				ProtoBuf.ProtoWriter.WriteInt32(60, dest);
				break;
			case message_id.c2g_req_cheat_open:
				ProtoBuf.ProtoWriter.WriteInt32(90, dest);
				break;
			case message_id.c2g_req_cheat_addcmd:
				ProtoBuf.ProtoWriter.WriteInt32(91, dest);
				break;
			case message_id.c2g_req_cheat_close:
				ProtoBuf.ProtoWriter.WriteInt32(92, dest);
				break;
			case message_id.c2g_req_reenter_stage:
				ProtoBuf.ProtoWriter.WriteInt32(93, dest);
				break;
			case message_id.c2g_req_validate_stage:
				ProtoBuf.ProtoWriter.WriteInt32(94, dest);
				break;
			case message_id.g2c_ntf_start_authentication:
				ProtoBuf.ProtoWriter.WriteInt32(100, dest);
				break;
			case message_id.g2c_rep_authentication:
				ProtoBuf.ProtoWriter.WriteInt32(101, dest);
				break;
			case message_id.g2c_rep_validate_stage:
				ProtoBuf.ProtoWriter.WriteInt32(102, dest);
				break;
			case message_id.g2c_ntf_join_stage:
				ProtoBuf.ProtoWriter.WriteInt32(103, dest);
				break;
			case message_id.g2c_rep_join_stage:
				ProtoBuf.ProtoWriter.WriteInt32(104, dest);
				break;
			case message_id.g2c_ntf_start_game_reenter:
				ProtoBuf.ProtoWriter.WriteInt32(105, dest);
				break;
			case message_id.g2c_rep_reenter_stage:
				ProtoBuf.ProtoWriter.WriteInt32(106, dest);
				break;
			case message_id.g2c_rep_enter_room:
				ProtoBuf.ProtoWriter.WriteInt32(200, dest);
				break;
			case message_id.g2c_ntf_enter_room:
				ProtoBuf.ProtoWriter.WriteInt32(201, dest);
				break;
			case message_id.g2c_ntf_cheat_list:
				ProtoBuf.ProtoWriter.WriteInt32(202, dest);
				break;
			case message_id.g2c_ntf_loading_wait:
				ProtoBuf.ProtoWriter.WriteInt32(203, dest);
				break;
			case message_id.g2c_ntf_ready_game:
				ProtoBuf.ProtoWriter.WriteInt32(204, dest);
				break;
			case message_id.g2c_ntf_show_all_player:
				ProtoBuf.ProtoWriter.WriteInt32(205, dest);
				break;
			case message_id.g2c_ntf_select_player_turn_order:
				ProtoBuf.ProtoWriter.WriteInt32(206, dest);
				break;
			case message_id.g2c_ntf_select_player_turn_order_result:
				ProtoBuf.ProtoWriter.WriteInt32(207, dest);
				break;
			case message_id.g2c_ntf_start_game:
				ProtoBuf.ProtoWriter.WriteInt32(208, dest);
				break;
			case message_id.g2c_ntf_user_bankruptcy:
				ProtoBuf.ProtoWriter.WriteInt32(209, dest);
				break;
			case message_id.g2c_req_player_action:
				ProtoBuf.ProtoWriter.WriteInt32(210, dest);
				break;
			case message_id.g2c_rep_player_action_result:
				ProtoBuf.ProtoWriter.WriteInt32(211, dest);
				break;
			case message_id.g2c_ntf_player_action:
				ProtoBuf.ProtoWriter.WriteInt32(212, dest);
				break;
			case message_id.g2c_ntf_player_action_result:
				ProtoBuf.ProtoWriter.WriteInt32(213, dest);
				break;
			case message_id.g2c_ntf_auto_play:
				ProtoBuf.ProtoWriter.WriteInt32(214, dest);
				break;
			case message_id.g2c_ntf_emoticon:
				ProtoBuf.ProtoWriter.WriteInt32(215, dest);
				break;
			case message_id.g2c_ntf_exit_game:
				ProtoBuf.ProtoWriter.WriteInt32(216, dest);
				break;
			case message_id.g2c_ntf_game_operation:
				ProtoBuf.ProtoWriter.WriteInt32(217, dest);
				break;
			case message_id.g2c_ntf_game_reward:
				ProtoBuf.ProtoWriter.WriteInt32(218, dest);
				break;
			case message_id.g2c_ntf_verify_gamestatus:
				ProtoBuf.ProtoWriter.WriteInt32(219, dest);
				break;
			case message_id.g2c_ntf_system_message:
				ProtoBuf.ProtoWriter.WriteInt32(220, dest);
				break;
			case message_id.g2c_ntf_system_message_cheat:
				ProtoBuf.ProtoWriter.WriteInt32(221, dest);
				break;
			case message_id.g2c_ntf_system_message_error:
				ProtoBuf.ProtoWriter.WriteInt32(222, dest);
				break;
			case message_id.g2c_rep_pong:
				ProtoBuf.ProtoWriter.WriteInt32(260, dest);
				break;
			case message_id.c2m_req_authentication:
				ProtoBuf.ProtoWriter.WriteInt32(300, dest);
				break;
			case message_id.c2m_req_join_match:
				ProtoBuf.ProtoWriter.WriteInt32(301, dest);
				break;
			case message_id.c2m_req_cancel_match:
				ProtoBuf.ProtoWriter.WriteInt32(302, dest);
				break;
			case message_id.m2c_ntf_start_authentication:
				ProtoBuf.ProtoWriter.WriteInt32(350, dest);
				break;
			case message_id.m2c_rep_authentication:
				ProtoBuf.ProtoWriter.WriteInt32(351, dest);
				break;
			case message_id.m2c_rep_join_match:
				ProtoBuf.ProtoWriter.WriteInt32(352, dest);
				break;
			case message_id.m2c_rep_cancel_match:
				ProtoBuf.ProtoWriter.WriteInt32(353, dest);
				break;
			case message_id.m2c_ntf_cancel_match:
				ProtoBuf.ProtoWriter.WriteInt32(354, dest);
				break;
			case message_id.m2c_ntf_succeed_match:
				ProtoBuf.ProtoWriter.WriteInt32(355, dest);
				break;
			case message_id.local_internal_connected:
				ProtoBuf.ProtoWriter.WriteInt32(1001, dest);
				break;
			case message_id.local_internal_session_closed:
				ProtoBuf.ProtoWriter.WriteInt32(1002, dest);
				break;
			case message_id.local_internal_error_occurred:
				ProtoBuf.ProtoWriter.WriteInt32(1003, dest);
				break;
			case message_id.client_internal_ntf_connect:
				ProtoBuf.ProtoWriter.WriteInt32(10001, dest);
				break;
			case message_id.client_internal_ntf_connected:
				ProtoBuf.ProtoWriter.WriteInt32(10002, dest);
				break;
			case message_id.client_internal_ntf_disconnected:
				ProtoBuf.ProtoWriter.WriteInt32(10003, dest);
				break;
			case message_id.client_internal_ntf_error:
				ProtoBuf.ProtoWriter.WriteInt32(10009, dest);
				break;
			default:
				// A msg_id value with no case here, for example a number cast to message_id, goes
				// to ThrowEnumException after the field-1 header has already been written.
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, msgId);
				break;
			}
		}

		// Field 2 is left out when result is zero. A reader that finds no field 2 keeps the target
		// object's existing result, so zero comes back as zero only when the target already holds
		// zero, as a newly created object does by default.
		int result = obj.result;
		if (result != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(result, dest);
		}

		// user_id is written even when it is zero, so field 3 always reaches the reader. For
		// example, a user_id of 0 still costs a header plus one varint byte.
		long userId = obj.user_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt64(userId, dest);
		// This appends the extension data the reader stored, placing any unknown fields after
		// field 3.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Decodes req_cheat_open from source into obj, or into a new instance when obj is null. It
	/// uses the same field numbers and enum table as the req_cheat_close reader. It is the inverse
	/// of the Write method above, except that fields Write left out are not restored.
	/// </summary>
	private static common.protocol.c2g.req_cheat_open Read(common.protocol.c2g.req_cheat_open obj, ProtoBuf.ProtoReader source)
	{
		// The default of none is what gets stored only if field 1 holds the raw value 0. Without
		// field 1 this local is never copied into obj.
		message_id msgId = message_id.none;
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			int raw;
			switch (fieldNumber)
			{
			case 1:
				if (obj == null)
				{
					obj = new common.protocol.c2g.req_cheat_open();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				// Same 32-bit varint read and table mapping as in the other reader. Raw 90 becomes
				// c2g_req_cheat_open.
				raw = source.ReadInt32();
				switch (raw)
				{
				case 0:
					msgId = message_id.none;
					break;
				case 1:
					msgId = message_id.c2g_req_authentication;
					break;
				case 2:
					msgId = message_id.c2g_req_join_stage;
					break;
				case 3:
					msgId = message_id.c2g_req_enter_room;
					break;
				case 4:
					msgId = message_id.c2g_rep_player_action;
					break;
				case 5:
					msgId = message_id.c2g_req_auto_play;
					break;
				case 6:
					msgId = message_id.c2g_req_emoticon;
					break;
				case 20:
					msgId = message_id.c2g_req_exit_game;
					break;
				case 60:
					msgId = message_id.c2g_req_ping;
					break;
				case 90:
					msgId = message_id.c2g_req_cheat_open;
					break;
				case 91:
					msgId = message_id.c2g_req_cheat_addcmd;
					break;
				case 92:
					msgId = message_id.c2g_req_cheat_close;
					break;
				case 93:
					msgId = message_id.c2g_req_reenter_stage;
					break;
				case 94:
					msgId = message_id.c2g_req_validate_stage;
					break;
				case 100:
					msgId = message_id.g2c_ntf_start_authentication;
					break;
				case 101:
					msgId = message_id.g2c_rep_authentication;
					break;
				case 102:
					msgId = message_id.g2c_rep_validate_stage;
					break;
				case 103:
					msgId = message_id.g2c_ntf_join_stage;
					break;
				case 104:
					msgId = message_id.g2c_rep_join_stage;
					break;
				case 105:
					msgId = message_id.g2c_ntf_start_game_reenter;
					break;
				case 106:
					msgId = message_id.g2c_rep_reenter_stage;
					break;
				case 200:
					msgId = message_id.g2c_rep_enter_room;
					break;
				case 201:
					msgId = message_id.g2c_ntf_enter_room;
					break;
				case 202:
					msgId = message_id.g2c_ntf_cheat_list;
					break;
				case 203:
					msgId = message_id.g2c_ntf_loading_wait;
					break;
				case 204:
					msgId = message_id.g2c_ntf_ready_game;
					break;
				case 205:
					msgId = message_id.g2c_ntf_show_all_player;
					break;
				case 206:
					msgId = message_id.g2c_ntf_select_player_turn_order;
					break;
				case 207:
					msgId = message_id.g2c_ntf_select_player_turn_order_result;
					break;
				case 208:
					msgId = message_id.g2c_ntf_start_game;
					break;
				case 209:
					msgId = message_id.g2c_ntf_user_bankruptcy;
					break;
				case 210:
					msgId = message_id.g2c_req_player_action;
					break;
				case 211:
					msgId = message_id.g2c_rep_player_action_result;
					break;
				case 212:
					msgId = message_id.g2c_ntf_player_action;
					break;
				case 213:
					msgId = message_id.g2c_ntf_player_action_result;
					break;
				case 214:
					msgId = message_id.g2c_ntf_auto_play;
					break;
				case 215:
					msgId = message_id.g2c_ntf_emoticon;
					break;
				case 216:
					msgId = message_id.g2c_ntf_exit_game;
					break;
				case 217:
					msgId = message_id.g2c_ntf_game_operation;
					break;
				case 218:
					msgId = message_id.g2c_ntf_game_reward;
					break;
				case 219:
					msgId = message_id.g2c_ntf_verify_gamestatus;
					break;
				case 220:
					msgId = message_id.g2c_ntf_system_message;
					break;
				case 221:
					msgId = message_id.g2c_ntf_system_message_cheat;
					break;
				case 222:
					msgId = message_id.g2c_ntf_system_message_error;
					break;
				case 260:
					msgId = message_id.g2c_rep_pong;
					break;
				case 300:
					msgId = message_id.c2m_req_authentication;
					break;
				case 301:
					msgId = message_id.c2m_req_join_match;
					break;
				case 302:
					msgId = message_id.c2m_req_cancel_match;
					break;
				case 350:
					msgId = message_id.m2c_ntf_start_authentication;
					break;
				case 351:
					msgId = message_id.m2c_rep_authentication;
					break;
				case 352:
					msgId = message_id.m2c_rep_join_match;
					break;
				case 353:
					msgId = message_id.m2c_rep_cancel_match;
					break;
				case 354:
					msgId = message_id.m2c_ntf_cancel_match;
					break;
				case 355:
					msgId = message_id.m2c_ntf_succeed_match;
					break;
				case 1001:
					msgId = message_id.local_internal_connected;
					break;
				case 1002:
					msgId = message_id.local_internal_session_closed;
					break;
				case 1003:
					msgId = message_id.local_internal_error_occurred;
					break;
				case 10001:
					msgId = message_id.client_internal_ntf_connect;
					break;
				case 10002:
					msgId = message_id.client_internal_ntf_connected;
					break;
				case 10003:
					msgId = message_id.client_internal_ntf_disconnected;
					break;
				case 10009:
					msgId = message_id.client_internal_ntf_error;
					break;
				default:
					source.ThrowEnumException(typeof(message_id), raw);
					break;
				}

				// obj.msg_id is touched only when field 1 is present. When the writer omitted that
				// field for c2g_req_cheat_open, the existing value stays.
				obj.msg_id = msgId;
				break;
			case 2:
				if (obj == null)
				{
					obj = new common.protocol.c2g.req_cheat_open();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				// The int is stored unchanged. When Write left out a zero result, this branch does
				// not run and obj.result stays as it was.
				raw = source.ReadInt32();
				obj.result = raw;
				break;
			case 3:
			{
				if (obj == null)
				{
					obj = new common.protocol.c2g.req_cheat_open();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				// This always runs for data from the Write method above, since that method emits
				// field 3 every time.
				long userId = source.ReadInt64();
				obj.user_id = userId;
				break;
			}
			default:
				if (obj == null)
				{
					obj = new common.protocol.c2g.req_cheat_open();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				// Unknown fields are kept on the object so that the AppendExtensionData call in
				// Write can write them out again.
				source.AppendExtensionData(obj);
				break;
			}
		}

		// An empty message still yields a registered default req_cheat_open, so callers never
		// receive null.
		if (obj == null)
		{
			obj = new common.protocol.c2g.req_cheat_open();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}

		// This returns the passed-in obj when it was not null. Otherwise it returns the instance
		// created during reading.
		return obj;
	}
}
