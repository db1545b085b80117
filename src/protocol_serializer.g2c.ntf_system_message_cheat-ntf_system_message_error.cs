public sealed partial class protocol_serializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Builds an ntf_system_message_cheat from the reader, or fills the instance passed in, by
	/// reading field headers until the message ends and routing each field number to its member.
	/// Fields 1, 2 and 4 are varints, field 3 is a length-delimited string, and any other field
	/// number is kept as extension data so it is not lost.
	/// </summary>
	private static common.protocol.g2c.ntf_system_message_cheat Read(common.protocol.g2c.ntf_system_message_cheat obj, ProtoBuf.ProtoReader reader)
	{
		// num holds the current field number; arg holds the decoded msg_id value and is declared
		// outside the loop, so it keeps its value across fields.
		int num = default(int);
		int arg = default(int);
		// ReadFieldHeader returns the next field number and returns 0 when the message ends, so a
		// message with no fields skips the loop entirely.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			int raw = default(int);
			switch (num)
			{
			// Field 1 is msg_id, sent as a varint; on the wire its header byte is (1 << 3) | 0 =
			// 8.
			case 1:
				// The object is created only once the first field arrives, so a caller may pass
				// null and still get an instance back.
				if (obj == null)
				{
					common.protocol.g2c.ntf_system_message_cheat created = new common.protocol.g2c.ntf_system_message_cheat();
					// The new instance is registered with the reader before any member is set on
					// it.
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				raw = reader.ReadInt32();
				// Only the listed wire numbers are accepted. For example, raw 221 gives arg 221,
				// which is then cast to message_id, while raw 150 is not listed and reaches the
				// default branch.
				switch (raw)
				{
				case 0:
					arg = 0;
					break;
				case 1:
					arg = 1;
					break;
				case 2:
					arg = 2;
					break;
				case 3:
					arg = 3;
					break;
				case 4:
					arg = 4;
					break;
				case 5:
					arg = 5;
					break;
				case 6:
					arg = 6;
					break;
				case 20:
					arg = 20;
					break;
				case 60:
					arg = 60;
					break;
				case 90:
					arg = 90;
					break;
				case 91:
					arg = 91;
					break;
				case 92:
					arg = 92;
					break;
				case 93:
					arg = 93;
					break;
				case 94:
					arg = 94;
					break;
				case 100:
					arg = 100;
					break;
				case 101:
					arg = 101;
					break;
				case 102:
					arg = 102;
					break;
				case 103:
					arg = 103;
					break;
				case 104:
					arg = 104;
					break;
				case 105:
					arg = 105;
					break;
				case 106:
					arg = 106;
					break;
				case 200:
					arg = 200;
					break;
				case 201:
					arg = 201;
					break;
				case 202:
					arg = 202;
					break;
				case 203:
					arg = 203;
					break;
				case 204:
					arg = 204;
					break;
				case 205:
					arg = 205;
					break;
				case 206:
					arg = 206;
					break;
				case 207:
					arg = 207;
					break;
				case 208:
					arg = 208;
					break;
				case 209:
					arg = 209;
					break;
				case 210:
					arg = 210;
					break;
				case 211:
					arg = 211;
					break;
				case 212:
					arg = 212;
					break;
				case 213:
					arg = 213;
					break;
				case 214:
					arg = 214;
					break;
				case 215:
					arg = 215;
					break;
				case 216:
					arg = 216;
					break;
				case 217:
					arg = 217;
					break;
				case 218:
					arg = 218;
					break;
				case 219:
					arg = 219;
					break;
				case 220:
					arg = 220;
					break;
				case 221:
					arg = 221;
					break;
				case 222:
					arg = 222;
					break;
				case 260:
					arg = 260;
					break;
				case 300:
					arg = 300;
					break;
				case 301:
					arg = 301;
					break;
				case 302:
					arg = 302;
					break;
				case 350:
					arg = 350;
					break;
				case 351:
					arg = 351;
					break;
				case 352:
					arg = 352;
					break;
				case 353:
					arg = 353;
					break;
				case 354:
					arg = 354;
					break;
				case 355:
					arg = 355;
					break;
				case 1001:
					arg = 1001;
					break;
				case 1002:
					arg = 1002;
					break;
				case 1003:
					arg = 1003;
					break;
				case 10001:
					arg = 10001;
					break;
				case 10002:
					arg = 10002;
					break;
				case 10003:
					arg = 10003;
					break;
				case 10009:
					arg = 10009;
					break;
				default:
					// An unlisted number is reported as an enum error for message_id instead of
					// being stored as an undefined enum value.
					reader.ThrowEnumException(typeof(common.protocol.message_id), raw);
					break;
				}
				// arg already equals the raw number, so the cast keeps the same integer; the
				// switch only checks that the value is allowed.
				obj.msg_id = (common.protocol.message_id)arg;
				break;
			// Field 2 is result, a plain Int32 varint (header byte 16) stored as it is, negative
			// values included.
			case 2:
				if (obj == null)
				{
					obj = new common.protocol.g2c.ntf_system_message_cheat();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				raw = reader.ReadInt32();
				obj.result = raw;
				break;
			case 3:
			{
				if (obj == null)
				{
					obj = new common.protocol.g2c.ntf_system_message_cheat();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				// Field 3 is msg, a length-delimited string with header byte 26.
				string msg = reader.ReadString();
				// When the string comes back null, the member keeps its current value; an empty
				// string is still assigned.
				if (msg != null)
				{
					obj.msg = msg;
				}
				break;
			}
			// Field 4 is color, a varint with header byte 32, stored unchanged; it is the only
			// field this type has beyond those of the error message.
			case 4:
				if (obj == null)
				{
					obj = new common.protocol.g2c.ntf_system_message_cheat();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				raw = reader.ReadInt32();
				obj.color = raw;
				break;
			// Any field number other than 1 to 4 lands here, whatever its wire type.
			default:
				if (obj == null)
				{
					common.protocol.g2c.ntf_system_message_cheat created = new common.protocol.g2c.ntf_system_message_cheat();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// The unknown field is stored on the object as extension data, so a later Write
				// can emit it again.
				reader.AppendExtensionData(obj);
				break;
			}
		}
		// A message with no fields at all still yields a new, registered instance rather than
		// null.
		if (obj == null)
		{
			common.protocol.g2c.ntf_system_message_cheat created = new common.protocol.g2c.ntf_system_message_cheat();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		// Members whose fields were absent keep whatever values the constructor or the passed-in
		// object already had.
		return obj;
	}

	/// <summary>
	/// Serializes an ntf_system_message_error as field 1 msg_id, field 2 result and field 3 msg, in
	/// that order, then appends any stored extension data.
	/// </summary>
	private static void Write(common.protocol.g2c.ntf_system_message_error obj, ProtoBuf.ProtoWriter writer)
	{
		// The check compares the exact runtime type, so a derived type is rejected instead of
		// being written as its base and losing its extra members.
		if ((object)obj.GetType() != typeof(common.protocol.g2c.ntf_system_message_error))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.protocol.g2c.ntf_system_message_error), obj.GetType());
		}
		// The value is read into a local once and then reused for both the default check and the
		// switch.
		common.protocol.message_id msg_id = obj.msg_id;
		// g2c_ntf_system_message_error is treated as the default for msg_id and is not written; a reader then
		// sees field 1 as absent and keeps whatever default its own type uses.
		if (msg_id != common.protocol.message_id.g2c_ntf_system_message_error)
		{
			// Variant wire type means the enum is written as a varint of the number chosen below.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			// Each enum member maps to a fixed wire number, for example g2c_ntf_start_authentication to 100
			// and local_internal_connected to 1001; these numbers must match the values accepted by both
			// Read methods.
			switch (msg_id)
			{
			case common.protocol.message_id.none:
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
				break;
			case common.protocol.message_id.c2g_req_authentication:
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				break;
			case common.protocol.message_id.c2g_req_join_stage:
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				break;
			case common.protocol.message_id.c2g_req_enter_room:
				ProtoBuf.ProtoWriter.WriteInt32(3, writer);
				break;
			case common.protocol.message_id.c2g_rep_player_action:
				ProtoBuf.ProtoWriter.WriteInt32(4, writer);
				break;
			case common.protocol.message_id.c2g_req_auto_play:
				ProtoBuf.ProtoWriter.WriteInt32(5, writer);
				break;
			case common.protocol.message_id.c2g_req_emoticon:
				ProtoBuf.ProtoWriter.WriteInt32(6, writer);
				break;
			case common.protocol.message_id.c2g_req_exit_game:
				ProtoBuf.ProtoWriter.WriteInt32(20, writer);
				break;
			case common.protocol.message_id.c2g_req_ping:
				ProtoBuf.ProtoWriter.WriteInt32(60, writer);
				break;
			case common.protocol.message_id.c2g_req_cheat_open:
				ProtoBuf.ProtoWriter.WriteInt32(90, writer);
				break;
			case common.protocol.message_id.c2g_req_cheat_addcmd:
				ProtoBuf.ProtoWriter.WriteInt32(91, writer);
				break;
			case common.protocol.message_id.c2g_req_cheat_close:
				ProtoBuf.ProtoWriter.WriteInt32(92, writer);
				break;
			case common.protocol.message_id.c2g_req_reenter_stage:
				ProtoBuf.ProtoWriter.WriteInt32(93, writer);
				break;
			case common.protocol.message_id.c2g_req_validate_stage:
				ProtoBuf.ProtoWriter.WriteInt32(94, writer);
				break;
			case common.protocol.message_id.g2c_ntf_start_authentication:
				ProtoBuf.ProtoWriter.WriteInt32(100, writer);
				break;
			case common.protocol.message_id.g2c_rep_authentication:
				ProtoBuf.ProtoWriter.WriteInt32(101, writer);
				break;
			case common.protocol.message_id.g2c_rep_validate_stage:
				ProtoBuf.ProtoWriter.WriteInt32(102, writer);
				break;
			case common.protocol.message_id.g2c_ntf_join_stage:
				ProtoBuf.ProtoWriter.WriteInt32(103, writer);
				break;
			case common.protocol.message_id.g2c_rep_join_stage:
				ProtoBuf.ProtoWriter.WriteInt32(104, writer);
				break;
			case common.protocol.message_id.g2c_ntf_start_game_reenter:
				ProtoBuf.ProtoWriter.WriteInt32(105, writer);
				break;
			case common.protocol.message_id.g2c_rep_reenter_stage:
				ProtoBuf.ProtoWriter.WriteInt32(106, writer);
				break;
			case common.protocol.message_id.g2c_rep_enter_room:
				ProtoBuf.ProtoWriter.WriteInt32(200, writer);
				break;
			case common.protocol.message_id.g2c_ntf_enter_room:
				ProtoBuf.ProtoWriter.WriteInt32(201, writer);
				break;
			case common.protocol.message_id.g2c_ntf_cheat_list:
				ProtoBuf.ProtoWriter.WriteInt32(202, writer);
				break;
			case common.protocol.message_id.g2c_ntf_loading_wait:
				ProtoBuf.ProtoWriter.WriteInt32(203, writer);
				break;
			case common.protocol.message_id.g2c_ntf_ready_game:
				ProtoBuf.ProtoWriter.WriteInt32(204, writer);
				break;
			case common.protocol.message_id.g2c_ntf_show_all_player:
				ProtoBuf.ProtoWriter.WriteInt32(205, writer);
				break;
			case common.protocol.message_id.g2c_ntf_select_player_turn_order:
				ProtoBuf.ProtoWriter.WriteInt32(206, writer);
				break;
			case common.protocol.message_id.g2c_ntf_select_player_turn_order_result:
				ProtoBuf.ProtoWriter.WriteInt32(207, writer);
				break;
			case common.protocol.message_id.g2c_ntf_start_game:
				ProtoBuf.ProtoWriter.WriteInt32(208, writer);
				break;
			case common.protocol.message_id.g2c_ntf_user_bankruptcy:
				ProtoBuf.ProtoWriter.WriteInt32(209, writer);
				break;
			case common.protocol.message_id.g2c_req_player_action:
				ProtoBuf.ProtoWriter.WriteInt32(210, writer);
				break;
			case common.protocol.message_id.g2c_rep_player_action_result:
				ProtoBuf.ProtoWriter.WriteInt32(211, writer);
				break;
			case common.protocol.message_id.g2c_ntf_player_action:
				ProtoBuf.ProtoWriter.WriteInt32(212, writer);
				break;
			case common.protocol.message_id.g2c_ntf_player_action_result:
				ProtoBuf.ProtoWriter.WriteInt32(213, writer);
				break;
			case common.protocol.message_id.g2c_ntf_auto_play:
				ProtoBuf.ProtoWriter.WriteInt32(214, writer);
				break;
			case common.protocol.message_id.g2c_ntf_emoticon:
				ProtoBuf.ProtoWriter.WriteInt32(215, writer);
				break;
			case common.protocol.message_id.g2c_ntf_exit_game:
				ProtoBuf.ProtoWriter.WriteInt32(216, writer);
				break;
			case common.protocol.message_id.g2c_ntf_game_operation:
				ProtoBuf.ProtoWriter.WriteInt32(217, writer);
				break;
			case common.protocol.message_id.g2c_ntf_game_reward:
				ProtoBuf.ProtoWriter.WriteInt32(218, writer);
				break;
			case common.protocol.message_id.g2c_ntf_verify_gamestatus:
				ProtoBuf.ProtoWriter.WriteInt32(219, writer);
				break;
			case common.protocol.message_id.g2c_ntf_system_message:
				ProtoBuf.ProtoWriter.WriteInt32(220, writer);
				break;
			case common.protocol.message_id.g2c_ntf_system_message_cheat:
				ProtoBuf.ProtoWriter.WriteInt32(221, writer);
				break;
			// This case is unreachable because the enclosing check has already skipped
			// g2c_ntf_system_message_error.
			case common.protocol.message_id.g2c_ntf_system_message_error:
				ProtoBuf.ProtoWriter.WriteInt32(222, writer);
				break;
			case common.protocol.message_id.g2c_rep_pong:
				ProtoBuf.ProtoWriter.WriteInt32(260, writer);
				break;
			case common.protocol.message_id.c2m_req_authentication:
				ProtoBuf.ProtoWriter.WriteInt32(300, writer);
				break;
			case common.protocol.message_id.c2m_req_join_match:
				ProtoBuf.ProtoWriter.WriteInt32(301, writer);
				break;
			case common.protocol.message_id.c2m_req_cancel_match:
				ProtoBuf.ProtoWriter.WriteInt32(302, writer);
				break;
			case common.protocol.message_id.m2c_ntf_start_authentication:
				ProtoBuf.ProtoWriter.WriteInt32(350, writer);
				break;
			case common.protocol.message_id.m2c_rep_authentication:
				ProtoBuf.ProtoWriter.WriteInt32(351, writer);
				break;
			case common.protocol.message_id.m2c_rep_join_match:
				ProtoBuf.ProtoWriter.WriteInt32(352, writer);
				break;
			case common.protocol.message_id.m2c_rep_cancel_match:
				ProtoBuf.ProtoWriter.WriteInt32(353, writer);
				break;
			case common.protocol.message_id.m2c_ntf_cancel_match:
				ProtoBuf.ProtoWriter.WriteInt32(354, writer);
				break;
			case common.protocol.message_id.m2c_ntf_succeed_match:
				ProtoBuf.ProtoWriter.WriteInt32(355, writer);
				break;
			case common.protocol.message_id.local_internal_connected:
				ProtoBuf.ProtoWriter.WriteInt32(1001, writer);
				break;
			case common.protocol.message_id.local_internal_session_closed:
				ProtoBuf.ProtoWriter.WriteInt32(1002, writer);
				break;
			case common.protocol.message_id.local_internal_error_occurred:
				ProtoBuf.ProtoWriter.WriteInt32(1003, writer);
				break;
			case common.protocol.message_id.client_internal_ntf_connect:
				ProtoBuf.ProtoWriter.WriteInt32(10001, writer);
				break;
			case common.protocol.message_id.client_internal_ntf_connected:
				ProtoBuf.ProtoWriter.WriteInt32(10002, writer);
				break;
			case common.protocol.message_id.client_internal_ntf_disconnected:
				ProtoBuf.ProtoWriter.WriteInt32(10003, writer);
				break;
			case common.protocol.message_id.client_internal_ntf_error:
				ProtoBuf.ProtoWriter.WriteInt32(10009, writer);
				break;
			default:
				// A msg_id with no case, such as an integer cast to message_id that matches no
				// member, raises an enum error instead of writing a number that neither Read
				// method accepts.
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, msg_id);
				break;
			}
		}
		// result is written only when it is nonzero. A reader then finds field 2 absent and keeps
		// its existing value, so 0 costs no bytes on the wire.
		int result = obj.result;
		if (result != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(result, writer);
		}
		string msg = obj.msg;
		// A null msg writes nothing, while an empty string still writes header 26 followed by a
		// zero length.
		if (msg != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(msg, writer);
		}
		// Unknown fields collected by Read are appended after the known fields, which is how they
		// survive a read followed by a write.
		ProtoBuf.IExtensible extensionObject = obj;
		ProtoBuf.ProtoWriter.AppendExtensionData(extensionObject, writer);
	}

	/// <summary>
	/// Builds an ntf_system_message_error the same way as the cheat reader, except that only fields
	/// 1 to 3 are known. A field 4 sent for a cheat message would therefore end up here as
	/// extension data.
	/// </summary>
	private static common.protocol.g2c.ntf_system_message_error Read(common.protocol.g2c.ntf_system_message_error obj, ProtoBuf.ProtoReader reader)
	{
		// num and arg play the same roles as in the cheat reader; arg persists across loop
		// iterations.
		int num = default(int);
		int arg = default(int);
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			int raw = default(int);
			switch (num)
			{
			// Field 1 is msg_id. It is decoded by the same whitelist that Write uses, so every
			// number Write can produce is accepted here.
			case 1:
				if (obj == null)
				{
					common.protocol.g2c.ntf_system_message_error created = new common.protocol.g2c.ntf_system_message_error();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				raw = reader.ReadInt32();
				// For example, raw 222 gives arg 222, the wire number Write uses for
				// g2c_ntf_system_message_error. A raw 0 is accepted and maps to none.
				switch (raw)
				{
				case 0:
					arg = 0;
					break;
				case 1:
					arg = 1;
					break;
				case 2:
					arg = 2;
					break;
				case 3:
					arg = 3;
					break;
				case 4:
					arg = 4;
					break;
				case 5:
					arg = 5;
					break;
				case 6:
					arg = 6;
					break;
				case 20:
					arg = 20;
					break;
				case 60:
					arg = 60;
					break;
				case 90:
					arg = 90;
					break;
				case 91:
					arg = 91;
					break;
				case 92:
					arg = 92;
					break;
				case 93:
					arg = 93;
					break;
				case 94:
					arg = 94;
					break;
				case 100:
					arg = 100;
					break;
				case 101:
					arg = 101;
					break;
				case 102:
					arg = 102;
					break;
				case 103:
					arg = 103;
					break;
				case 104:
					arg = 104;
					break;
				case 105:
					arg = 105;
					break;
				case 106:
					arg = 106;
					break;
				case 200:
					arg = 200;
					break;
				case 201:
					arg = 201;
					break;
				case 202:
					arg = 202;
					break;
				case 203:
					arg = 203;
					break;
				case 204:
					arg = 204;
					break;
				case 205:
					arg = 205;
					break;
				case 206:
					arg = 206;
					break;
				case 207:
					arg = 207;
					break;
				case 208:
					arg = 208;
					break;
				case 209:
					arg = 209;
					break;
				case 210:
					arg = 210;
					break;
				case 211:
					arg = 211;
					break;
				case 212:
					arg = 212;
					break;
				case 213:
					arg = 213;
					break;
				case 214:
					arg = 214;
					break;
				case 215:
					arg = 215;
					break;
				case 216:
					arg = 216;
					break;
				case 217:
					arg = 217;
					break;
				case 218:
					arg = 218;
					break;
				case 219:
					arg = 219;
					break;
				case 220:
					arg = 220;
					break;
				case 221:
					arg = 221;
					break;
				case 222:
					arg = 222;
					break;
				case 260:
					arg = 260;
					break;
				case 300:
					arg = 300;
					break;
				case 301:
					arg = 301;
					break;
				case 302:
					arg = 302;
					break;
				case 350:
					arg = 350;
					break;
				case 351:
					arg = 351;
					break;
				case 352:
					arg = 352;
					break;
				case 353:
					arg = 353;
					break;
				case 354:
					arg = 354;
					break;
				case 355:
					arg = 355;
					break;
				case 1001:
					arg = 1001;
					break;
				case 1002:
					arg = 1002;
					break;
				case 1003:
					arg = 1003;
					break;
				case 10001:
					arg = 10001;
					break;
				case 10002:
					arg = 10002;
					break;
				case 10003:
					arg = 10003;
					break;
				case 10009:
					arg = 10009;
					break;
				default:
					// Numbers outside the whitelist raise an enum error for message_id, as in the
					// cheat reader.
					reader.ThrowEnumException(typeof(common.protocol.message_id), raw);
					break;
				}
				// When field 1 is absent, this assignment never runs, so msg_id stays at whatever
				// the constructed or passed-in object held; Write skips the value
				// g2c_ntf_system_message_error on the same basis.
				obj.msg_id = (common.protocol.message_id)arg;
				break;
			// Field 2 is result; Write omits it when it is 0, so an absent field here leaves
			// result unchanged.
			case 2:
				if (obj == null)
				{
					obj = new common.protocol.g2c.ntf_system_message_error();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				raw = reader.ReadInt32();
				obj.result = raw;
				break;
			// Field 3 is msg. A null read leaves the member as it is, and an empty string is
			// assigned.
			case 3:
			{
				if (obj == null)
				{
					obj = new common.protocol.g2c.ntf_system_message_error();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				string msg = reader.ReadString();
				if (msg != null)
				{
					obj.msg = msg;
				}
				break;
			}
			// Every other field number, including 4, is stored as extension data on the object.
			default:
				if (obj == null)
				{
					common.protocol.g2c.ntf_system_message_error created = new common.protocol.g2c.ntf_system_message_error();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		// An empty message still returns a registered instance, so callers never receive null from
		// this method.
		if (obj == null)
		{
			common.protocol.g2c.ntf_system_message_error created = new common.protocol.g2c.ntf_system_message_error();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
}
