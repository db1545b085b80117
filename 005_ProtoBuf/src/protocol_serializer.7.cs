using ProtoBuf;
using ProtoBuf.Meta;
using common.protocol;

public sealed partial class protocol_serializer : ProtoBuf.Meta.TypeModel
{
	private static common.protocol.c2g.req_cheat_close Read(common.protocol.c2g.req_cheat_close obj, ProtoBuf.ProtoReader source)
	{
		// This holds the decoded value only until it is stored. It is copied into obj only when
		// field 1 is present, so a missing field 1 never overwrites msg_id with S_UNKNOWN.
		message_id msgId = message_id.S_UNKNOWN;
		int fieldNumber;
		// Field headers are read until zero, which marks the end of the message or group. Fields
		// can arrive in any order. If a field repeats, the last value wins, because each case
		// overwrites the property.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			int raw;
			switch (fieldNumber)
			{
			case 1:
				// The object is created lazily, on the first field actually read. When the caller
				// passes an existing obj, fields are merged into it, and absent fields keep their
				// prior values.
				if (obj == null)
				{
					obj = new common.protocol.c2g.req_cheat_close();
					// The new instance is registered with the reader as soon as it is created,
					// before any value is read into it. This is needed so that reference tracking
					// can resolve it.
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				raw = source.ReadInt32();
				// The wire value must be one of the listed numbers. Any other value, including
				// negatives and values from the gaps such as 7 or 1000, throws instead of being
				// stored. This means a peer that knows newer message ids cannot be read here.
				switch (raw)
				{
				case 0:
					msgId = message_id.S_UNKNOWN;
					break;
				case 1:
					msgId = message_id.G_LOGIN;
					break;
				case 2:
					msgId = message_id.G_RELOGIN;
					break;
				case 3:
					msgId = message_id.G_BREAK;
					break;
				case 4:
					msgId = message_id.G_LOGOUT;
					break;
				case 5:
					msgId = message_id.G_FCM_RESETTIME;
					break;
				case 6:
					msgId = message_id.M_SERVER_PING;
					break;
				case 20:
					msgId = message_id.G_DUMP_RESERVE;
					break;
				case 60:
					msgId = message_id.U_ITEM_SWAP;
					break;
				case 90:
					msgId = message_id.S_GM_NOTICE;
					break;
				case 91:
					msgId = message_id.G_GM_LOG;
					break;
				case 92:
					msgId = message_id.P_GM_QUEST;
					break;
				case 93:
					msgId = message_id.S_GM_AUTH_CHECK;
					break;
				case 94:
					msgId = message_id.S_GM_SHOP_ADD;
					break;
				case 100:
					msgId = message_id.GC_CHANGE_ROOM;
					break;
				case 101:
					msgId = message_id.GC_CHANGE_NICKNAME;
					break;
				case 102:
					msgId = message_id.GC_KICK_USER;
					break;
				case 103:
					msgId = message_id.GC_REQ_PARTY_INFO;
					break;
				case 104:
					msgId = message_id.GC_INVITE_FRIEND;
					break;
				case 105:
					msgId = message_id.GC_INVITATION_ACK;
					break;
				case 106:
					msgId = message_id.GC_INVITE_FORCE;
					break;
				case 200:
					msgId = message_id.P_QUEST_DEL;
					break;
				case 201:
					msgId = message_id.P_QUEST_KILL_COMPLETE;
					break;
				case 202:
					msgId = message_id.P_QUEST_INTERACT_COMPLETE;
					break;
				case 203:
					msgId = message_id.P_QUEST_WAIT_COMPLETE;
					break;
				case 204:
					msgId = message_id.P_QUEST_KILL_KEY;
					break;
				case 205:
					msgId = message_id.P_QUEST_GATHER_COMPLETE;
					break;
				case 206:
					msgId = message_id.P_QUEST_AUTO_ACCEPT;
					break;
				case 207:
					msgId = message_id.P_QUEST_PURIFICATION;
					break;
				case 208:
					msgId = message_id.P_QUEST_PROGRESS_COMPLETE;
					break;
				case 209:
					msgId = message_id.P_QUEST_TIME_CHECK_COMPLETE;
					break;
				case 210:
					msgId = message_id.P_ACHIEVE_ACCRUMETAL;
					break;
				case 211:
					msgId = message_id.P_ACHIEVE_USECASH;
					break;
				case 212:
					msgId = message_id.P_ACHIEVE_LEVEL;
					break;
				case 213:
					msgId = message_id.P_ACHIEVE_ACCRUJP;
					break;
				case 214:
					msgId = message_id.P_ACHIEVE_ACCRUKILLMONSTER;
					break;
				case 215:
					msgId = message_id.P_ACHIEVE_ACCRUKILLUSER;
					break;
				case 216:
					msgId = message_id.P_ACHIEVE_ACCRUKILLMONSTERGRADE;
					break;
				case 217:
					msgId = message_id.P_ACHIEVE_ACCRUDEATH;
					break;
				case 218:
					msgId = message_id.P_ACHIEVE_ACCRUDOWN;
					break;
				case 219:
					msgId = message_id.P_ACHIEVE_ACCRUATTACK;
					break;
				case 220:
					msgId = message_id.P_ACHIEVE_ACCRUDEFENCE;
					break;
				case 221:
					msgId = message_id.P_ACHIEVE_KILLUSERATTACKPOINT;
					break;
				case 222:
					msgId = message_id.P_ACHIEVE_KILLUSERDEFENCEPOINT;
					break;
				case 260:
					msgId = message_id.P_INVITE_ACHIEVE;
					break;
				case 300:
					msgId = message_id.R_REQ_ROOM_INFO;
					break;
				case 301:
					msgId = message_id.R_REQ_ROOM_ENTER;
					break;
				case 302:
					msgId = message_id.R_REQ_ROOM_LEAVE;
					break;
				case 350:
					msgId = message_id.R_ENTER_ROOM_ACK;
					break;
				case 351:
					msgId = message_id.R_ADD_CHAR_N;
					break;
				case 352:
					msgId = message_id.R_LOGOUT_CHAR_N;
					break;
				case 353:
					msgId = message_id.R_LOGIN_CHAR_N;
					break;
				case 354:
					msgId = message_id.R_ENTER_ROOM_ACK_N;
					break;
				case 355:
					msgId = message_id.R_LEAVE_ROOM_ACK_N;
					break;
				case 1001:
					msgId = message_id.C_QUEST_PROGRESS_COMPLETE;
					break;
				case 1002:
					msgId = message_id.C_QUEST_ADD;
					break;
				case 1003:
					msgId = message_id.C_QUEST_REWARD;
					break;
				case 10001:
					msgId = message_id.S_ITEM_USE;
					break;
				case 10002:
					msgId = message_id.S_ITEM_EQUIP;
					break;
				case 10003:
					msgId = message_id.S_ITEM_REINFORCE;
					break;
				case 10009:
					msgId = message_id.S_ITEM_OVERTIME;
					break;
				default:
					source.ThrowEnumException(typeof(message_id), raw);
					break;
				}

				// The assignment happens after the switch, so an unknown value throws without
				// touching obj.msg_id.
				obj.msg_id = msgId;
				break;
			case 2:
				if (obj == null)
				{
					obj = new common.protocol.c2g.req_cheat_close();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				raw = source.ReadInt32();
				// result is stored as read, with no range check. Zero is a valid value here even
				// though the writer never sends it.
				obj.result = raw;
				break;
			case 3:
			{
				if (obj == null)
				{
					obj = new common.protocol.c2g.req_cheat_close();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				// This is read as a plain varint int64, matching WriteInt64 in the writer.
				// Switching either side to a zigzag or fixed encoding would break compatibility.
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
				// Unrecognised field numbers are kept as extension data rather than skipped, so
				// Write can emit them again.
				source.AppendExtensionData(obj);
				break;
			}
		}

		// An empty message still yields a fresh instance, never null. All of its fields keep their
		// constructor defaults.
		if (obj == null)
		{
			obj = new common.protocol.c2g.req_cheat_close();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}

		return obj;
	}

	private static void Write(common.protocol.c2g.req_cheat_open obj, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted, and a subclass throws. This method writes only the
		// three fields it knows, so a subtype's extra state would be silently lost.
		if (((object)obj).GetType() != typeof(common.protocol.c2g.req_cheat_open))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.protocol.c2g.req_cheat_open), ((object)obj).GetType());
		}

		message_id msgId = obj.msg_id;
		// Field 1 is left out entirely when msg_id is S_GM_NOTICE, not when it is S_UNKNOWN. A
		// reader that finds no field 1 leaves msg_id as whatever the target object already holds,
		// so S_GM_NOTICE survives a round trip only if that is the object's starting value.
		// Changing the compared value changes the bytes on the wire for every message that carries
		// it.
		if (msgId != message_id.S_GM_NOTICE)
		{
			// The header is written before the enum switch, so an unmapped value throws after the
			// header is already in the stream. The output is then incomplete and must be
			// discarded.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			// Each enum member maps to its fixed wire number, with gaps. For example,
			// G_DUMP_RESERVE is 20 and S_ITEM_OVERTIME is 10009. These numbers must match the
			// reader tables in both Read methods, or values will decode as different members or
			// throw.
			switch (msgId)
			{
			case message_id.S_UNKNOWN:
				ProtoBuf.ProtoWriter.WriteInt32(0, dest);
				break;
			case message_id.G_LOGIN:
				ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			case message_id.G_RELOGIN:
				ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				break;
			case message_id.G_BREAK:
				ProtoBuf.ProtoWriter.WriteInt32(3, dest);
				break;
			case message_id.G_LOGOUT:
				ProtoBuf.ProtoWriter.WriteInt32(4, dest);
				break;
			case message_id.G_FCM_RESETTIME:
				ProtoBuf.ProtoWriter.WriteInt32(5, dest);
				break;
			case message_id.M_SERVER_PING:
				ProtoBuf.ProtoWriter.WriteInt32(6, dest);
				break;
			case message_id.G_DUMP_RESERVE:
				ProtoBuf.ProtoWriter.WriteInt32(20, dest);
				break;
			case message_id.U_ITEM_SWAP:
				ProtoBuf.ProtoWriter.WriteInt32(60, dest);
				break;
			case message_id.S_GM_NOTICE:
				ProtoBuf.ProtoWriter.WriteInt32(90, dest);
				break;
			case message_id.G_GM_LOG:
				ProtoBuf.ProtoWriter.WriteInt32(91, dest);
				break;
			case message_id.P_GM_QUEST:
				ProtoBuf.ProtoWriter.WriteInt32(92, dest);
				break;
			case message_id.S_GM_AUTH_CHECK:
				ProtoBuf.ProtoWriter.WriteInt32(93, dest);
				break;
			case message_id.S_GM_SHOP_ADD:
				ProtoBuf.ProtoWriter.WriteInt32(94, dest);
				break;
			case message_id.GC_CHANGE_ROOM:
				ProtoBuf.ProtoWriter.WriteInt32(100, dest);
				break;
			case message_id.GC_CHANGE_NICKNAME:
				ProtoBuf.ProtoWriter.WriteInt32(101, dest);
				break;
			case message_id.GC_KICK_USER:
				ProtoBuf.ProtoWriter.WriteInt32(102, dest);
				break;
			case message_id.GC_REQ_PARTY_INFO:
				ProtoBuf.ProtoWriter.WriteInt32(103, dest);
				break;
			case message_id.GC_INVITE_FRIEND:
				ProtoBuf.ProtoWriter.WriteInt32(104, dest);
				break;
			case message_id.GC_INVITATION_ACK:
				ProtoBuf.ProtoWriter.WriteInt32(105, dest);
				break;
			case message_id.GC_INVITE_FORCE:
				ProtoBuf.ProtoWriter.WriteInt32(106, dest);
				break;
			case message_id.P_QUEST_DEL:
				ProtoBuf.ProtoWriter.WriteInt32(200, dest);
				break;
			case message_id.P_QUEST_KILL_COMPLETE:
				ProtoBuf.ProtoWriter.WriteInt32(201, dest);
				break;
			case message_id.P_QUEST_INTERACT_COMPLETE:
				ProtoBuf.ProtoWriter.WriteInt32(202, dest);
				break;
			case message_id.P_QUEST_WAIT_COMPLETE:
				ProtoBuf.ProtoWriter.WriteInt32(203, dest);
				break;
			case message_id.P_QUEST_KILL_KEY:
				ProtoBuf.ProtoWriter.WriteInt32(204, dest);
				break;
			case message_id.P_QUEST_GATHER_COMPLETE:
				ProtoBuf.ProtoWriter.WriteInt32(205, dest);
				break;
			case message_id.P_QUEST_AUTO_ACCEPT:
				ProtoBuf.ProtoWriter.WriteInt32(206, dest);
				break;
			case message_id.P_QUEST_PURIFICATION:
				ProtoBuf.ProtoWriter.WriteInt32(207, dest);
				break;
			case message_id.P_QUEST_PROGRESS_COMPLETE:
				ProtoBuf.ProtoWriter.WriteInt32(208, dest);
				break;
			case message_id.P_QUEST_TIME_CHECK_COMPLETE:
				ProtoBuf.ProtoWriter.WriteInt32(209, dest);
				break;
			case message_id.P_ACHIEVE_ACCRUMETAL:
				ProtoBuf.ProtoWriter.WriteInt32(210, dest);
				break;
			case message_id.P_ACHIEVE_USECASH:
				ProtoBuf.ProtoWriter.WriteInt32(211, dest);
				break;
			case message_id.P_ACHIEVE_LEVEL:
				ProtoBuf.ProtoWriter.WriteInt32(212, dest);
				break;
			case message_id.P_ACHIEVE_ACCRUJP:
				ProtoBuf.ProtoWriter.WriteInt32(213, dest);
				break;
			case message_id.P_ACHIEVE_ACCRUKILLMONSTER:
				ProtoBuf.ProtoWriter.WriteInt32(214, dest);
				break;
			case message_id.P_ACHIEVE_ACCRUKILLUSER:
				ProtoBuf.ProtoWriter.WriteInt32(215, dest);
				break;
			case message_id.P_ACHIEVE_ACCRUKILLMONSTERGRADE:
				ProtoBuf.ProtoWriter.WriteInt32(216, dest);
				break;
			case message_id.P_ACHIEVE_ACCRUDEATH:
				ProtoBuf.ProtoWriter.WriteInt32(217, dest);
				break;
			case message_id.P_ACHIEVE_ACCRUDOWN:
				ProtoBuf.ProtoWriter.WriteInt32(218, dest);
				break;
			case message_id.P_ACHIEVE_ACCRUATTACK:
				ProtoBuf.ProtoWriter.WriteInt32(219, dest);
				break;
			case message_id.P_ACHIEVE_ACCRUDEFENCE:
				ProtoBuf.ProtoWriter.WriteInt32(220, dest);
				break;
			case message_id.P_ACHIEVE_KILLUSERATTACKPOINT:
				ProtoBuf.ProtoWriter.WriteInt32(221, dest);
				break;
			case message_id.P_ACHIEVE_KILLUSERDEFENCEPOINT:
				ProtoBuf.ProtoWriter.WriteInt32(222, dest);
				break;
			case message_id.P_INVITE_ACHIEVE:
				ProtoBuf.ProtoWriter.WriteInt32(260, dest);
				break;
			case message_id.R_REQ_ROOM_INFO:
				ProtoBuf.ProtoWriter.WriteInt32(300, dest);
				break;
			case message_id.R_REQ_ROOM_ENTER:
				ProtoBuf.ProtoWriter.WriteInt32(301, dest);
				break;
			case message_id.R_REQ_ROOM_LEAVE:
				ProtoBuf.ProtoWriter.WriteInt32(302, dest);
				break;
			case message_id.R_ENTER_ROOM_ACK:
				ProtoBuf.ProtoWriter.WriteInt32(350, dest);
				break;
			case message_id.R_ADD_CHAR_N:
				ProtoBuf.ProtoWriter.WriteInt32(351, dest);
				break;
			case message_id.R_LOGOUT_CHAR_N:
				ProtoBuf.ProtoWriter.WriteInt32(352, dest);
				break;
			case message_id.R_LOGIN_CHAR_N:
				ProtoBuf.ProtoWriter.WriteInt32(353, dest);
				break;
			case message_id.R_ENTER_ROOM_ACK_N:
				ProtoBuf.ProtoWriter.WriteInt32(354, dest);
				break;
			case message_id.R_LEAVE_ROOM_ACK_N:
				ProtoBuf.ProtoWriter.WriteInt32(355, dest);
				break;
			case message_id.C_QUEST_PROGRESS_COMPLETE:
				ProtoBuf.ProtoWriter.WriteInt32(1001, dest);
				break;
			case message_id.C_QUEST_ADD:
				ProtoBuf.ProtoWriter.WriteInt32(1002, dest);
				break;
			case message_id.C_QUEST_REWARD:
				ProtoBuf.ProtoWriter.WriteInt32(1003, dest);
				break;
			case message_id.S_ITEM_USE:
				ProtoBuf.ProtoWriter.WriteInt32(10001, dest);
				break;
			case message_id.S_ITEM_EQUIP:
				ProtoBuf.ProtoWriter.WriteInt32(10002, dest);
				break;
			case message_id.S_ITEM_REINFORCE:
				ProtoBuf.ProtoWriter.WriteInt32(10003, dest);
				break;
			case message_id.S_ITEM_OVERTIME:
				ProtoBuf.ProtoWriter.WriteInt32(10009, dest);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, msgId);
				break;
			}
		}

