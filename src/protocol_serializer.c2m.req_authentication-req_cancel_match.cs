/*
 * Converts two matchmaking messages to and from the protobuf wire format using protobuf-net's
 * ProtoReader and ProtoWriter, as static members of a partial TypeModel. Each Read loops over
 * field headers, creates the target object the first time one is needed, and fills the known
 * fields. Fields it does not know are kept as extension data on the object. Write for
 * req_cancel_match emits only fields that differ from their defaults and then replays the kept
 * extension data, so unknown fields survive a read followed by a write. The Read and Write
 * switches repeat the same table between message_id members and wire integers, and any change must
 * be made in all three places.
 */
using System.Runtime.CompilerServices;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class protocol_serializer : TypeModel
{
	/// <summary>
	/// Deserializes a req_authentication, either filling the instance passed in or creating one if
	/// obj is null. Fields absent from the stream keep whatever value the instance already had, so
	/// passing an existing object merges the stream into it. Field numbers are: 1 msg_id, 2 result,
	/// 3 device_id, 4 web_session_id and 5 team_game. Any other number is stored as extension data.
	/// The method never returns null.
	/// </summary>
	private static common.protocol.c2m.req_authentication Read(common.protocol.c2m.req_authentication obj, ProtoReader reader)
	{
		int num;
		common.protocol.message_id state;
		// ReadFieldHeader returns the next field number and returns zero or less at the end of the
		// message, which ends the loop. Fields can arrive in any order, and if a field number
		// repeats, the last value read wins.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			int raw;
			// The nested inequality tests form a dispatch on the field number, with the innermost
			// else branches handling the known fields. When adding a field, add a new branch
			// before the fallthrough to extension data, or the field will be silently kept as
			// unknown data instead.
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								// This is the path for field numbers outside 1 to 5. Even an
								// unknown field forces the object to exist, because its raw bytes
								// have to be attached somewhere.
								if (obj == null)
								{
									common.protocol.c2m.req_authentication req_authentication = new common.protocol.c2m.req_authentication();
									// Registers the new instance with the reader before any of its
									// fields are set, so that reference tracking in the reader
									// sees the same object that is returned. Every creation site
									// in this document repeats this pair of steps.
									ProtoReader.NoteObject(req_authentication, reader);
									obj = req_authentication;
								}
								// Copies the current field's raw bytes into obj's extension
								// storage rather than discarding them. The writer can then re-emit
								// them through AppendExtensionData.
								reader.AppendExtensionData(obj);
							}
							else
							{
								if (obj == null)
								{
									common.protocol.c2m.req_authentication req_authentication = new common.protocol.c2m.req_authentication();
									ProtoReader.NoteObject(req_authentication, reader);
									obj = req_authentication;
								}
								// Reads a varint where any nonzero value gives true, so a field 5
								// carrying the value 2 still sets team_game to true.
								bool value = reader.ReadBoolean();
								obj.team_game = value;
							}
						}
						else
						{
							if (obj == null)
							{
								common.protocol.c2m.req_authentication req_authentication = new common.protocol.c2m.req_authentication();
								ProtoReader.NoteObject(req_authentication, reader);
								obj = req_authentication;
							}
							string text = reader.ReadString();
							// Only a non-null string replaces web_session_id. A null result leaves
							// the previous value in place, while an empty string is still
							// assigned.
							if (text != null)
							{
								obj.web_session_id = text;
							}
						}
					}
					else
					{
						if (obj == null)
						{
							common.protocol.c2m.req_authentication req_authentication = new common.protocol.c2m.req_authentication();
							ProtoReader.NoteObject(req_authentication, reader);
							obj = req_authentication;
						}
						// Follows the same rule as web_session_id: device_id changes only when
						// ReadString returns a non-null value.
						string text = reader.ReadString();
						if (text != null)
						{
							obj.device_id = text;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						common.protocol.c2m.req_authentication req_authentication = new common.protocol.c2m.req_authentication();
						ProtoReader.NoteObject(req_authentication, reader);
						obj = req_authentication;
					}
					// Field 2 is copied as a plain signed 32-bit integer with no range check, so
					// for example a wire value of 7 leaves obj.result equal to 7.
					raw = reader.ReadInt32();
					obj.result = raw;
				}
			}
			else
			{
				if (obj == null)
				{
					common.protocol.c2m.req_authentication req_authentication = new common.protocol.c2m.req_authentication();
					ProtoReader.NoteObject(req_authentication, reader);
					obj = req_authentication;
				}
				// Field 1 is read as an integer and then translated case by case into a message_id
				// member, not cast directly. As a result, only the listed integers are accepted.
				// For example, 301 becomes c2m_req_join_match, while 7 falls into the default case
				// because the table jumps from 6 to 20.
				raw = reader.ReadInt32();
				switch (raw)
				{
				case 0:
					state = common.protocol.message_id.none;
					break;
				case 1:
					state = common.protocol.message_id.c2g_req_authentication;
					break;
				case 2:
					state = common.protocol.message_id.c2g_req_join_stage;
					break;
				case 3:
					state = common.protocol.message_id.c2g_req_enter_room;
					break;
				case 4:
					state = common.protocol.message_id.c2g_rep_player_action;
					break;
				case 5:
					state = common.protocol.message_id.c2g_req_auto_play;
					break;
				case 6:
					state = common.protocol.message_id.c2g_req_emoticon;
					break;
				// The wire integers are not contiguous; the table runs 0 to 6, 20, 60, 90 to 94,
				// 100 to 106, 200 to 222, 260, 300 to 302, 350 to 355, 1001 to 1003 and 10001 to
				// 10003 plus 10009. A new enum member needs a case here, in the second Read and in
				// Write.
				case 20:
					state = common.protocol.message_id.c2g_req_exit_game;
					break;
				case 60:
					state = common.protocol.message_id.c2g_req_ping;
					break;
				case 90:
					state = common.protocol.message_id.c2g_req_cheat_open;
					break;
				case 91:
					state = common.protocol.message_id.c2g_req_cheat_addcmd;
					break;
				case 92:
					state = common.protocol.message_id.c2g_req_cheat_close;
					break;
				case 93:
					state = common.protocol.message_id.c2g_req_reenter_stage;
					break;
				case 94:
					state = common.protocol.message_id.c2g_req_validate_stage;
					break;
				case 100:
					state = common.protocol.message_id.g2c_ntf_start_authentication;
					break;
				case 101:
					state = common.protocol.message_id.g2c_rep_authentication;
					break;
				case 102:
					state = common.protocol.message_id.g2c_rep_validate_stage;
					break;
				case 103:
					state = common.protocol.message_id.g2c_ntf_join_stage;
					break;
				case 104:
					state = common.protocol.message_id.g2c_rep_join_stage;
					break;
				case 105:
					state = common.protocol.message_id.g2c_ntf_start_game_reenter;
					break;
				case 106:
					state = common.protocol.message_id.g2c_rep_reenter_stage;
					break;
				case 200:
					state = common.protocol.message_id.g2c_rep_enter_room;
					break;
				case 201:
					state = common.protocol.message_id.g2c_ntf_enter_room;
					break;
				case 202:
					state = common.protocol.message_id.g2c_ntf_cheat_list;
					break;
				case 203:
					state = common.protocol.message_id.g2c_ntf_loading_wait;
					break;
				case 204:
					state = common.protocol.message_id.g2c_ntf_ready_game;
					break;
				case 205:
					state = common.protocol.message_id.g2c_ntf_show_all_player;
					break;
				case 206:
					state = common.protocol.message_id.g2c_ntf_select_player_turn_order;
					break;
				case 207:
					state = common.protocol.message_id.g2c_ntf_select_player_turn_order_result;
					break;
				case 208:
					state = common.protocol.message_id.g2c_ntf_start_game;
					break;
				case 209:
					state = common.protocol.message_id.g2c_ntf_user_bankruptcy;
					break;
				case 210:
					state = common.protocol.message_id.g2c_req_player_action;
					break;
				case 211:
					state = common.protocol.message_id.g2c_rep_player_action_result;
					break;
				case 212:
					state = common.protocol.message_id.g2c_ntf_player_action;
					break;
				case 213:
					state = common.protocol.message_id.g2c_ntf_player_action_result;
					break;
				case 214:
					state = common.protocol.message_id.g2c_ntf_auto_play;
					break;
				case 215:
					state = common.protocol.message_id.g2c_ntf_emoticon;
					break;
				case 216:
					state = common.protocol.message_id.g2c_ntf_exit_game;
					break;
				case 217:
					state = common.protocol.message_id.g2c_ntf_game_operation;
					break;
				case 218:
					state = common.protocol.message_id.g2c_ntf_game_reward;
					break;
				case 219:
					state = common.protocol.message_id.g2c_ntf_verify_gamestatus;
					break;
				case 220:
					state = common.protocol.message_id.g2c_ntf_system_message;
					break;
				case 221:
					state = common.protocol.message_id.g2c_ntf_system_message_cheat;
					break;
				case 222:
					state = common.protocol.message_id.g2c_ntf_system_message_error;
					break;
				case 260:
					state = common.protocol.message_id.g2c_rep_pong;
					break;
				case 300:
					state = common.protocol.message_id.c2m_req_authentication;
					break;
				case 301:
					state = common.protocol.message_id.c2m_req_join_match;
					break;
				case 302:
					state = common.protocol.message_id.c2m_req_cancel_match;
					break;
				case 350:
					state = common.protocol.message_id.m2c_ntf_start_authentication;
					break;
				case 351:
					state = common.protocol.message_id.m2c_rep_authentication;
					break;
				case 352:
					state = common.protocol.message_id.m2c_rep_join_match;
					break;
				case 353:
					state = common.protocol.message_id.m2c_rep_cancel_match;
					break;
				case 354:
					state = common.protocol.message_id.m2c_ntf_cancel_match;
					break;
				case 355:
					state = common.protocol.message_id.m2c_ntf_succeed_match;
					break;
				case 1001:
					state = common.protocol.message_id.local_internal_connected;
					break;
				case 1002:
					state = common.protocol.message_id.local_internal_session_closed;
					break;
				case 1003:
					state = common.protocol.message_id.local_internal_error_occurred;
					break;
				case 10001:
					state = common.protocol.message_id.client_internal_ntf_connect;
					break;
				case 10002:
					state = common.protocol.message_id.client_internal_ntf_connected;
					break;
				case 10003:
					state = common.protocol.message_id.client_internal_ntf_disconnected;
					break;
				case 10009:
					state = common.protocol.message_id.client_internal_ntf_error;
					break;
				default:
					// An integer with no case is reported through the reader as an enum error for
					// message_id.
					reader.ThrowEnumException(typeof(common.protocol.message_id), raw);
					// This assignment keeps state definitely assigned for the compiler, since the
					// compiler cannot see that the call above ends this path.
					state = common.protocol.message_id.none;
					break;
				}
				obj.msg_id = state;
			}
		}
		// When the stream holds no fields and no instance was passed in, a fresh object is still
		// created and registered, so the caller gets a default instance rather than null.
		if (obj == null)
		{
			common.protocol.c2m.req_authentication req_authentication = new common.protocol.c2m.req_authentication();
			ProtoReader.NoteObject(req_authentication, reader);
			obj = req_authentication;
		}
		return obj;
	}

	/// <summary>
	/// Serializes a req_cancel_match by writing field 1 (msg_id) and field 2 (result) only when
	/// they differ from the values the code treats as defaults, and then appending stored extension
	/// data. The field numbers and the integer table must match the second Read for round trips to
	/// work.
	/// </summary>
	private static void Write(common.protocol.c2m.req_cancel_match obj, ProtoWriter writer)
	{
		// Only the exact type is accepted, and an instance of any derived type is rejected through
		// the TypeModel helper before anything is written. Note that obj itself is dereferenced
		// here, so a null obj is not handled.
		if (obj.GetType() != typeof(common.protocol.c2m.req_cancel_match))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(common.protocol.c2m.req_cancel_match), obj.GetType());
		}
		common.protocol.message_id msg_id = obj.msg_id;
		// The numeric value 302, which is c2m_req_cancel_match in the table, is treated as the
		// default and omitted. A message holding that id therefore has no field 1 on the wire, and
		// Read leaves msg_id as a newly created object holds it, so both sides must agree on this
		// default.
		if ((int)msg_id != 302)
		{
			// Writes the tag for field 1 as a varint. For example, msg_id c2m_req_join_match
			// produces tag byte 0x08 followed by 301 encoded as the varint bytes 0xAD 0x02.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			switch (msg_id)
			{
			case common.protocol.message_id.none:
				ProtoWriter.WriteInt32(0, writer);
				break;
			case common.protocol.message_id.c2g_req_authentication:
				ProtoWriter.WriteInt32(1, writer);
				break;
			case common.protocol.message_id.c2g_req_join_stage:
				ProtoWriter.WriteInt32(2, writer);
				break;
			case common.protocol.message_id.c2g_req_enter_room:
				ProtoWriter.WriteInt32(3, writer);
				break;
			case common.protocol.message_id.c2g_rep_player_action:
				ProtoWriter.WriteInt32(4, writer);
				break;
			case common.protocol.message_id.c2g_req_auto_play:
				ProtoWriter.WriteInt32(5, writer);
				break;
			case common.protocol.message_id.c2g_req_emoticon:
				ProtoWriter.WriteInt32(6, writer);
				break;
			case common.protocol.message_id.c2g_req_exit_game:
				ProtoWriter.WriteInt32(20, writer);
				break;
			case common.protocol.message_id.c2g_req_ping:
				ProtoWriter.WriteInt32(60, writer);
				break;
			case common.protocol.message_id.c2g_req_cheat_open:
				ProtoWriter.WriteInt32(90, writer);
				break;
			case common.protocol.message_id.c2g_req_cheat_addcmd:
				ProtoWriter.WriteInt32(91, writer);
				break;
			case common.protocol.message_id.c2g_req_cheat_close:
				ProtoWriter.WriteInt32(92, writer);
				break;
			case common.protocol.message_id.c2g_req_reenter_stage:
				ProtoWriter.WriteInt32(93, writer);
				break;
			case common.protocol.message_id.c2g_req_validate_stage:
				ProtoWriter.WriteInt32(94, writer);
				break;
			case common.protocol.message_id.g2c_ntf_start_authentication:
				ProtoWriter.WriteInt32(100, writer);
				break;
			case common.protocol.message_id.g2c_rep_authentication:
				ProtoWriter.WriteInt32(101, writer);
				break;
			case common.protocol.message_id.g2c_rep_validate_stage:
				ProtoWriter.WriteInt32(102, writer);
				break;
			case common.protocol.message_id.g2c_ntf_join_stage:
				ProtoWriter.WriteInt32(103, writer);
				break;
			case common.protocol.message_id.g2c_rep_join_stage:
				ProtoWriter.WriteInt32(104, writer);
				break;
			case common.protocol.message_id.g2c_ntf_start_game_reenter:
				ProtoWriter.WriteInt32(105, writer);
				break;
			case common.protocol.message_id.g2c_rep_reenter_stage:
				ProtoWriter.WriteInt32(106, writer);
				break;
			case common.protocol.message_id.g2c_rep_enter_room:
				ProtoWriter.WriteInt32(200, writer);
				break;
			case common.protocol.message_id.g2c_ntf_enter_room:
				ProtoWriter.WriteInt32(201, writer);
				break;
			case common.protocol.message_id.g2c_ntf_cheat_list:
				ProtoWriter.WriteInt32(202, writer);
				break;
			case common.protocol.message_id.g2c_ntf_loading_wait:
				ProtoWriter.WriteInt32(203, writer);
				break;
			case common.protocol.message_id.g2c_ntf_ready_game:
				ProtoWriter.WriteInt32(204, writer);
				break;
			case common.protocol.message_id.g2c_ntf_show_all_player:
				ProtoWriter.WriteInt32(205, writer);
				break;
			case common.protocol.message_id.g2c_ntf_select_player_turn_order:
				ProtoWriter.WriteInt32(206, writer);
				break;
			case common.protocol.message_id.g2c_ntf_select_player_turn_order_result:
				ProtoWriter.WriteInt32(207, writer);
				break;
			case common.protocol.message_id.g2c_ntf_start_game:
				ProtoWriter.WriteInt32(208, writer);
				break;
			case common.protocol.message_id.g2c_ntf_user_bankruptcy:
				ProtoWriter.WriteInt32(209, writer);
				break;
			case common.protocol.message_id.g2c_req_player_action:
				ProtoWriter.WriteInt32(210, writer);
				break;
			case common.protocol.message_id.g2c_rep_player_action_result:
				ProtoWriter.WriteInt32(211, writer);
				break;
			case common.protocol.message_id.g2c_ntf_player_action:
				ProtoWriter.WriteInt32(212, writer);
				break;
			case common.protocol.message_id.g2c_ntf_player_action_result:
				ProtoWriter.WriteInt32(213, writer);
				break;
			case common.protocol.message_id.g2c_ntf_auto_play:
				ProtoWriter.WriteInt32(214, writer);
				break;
			case common.protocol.message_id.g2c_ntf_emoticon:
				ProtoWriter.WriteInt32(215, writer);
				break;
			case common.protocol.message_id.g2c_ntf_exit_game:
				ProtoWriter.WriteInt32(216, writer);
				break;
			case common.protocol.message_id.g2c_ntf_game_operation:
				ProtoWriter.WriteInt32(217, writer);
				break;
			case common.protocol.message_id.g2c_ntf_game_reward:
				ProtoWriter.WriteInt32(218, writer);
				break;
			case common.protocol.message_id.g2c_ntf_verify_gamestatus:
				ProtoWriter.WriteInt32(219, writer);
				break;
			case common.protocol.message_id.g2c_ntf_system_message:
				ProtoWriter.WriteInt32(220, writer);
				break;
			case common.protocol.message_id.g2c_ntf_system_message_cheat:
				ProtoWriter.WriteInt32(221, writer);
				break;
			case common.protocol.message_id.g2c_ntf_system_message_error:
				ProtoWriter.WriteInt32(222, writer);
				break;
			case common.protocol.message_id.g2c_rep_pong:
				ProtoWriter.WriteInt32(260, writer);
				break;
			case common.protocol.message_id.c2m_req_authentication:
				ProtoWriter.WriteInt32(300, writer);
				break;
			case common.protocol.message_id.c2m_req_join_match:
				ProtoWriter.WriteInt32(301, writer);
				break;
			case common.protocol.message_id.c2m_req_cancel_match:
				ProtoWriter.WriteInt32(302, writer);
				break;
			case common.protocol.message_id.m2c_ntf_start_authentication:
				ProtoWriter.WriteInt32(350, writer);
				break;
			case common.protocol.message_id.m2c_rep_authentication:
				ProtoWriter.WriteInt32(351, writer);
				break;
			case common.protocol.message_id.m2c_rep_join_match:
				ProtoWriter.WriteInt32(352, writer);
				break;
			case common.protocol.message_id.m2c_rep_cancel_match:
				ProtoWriter.WriteInt32(353, writer);
				break;
			case common.protocol.message_id.m2c_ntf_cancel_match:
				ProtoWriter.WriteInt32(354, writer);
				break;
			case common.protocol.message_id.m2c_ntf_succeed_match:
				ProtoWriter.WriteInt32(355, writer);
				break;
			case common.protocol.message_id.local_internal_connected:
				ProtoWriter.WriteInt32(1001, writer);
				break;
			case common.protocol.message_id.local_internal_session_closed:
				ProtoWriter.WriteInt32(1002, writer);
				break;
			case common.protocol.message_id.local_internal_error_occurred:
				ProtoWriter.WriteInt32(1003, writer);
				break;
			case common.protocol.message_id.client_internal_ntf_connect:
				ProtoWriter.WriteInt32(10001, writer);
				break;
			case common.protocol.message_id.client_internal_ntf_connected:
				ProtoWriter.WriteInt32(10002, writer);
				break;
			case common.protocol.message_id.client_internal_ntf_disconnected:
				ProtoWriter.WriteInt32(10003, writer);
				break;
			case common.protocol.message_id.client_internal_ntf_error:
				ProtoWriter.WriteInt32(10009, writer);
				break;
			default:
				// A message_id value with no case, such as an integer cast to the enum outside the
				// table, is reported as an enum error instead of being written as a raw number.
				ProtoWriter.ThrowEnumException(writer, msg_id);
				break;
			}
		}
		int result = obj.result;
		// A result of zero is omitted, matching proto default handling. Reading it back leaves
		// result at whatever the target object already holds, which for a new object is zero.
		if (result != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(result, writer);
		}
		// This step runs last, so unknown fields that were captured by AppendExtensionData in Read
		// are re-emitted after the known fields.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Deserializes a req_cancel_match with the same pattern as the req_authentication reader, but
	/// only field 1 (msg_id) and field 2 (result) are known. Every other field number goes to
	/// extension data, and an existing obj is filled in place rather than replaced.
	/// </summary>
	private static common.protocol.c2m.req_cancel_match Read(common.protocol.c2m.req_cancel_match obj, ProtoReader reader)
	{
		int num;
		common.protocol.message_id state;
		// The loop ends when the reader reports no further field header. Repeated field numbers
		// overwrite earlier values.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			int raw;
			if (num != 1)
			{
				if (num != 2)
				{
					// This is the path for any field number other than 1 or 2. The object is
					// created if needed so that the unknown bytes have an owner for extension
					// storage.
					if (obj == null)
					{
						common.protocol.c2m.req_cancel_match req_cancel_match = new common.protocol.c2m.req_cancel_match();
						ProtoReader.NoteObject(req_cancel_match, reader);
						obj = req_cancel_match;
					}
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						common.protocol.c2m.req_cancel_match req_cancel_match = new common.protocol.c2m.req_cancel_match();
						ProtoReader.NoteObject(req_cancel_match, reader);
						obj = req_cancel_match;
					}
					// The result field is taken as a signed 32-bit value without validation, so a
					// zero on the wire and a missing field both end with result equal to zero on a
					// new object.
					raw = reader.ReadInt32();
					obj.result = raw;
				}
			}
			else
			{
				if (obj == null)
				{
					common.protocol.c2m.req_cancel_match req_cancel_match = new common.protocol.c2m.req_cancel_match();
					ProtoReader.NoteObject(req_cancel_match, reader);
					obj = req_cancel_match;
				}
				// Uses the same integer-to-enum table as the req_authentication reader and as
				// Write. For example, 353 becomes m2c_rep_cancel_match, and 302 arrives only if a
				// writer chose to emit it.
				raw = reader.ReadInt32();
				switch (raw)
				{
				case 0:
					state = common.protocol.message_id.none;
					break;
				case 1:
					state = common.protocol.message_id.c2g_req_authentication;
					break;
				case 2:
					state = common.protocol.message_id.c2g_req_join_stage;
					break;
				case 3:
					state = common.protocol.message_id.c2g_req_enter_room;
					break;
				case 4:
					state = common.protocol.message_id.c2g_rep_player_action;
					break;
				case 5:
					state = common.protocol.message_id.c2g_req_auto_play;
					break;
				case 6:
					state = common.protocol.message_id.c2g_req_emoticon;
					break;
				case 20:
					state = common.protocol.message_id.c2g_req_exit_game;
					break;
				case 60:
					state = common.protocol.message_id.c2g_req_ping;
					break;
				case 90:
					state = common.protocol.message_id.c2g_req_cheat_open;
					break;
				case 91:
					state = common.protocol.message_id.c2g_req_cheat_addcmd;
					break;
				case 92:
					state = common.protocol.message_id.c2g_req_cheat_close;
					break;
				case 93:
					state = common.protocol.message_id.c2g_req_reenter_stage;
					break;
				case 94:
					state = common.protocol.message_id.c2g_req_validate_stage;
					break;
				case 100:
					state = common.protocol.message_id.g2c_ntf_start_authentication;
					break;
				case 101:
					state = common.protocol.message_id.g2c_rep_authentication;
					break;
				case 102:
					state = common.protocol.message_id.g2c_rep_validate_stage;
					break;
				case 103:
					state = common.protocol.message_id.g2c_ntf_join_stage;
					break;
				case 104:
					state = common.protocol.message_id.g2c_rep_join_stage;
					break;
				case 105:
					state = common.protocol.message_id.g2c_ntf_start_game_reenter;
					break;
				case 106:
					state = common.protocol.message_id.g2c_rep_reenter_stage;
					break;
				case 200:
					state = common.protocol.message_id.g2c_rep_enter_room;
					break;
				case 201:
					state = common.protocol.message_id.g2c_ntf_enter_room;
					break;
				case 202:
					state = common.protocol.message_id.g2c_ntf_cheat_list;
					break;
				case 203:
					state = common.protocol.message_id.g2c_ntf_loading_wait;
					break;
				case 204:
					state = common.protocol.message_id.g2c_ntf_ready_game;
					break;
				case 205:
					state = common.protocol.message_id.g2c_ntf_show_all_player;
					break;
				case 206:
					state = common.protocol.message_id.g2c_ntf_select_player_turn_order;
					break;
				case 207:
					state = common.protocol.message_id.g2c_ntf_select_player_turn_order_result;
					break;
				case 208:
					state = common.protocol.message_id.g2c_ntf_start_game;
					break;
				case 209:
					state = common.protocol.message_id.g2c_ntf_user_bankruptcy;
					break;
				case 210:
					state = common.protocol.message_id.g2c_req_player_action;
					break;
				case 211:
					state = common.protocol.message_id.g2c_rep_player_action_result;
					break;
				case 212:
					state = common.protocol.message_id.g2c_ntf_player_action;
					break;
				case 213:
					state = common.protocol.message_id.g2c_ntf_player_action_result;
					break;
				case 214:
					state = common.protocol.message_id.g2c_ntf_auto_play;
					break;
				case 215:
					state = common.protocol.message_id.g2c_ntf_emoticon;
					break;
				case 216:
					state = common.protocol.message_id.g2c_ntf_exit_game;
					break;
				case 217:
					state = common.protocol.message_id.g2c_ntf_game_operation;
					break;
				case 218:
					state = common.protocol.message_id.g2c_ntf_game_reward;
					break;
				case 219:
					state = common.protocol.message_id.g2c_ntf_verify_gamestatus;
					break;
				case 220:
					state = common.protocol.message_id.g2c_ntf_system_message;
					break;
				case 221:
					state = common.protocol.message_id.g2c_ntf_system_message_cheat;
					break;
				case 222:
					state = common.protocol.message_id.g2c_ntf_system_message_error;
					break;
				case 260:
					state = common.protocol.message_id.g2c_rep_pong;
					break;
				case 300:
					state = common.protocol.message_id.c2m_req_authentication;
					break;
				case 301:
					state = common.protocol.message_id.c2m_req_join_match;
					break;
				case 302:
					state = common.protocol.message_id.c2m_req_cancel_match;
					break;
				case 350:
					state = common.protocol.message_id.m2c_ntf_start_authentication;
					break;
				case 351:
					state = common.protocol.message_id.m2c_rep_authentication;
					break;
				case 352:
					state = common.protocol.message_id.m2c_rep_join_match;
					break;
				case 353:
					state = common.protocol.message_id.m2c_rep_cancel_match;
					break;
				case 354:
					state = common.protocol.message_id.m2c_ntf_cancel_match;
					break;
				case 355:
					state = common.protocol.message_id.m2c_ntf_succeed_match;
					break;
				case 1001:
					state = common.protocol.message_id.local_internal_connected;
					break;
				case 1002:
					state = common.protocol.message_id.local_internal_session_closed;
					break;
				case 1003:
					state = common.protocol.message_id.local_internal_error_occurred;
					break;
				case 10001:
					state = common.protocol.message_id.client_internal_ntf_connect;
					break;
				case 10002:
					state = common.protocol.message_id.client_internal_ntf_connected;
					break;
				case 10003:
					state = common.protocol.message_id.client_internal_ntf_disconnected;
					break;
				case 10009:
					state = common.protocol.message_id.client_internal_ntf_error;
					break;
				default:
					// Integers outside the table, such as 400, are rejected as enum errors rather
					// than stored as raw enum values.
					reader.ThrowEnumException(typeof(common.protocol.message_id), raw);
					state = common.protocol.message_id.none;
					break;
				}
				// Assigning msg_id after the switch means a later field 1 in the same stream
				// overwrites an earlier one.
				obj.msg_id = state;
			}
		}
		// Ensures that an empty stream with no supplied instance still yields a registered default
		// object instead of null.
		if (obj == null)
		{
			common.protocol.c2m.req_cancel_match req_cancel_match = new common.protocol.c2m.req_cancel_match();
			ProtoReader.NoteObject(req_cancel_match, reader);
			obj = req_cancel_match;
		}
		return obj;
	}
}