		int result = obj.result;
		// A zero result is not written at all, following the proto3-style rule of omitting
		// defaults. A reader that sees no field 2 keeps the object's existing result.
		if (result != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(result, dest);
		}

		// user_id is always written, even when it is zero, unlike fields 1 and 2. The receiver can
		// therefore rely on field 3 being present in every message this method produces.
		long userId = obj.user_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt64(userId, dest);
		// Unknown fields captured by a previous Read are appended after the known ones. This lets
		// fields from a newer peer pass through unchanged.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	private static common.protocol.c2g.req_cheat_open Read(common.protocol.c2g.req_cheat_open obj, ProtoBuf.ProtoReader source)
	{
		message_id msgId = message_id.S_UNKNOWN;
		int fieldNumber;
		// This uses the same decoding rules as the req_cheat_close reader. Both types carry the
		// same three fields with the same numbers, and both tables must stay in step with the
		// writer.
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
				raw = source.ReadInt32();
				// Values outside the listed set throw. Only the numbers that Write can produce are
				// accepted.
				switch (raw)
				{
				case 0:
					msgId = message_id.S_UNKNOWN;
					break;
				case 1:
					msgId = message_id.G_LOGIN;
					break;
				case 2:
					msgId = message_id.G_RELOGIN;
					break;
				case 3:
					msgId = message_id.G_BREAK;
					break;
				case 4:
					msgId = message_id.G_LOGOUT;
					break;
				case 5:
					msgId = message_id.G_FCM_RESETTIME;
					break;
				case 6:
					msgId = message_id.M_SERVER_PING;
					break;
				case 20:
					msgId = message_id.G_DUMP_RESERVE;
					break;
				case 60:
					msgId = message_id.U_ITEM_SWAP;
					break;
				case 90:
					msgId = message_id.S_GM_NOTICE;
					break;
				case 91:
					msgId = message_id.G_GM_LOG;
					break;
				case 92:
					msgId = message_id.P_GM_QUEST;
					break;
				case 93:
					msgId = message_id.S_GM_AUTH_CHECK;
					break;
				case 94:
					msgId = message_id.S_GM_SHOP_ADD;
					break;
				case 100:
					msgId = message_id.GC_CHANGE_ROOM;
					break;
				case 101:
					msgId = message_id.GC_CHANGE_NICKNAME;
					break;
				case 102:
					msgId = message_id.GC_KICK_USER;
					break;
				case 103:
					msgId = message_id.GC_REQ_PARTY_INFO;
					break;
				case 104:
					msgId = message_id.GC_INVITE_FRIEND;
					break;
				case 105:
					msgId = message_id.GC_INVITATION_ACK;
					break;
				case 106:
					msgId = message_id.GC_INVITE_FORCE;
					break;
				case 200:
					msgId = message_id.P_QUEST_DEL;
					break;
				case 201:
					msgId = message_id.P_QUEST_KILL_COMPLETE;
					break;
				case 202:
					msgId = message_id.P_QUEST_INTERACT_COMPLETE;
					break;
				case 203:
					msgId = message_id.P_QUEST_WAIT_COMPLETE;
					break;
				case 204:
					msgId = message_id.P_QUEST_KILL_KEY;
					break;
				case 205:
					msgId = message_id.P_QUEST_GATHER_COMPLETE;
					break;
				case 206:
					msgId = message_id.P_QUEST_AUTO_ACCEPT;
					break;
				case 207:
					msgId = message_id.P_QUEST_PURIFICATION;
					break;
				case 208:
					msgId = message_id.P_QUEST_PROGRESS_COMPLETE;
					break;
				case 209:
					msgId = message_id.P_QUEST_TIME_CHECK_COMPLETE;
					break;
				case 210:
					msgId = message_id.P_ACHIEVE_ACCRUMETAL;
					break;
				case 211:
					msgId = message_id.P_ACHIEVE_USECASH;
					break;
				case 212:
					msgId = message_id.P_ACHIEVE_LEVEL;
					break;
				case 213:
					msgId = message_id.P_ACHIEVE_ACCRUJP;
					break;
				case 214:
					msgId = message_id.P_ACHIEVE_ACCRUKILLMONSTER;
					break;
				case 215:
					msgId = message_id.P_ACHIEVE_ACCRUKILLUSER;
					break;
				case 216:
					msgId = message_id.P_ACHIEVE_ACCRUKILLMONSTERGRADE;
					break;
				case 217:
					msgId = message_id.P_ACHIEVE_ACCRUDEATH;
					break;
				case 218:
					msgId = message_id.P_ACHIEVE_ACCRUDOWN;
					break;
				case 219:
					msgId = message_id.P_ACHIEVE_ACCRUATTACK;
					break;
				case 220:
					msgId = message_id.P_ACHIEVE_ACCRUDEFENCE;
					break;
				case 221:
					msgId = message_id.P_ACHIEVE_KILLUSERATTACKPOINT;
					break;
				case 222:
					msgId = message_id.P_ACHIEVE_KILLUSERDEFENCEPOINT;
					break;
				case 260:
					msgId = message_id.P_INVITE_ACHIEVE;
					break;
				case 300:
					msgId = message_id.R_REQ_ROOM_INFO;
					break;
				case 301:
					msgId = message_id.R_REQ_ROOM_ENTER;
					break;
				case 302:
					msgId = message_id.R_REQ_ROOM_LEAVE;
					break;
				case 350:
					msgId = message_id.R_ENTER_ROOM_ACK;
					break;
				case 351:
					msgId = message_id.R_ADD_CHAR_N;
					break;
				case 352:
					msgId = message_id.R_LOGOUT_CHAR_N;
					break;
				case 353:
					msgId = message_id.R_LOGIN_CHAR_N;
					break;
				case 354:
					msgId = message_id.R_ENTER_ROOM_ACK_N;
					break;
				case 355:
					msgId = message_id.R_LEAVE_ROOM_ACK_N;
					break;
				case 1001:
					msgId = message_id.C_QUEST_PROGRESS_COMPLETE;
					break;
				case 1002:
					msgId = message_id.C_QUEST_ADD;
					break;
				case 1003:
					msgId = message_id.C_QUEST_REWARD;
					break;
				case 10001:
					msgId = message_id.S_ITEM_USE;
					break;
				case 10002:
					msgId = message_id.S_ITEM_EQUIP;
					break;
				case 10003:
					msgId = message_id.S_ITEM_REINFORCE;
					break;
				case 10009:
					msgId = message_id.S_ITEM_OVERTIME;
					break;
				default:
					source.ThrowEnumException(typeof(message_id), raw);
					break;
				}

				// obj.msg_id is touched only when field 1 is present. When the writer omitted that
				// field for S_GM_NOTICE, the existing value stays.
				obj.msg_id = msgId;
				break;
			case 2:
				if (obj == null)
				{
					obj = new common.protocol.c2g.req_cheat_open();
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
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
				// Unknown fields are preserved here so that Write appends them again after
				// user_id.
				source.AppendExtensionData(obj);
				break;
			}
		}

		// With no fields at all, a default instance is still returned and registered.
		if (obj == null)
		{
			obj = new common.protocol.c2g.req_cheat_open();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}

		return obj;
	}
}
