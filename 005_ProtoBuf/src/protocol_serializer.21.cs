/// <summary>
/// Hand-written serializer for two turn-order notices. Each message must keep its field numbers and
/// defaults identical on both ends, or the peer will misread it.
/// </summary>
public sealed class protocol_serializer : ProtoBuf.Meta.TypeModel
{
	private static void Write(global::common.protocol.g2c.ntf_select_player_turn_order obj, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted. A subclass would carry members this method never
		// writes, so it throws instead of silently dropping them.
		if (((object) obj).GetType() != typeof(global::common.protocol.g2c.ntf_select_player_turn_order)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::common.protocol.g2c.ntf_select_player_turn_order), ((object) obj).GetType());
		global::common.protocol.message_id _msg_id = obj.msg_id;
		// Field 1 is left off the wire when msg_id already equals this message's own id (206). A
		// reader then leaves obj.msg_id untouched, so this only round-trips if a newly constructed
		// object already holds that id.
		if (_msg_id != global::common.protocol.message_id.MID_SELECT_PLAYER_TURN_ORDER)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			// Each named message_id is written as its own numeric value. For example,
			// MID_OTHER_LOGIN goes out as varint 20. A value with no named member, such as
			// (message_id)7, falls to the default branch.
			switch ((int) _msg_id)
			{
				// When adding a member to message_id, add a matching case here and in every Read
				// switch. Otherwise that id throws on write or read.
				case (int)(global::common.protocol.message_id.MID_LOGIN)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)0), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_LOGOUT)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)1), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.S2C_MID_NTP)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)2), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_CHAT_MSG)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)3), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_HEART_BEAT)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)4), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_NTF_LOCK_FRAME)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)5), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_REQ_LOCK_FRAME)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)6), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_OTHER_LOGIN)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)20), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_CHANGE_NICKNAME)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)60), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_LOG_INFO)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)90), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_AVATAR_INFO)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)91), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_MYCARD_INFO)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)92), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_SELECT_DECK)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)93), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_SELECT_DECK_RESULT)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)94), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_UPLOAD_PROFILE_IMG)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)100), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_DEL_PROFILE_IMG)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)101), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.S2C_MID_UPLOAD_PROFILE_IMG_RESULT)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)102), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.S2C_MID_DEL_PROFILE_IMG_RESULT)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)103), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.S2C_MID_OTHER_USER_INFO)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)104), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_REQ_OTHER_USER_INFO)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)105), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_IGNORE_USER)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)106), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.S2C_MID_USER_CHARGE_INFO)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)200), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.S2C_MID_CHARGE_NEW_CARD_RESULT)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)201), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_DELETE_ACCOUNT)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)202), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_DELETE_ACCOUNT_RETURN)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)203), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_REQ_SWITCH_OFF_DELETE_ACCOUNT)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)204), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_RES_SWITCH_OFF_DELETE_ACCOUNT)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)205), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_SELECT_PLAYER_TURN_ORDER)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)206), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_SELECT_PLAYER_TRUN_ORDER_RESULT)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)207), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.S2C_MID_QUIT_ROOM_RESULT)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)208), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_QUEST_INFO_RES_FROM_USER_SERVER)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)209), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_QUEST_INFO_RES)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)210), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_RES_CREATE_COMMUNITY)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)211), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_QUEST_TAG_INFO)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)212), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_QUEST_UNREAD_NOTICE_COUNT)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)213), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_COMMUNITY_LIST_INFO)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)214), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_USERDATA_SERVER_USER_TOKEN)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)215), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_COIN_REFRESH_CHANGE)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)216), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_EXP_REFRESH_CHANGE)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)217), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_COIN_EVENT_LIST)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)218), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_INAPP_ORDER_INFO)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)219), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_INAPP_GOOGLE_PAYMENT_FINISH)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)220), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_INAPP_ONESTORE_PAYMENT_FINISH)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)221), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_ITEM_BOX_INFO)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)222), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_QUEST_USER_SERVER_SESSION_INFO)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)260), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_SEND_ITEM_BASE_INFO)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)300), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_ITEM_DETAIL_INFO)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)301), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_ITEM_DROP)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)302), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_SALE_REQ)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)350), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_USE_REQ)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)351), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_PROCESS_USE_REQ)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)352), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_PROCESS_USE_RES)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)353), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_SALE_RES)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)354), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_USE_RES)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)355), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.S2C_MID_REQ_MVP_CARDS)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)1001), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.S2C_MID_REQ_REAL_MVP_CARDS)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)1002), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.S2C_MID_REQ_ALL_USER_INFO)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)1003), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.C2S_MID_PING)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)10001), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.C2S_MID_UPDATE)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)10002), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.C2S_MID_LOGOUT)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)10003), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MAX_DEFINE_SIZE)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)10009), dest);
					break;
				}
				default:
				{
					// Unnamed enum values are rejected rather than written as raw integers, so the
					// peer never receives an id it cannot map.
					ProtoBuf.ProtoWriter.ThrowEnumException(dest, _msg_id);
					break;
				}
			}
		}
		// A zero result is omitted, and the reader keeps the object's existing value. A nonzero
		// result such as -3 is written as a 10-byte varint, because negative Int32 values are
		// sign-extended to 64 bits.
		int _result = obj.result;
		if (_result != 0) ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		if (_result != 0) ProtoBuf.ProtoWriter.WriteInt32(_result, dest);
		long _user = obj.user;
		// Unlike result, user is always written, even when it is 0. A receiver can therefore tell
		// that the field was sent.
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt64(_user, dest);
		int _card_no = obj.card_no;
		// card_no is also written unconditionally. A value of 0 still costs two bytes: one for the
		// header and one for the varint.
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(_card_no, dest);
		// Unknown fields captured on read are re-emitted last. Forwarding a message from a newer
		// peer therefore keeps data this code does not understand.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Fills obj in place when one is passed in; otherwise it creates one. Fields may arrive in any
	/// order. A repeated scalar field overwrites the earlier value, so the last occurrence wins.
	/// </summary>
	private static global::common.protocol.g2c.ntf_select_player_turn_order Read(global::common.protocol.g2c.ntf_select_player_turn_order obj, ProtoBuf.ProtoReader source)
	{
		// This is only a scratch value for the switch below. It reaches obj.msg_id only when field
		// 1 is present on the wire.
		global::common.protocol.message_id _msg_id = default(global::common.protocol.message_id);
		int num;
		// ReadFieldHeader returns 0 at the end of the message or the sub-message, which ends the
		// loop.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int tmp;
			switch (num)
			{
				case 1:
				{
					// The object is created on the first field and registered with NoteObject, so
					// reference tracking in the reader sees the same instance that is returned.
					if (obj == null) ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::common.protocol.g2c.ntf_select_player_turn_order()), source);
					tmp = source.ReadInt32();
					// This is the inverse of the writer's mapping. An integer with no named
					// member, for example 7, throws instead of producing an undefined enum value.
					switch (tmp)
					{
						case (int)(global::common.protocol.message_id.MID_LOGIN) : _msg_id = (global::common.protocol.message_id)0; break;
						case (int)(global::common.protocol.message_id.MID_LOGOUT) : _msg_id = (global::common.protocol.message_id)1; break;
						case (int)(global::common.protocol.message_id.S2C_MID_NTP) : _msg_id = (global::common.protocol.message_id)2; break;
						case (int)(global::common.protocol.message_id.MID_CHAT_MSG) : _msg_id = (global::common.protocol.message_id)3; break;
						case (int)(global::common.protocol.message_id.MID_HEART_BEAT) : _msg_id = (global::common.protocol.message_id)4; break;
						case (int)(global::common.protocol.message_id.MID_NTF_LOCK_FRAME) : _msg_id = (global::common.protocol.message_id)5; break;
						case (int)(global::common.protocol.message_id.MID_REQ_LOCK_FRAME) : _msg_id = (global::common.protocol.message_id)6; break;
						case (int)(global::common.protocol.message_id.MID_OTHER_LOGIN) : _msg_id = (global::common.protocol.message_id)20; break;
						case (int)(global::common.protocol.message_id.MID_CHANGE_NICKNAME) : _msg_id = (global::common.protocol.message_id)60; break;
						case (int)(global::common.protocol.message_id.MID_LOG_INFO) : _msg_id = (global::common.protocol.message_id)90; break;
						case (int)(global::common.protocol.message_id.MID_AVATAR_INFO) : _msg_id = (global::common.protocol.message_id)91; break;
						case (int)(global::common.protocol.message_id.MID_MYCARD_INFO) : _msg_id = (global::common.protocol.message_id)92; break;
						case (int)(global::common.protocol.message_id.MID_SELECT_DECK) : _msg_id = (global::common.protocol.message_id)93; break;
						case (int)(global::common.protocol.message_id.MID_SELECT_DECK_RESULT) : _msg_id = (global::common.protocol.message_id)94; break;
						case (int)(global::common.protocol.message_id.MID_UPLOAD_PROFILE_IMG) : _msg_id = (global::common.protocol.message_id)100; break;
						case (int)(global::common.protocol.message_id.MID_DEL_PROFILE_IMG) : _msg_id = (global::common.protocol.message_id)101; break;
						case (int)(global::common.protocol.message_id.S2C_MID_UPLOAD_PROFILE_IMG_RESULT) : _msg_id = (global::common.protocol.message_id)102; break;
						case (int)(global::common.protocol.message_id.S2C_MID_DEL_PROFILE_IMG_RESULT) : _msg_id = (global::common.protocol.message_id)103; break;
						case (int)(global::common.protocol.message_id.S2C_MID_OTHER_USER_INFO) : _msg_id = (global::common.protocol.message_id)104; break;
						case (int)(global::common.protocol.message_id.MID_REQ_OTHER_USER_INFO) : _msg_id = (global::common.protocol.message_id)105; break;
						case (int)(global::common.protocol.message_id.MID_IGNORE_USER) : _msg_id = (global::common.protocol.message_id)106; break;
						case (int)(global::common.protocol.message_id.S2C_MID_USER_CHARGE_INFO) : _msg_id = (global::common.protocol.message_id)200; break;
						case (int)(global::common.protocol.message_id.S2C_MID_CHARGE_NEW_CARD_RESULT) : _msg_id = (global::common.protocol.message_id)201; break;
						case (int)(global::common.protocol.message_id.MID_DELETE_ACCOUNT) : _msg_id = (global::common.protocol.message_id)202; break;
						case (int)(global::common.protocol.message_id.MID_DELETE_ACCOUNT_RETURN) : _msg_id = (global::common.protocol.message_id)203; break;
						case (int)(global::common.protocol.message_id.MID_REQ_SWITCH_OFF_DELETE_ACCOUNT) : _msg_id = (global::common.protocol.message_id)204; break;
						case (int)(global::common.protocol.message_id.MID_RES_SWITCH_OFF_DELETE_ACCOUNT) : _msg_id = (global::common.protocol.message_id)205; break;
						case (int)(global::common.protocol.message_id.MID_SELECT_PLAYER_TURN_ORDER) : _msg_id = (global::common.protocol.message_id)206; break;
						case (int)(global::common.protocol.message_id.MID_SELECT_PLAYER_TRUN_ORDER_RESULT) : _msg_id = (global::common.protocol.message_id)207; break;
						case (int)(global::common.protocol.message_id.S2C_MID_QUIT_ROOM_RESULT) : _msg_id = (global::common.protocol.message_id)208; break;
						case (int)(global::common.protocol.message_id.MID_QUEST_INFO_RES_FROM_USER_SERVER) : _msg_id = (global::common.protocol.message_id)209; break;
						case (int)(global::common.protocol.message_id.MID_QUEST_INFO_RES) : _msg_id = (global::common.protocol.message_id)210; break;
						case (int)(global::common.protocol.message_id.MID_RES_CREATE_COMMUNITY) : _msg_id = (global::common.protocol.message_id)211; break;
						case (int)(global::common.protocol.message_id.MID_QUEST_TAG_INFO) : _msg_id = (global::common.protocol.message_id)212; break;
						case (int)(global::common.protocol.message_id.MID_QUEST_UNREAD_NOTICE_COUNT) : _msg_id = (global::common.protocol.message_id)213; break;
						case (int)(global::common.protocol.message_id.MID_COMMUNITY_LIST_INFO) : _msg_id = (global::common.protocol.message_id)214; break;
						case (int)(global::common.protocol.message_id.MID_USERDATA_SERVER_USER_TOKEN) : _msg_id = (global::common.protocol.message_id)215; break;
						case (int)(global::common.protocol.message_id.MID_COIN_REFRESH_CHANGE) : _msg_id = (global::common.protocol.message_id)216; break;
						case (int)(global::common.protocol.message_id.MID_EXP_REFRESH_CHANGE) : _msg_id = (global::common.protocol.message_id)217; break;
						case (int)(global::common.protocol.message_id.MID_COIN_EVENT_LIST) : _msg_id = (global::common.protocol.message_id)218; break;
						case (int)(global::common.protocol.message_id.MID_INAPP_ORDER_INFO) : _msg_id = (global::common.protocol.message_id)219; break;
						case (int)(global::common.protocol.message_id.MID_INAPP_GOOGLE_PAYMENT_FINISH) : _msg_id = (global::common.protocol.message_id)220; break;
						case (int)(global::common.protocol.message_id.MID_INAPP_ONESTORE_PAYMENT_FINISH) : _msg_id = (global::common.protocol.message_id)221; break;
						case (int)(global::common.protocol.message_id.MID_ITEM_BOX_INFO) : _msg_id = (global::common.protocol.message_id)222; break;
						case (int)(global::common.protocol.message_id.MID_QUEST_USER_SERVER_SESSION_INFO) : _msg_id = (global::common.protocol.message_id)260; break;
						case (int)(global::common.protocol.message_id.MID_SEND_ITEM_BASE_INFO) : _msg_id = (global::common.protocol.message_id)300; break;
						case (int)(global::common.protocol.message_id.MID_ITEM_DETAIL_INFO) : _msg_id = (global::common.protocol.message_id)301; break;
						case (int)(global::common.protocol.message_id.MID_ITEM_DROP) : _msg_id = (global::common.protocol.message_id)302; break;
						case (int)(global::common.protocol.message_id.MID_SALE_REQ) : _msg_id = (global::common.protocol.message_id)350; break;
						case (int)(global::common.protocol.message_id.MID_USE_REQ) : _msg_id = (global::common.protocol.message_id)351; break;
						case (int)(global::common.protocol.message_id.MID_PROCESS_USE_REQ) : _msg_id = (global::common.protocol.message_id)352; break;
						case (int)(global::common.protocol.message_id.MID_PROCESS_USE_RES) : _msg_id = (global::common.protocol.message_id)353; break;
						case (int)(global::common.protocol.message_id.MID_SALE_RES) : _msg_id = (global::common.protocol.message_id)354; break;
						case (int)(global::common.protocol.message_id.MID_USE_RES) : _msg_id = (global::common.protocol.message_id)355; break;
						case (int)(global::common.protocol.message_id.S2C_MID_REQ_MVP_CARDS) : _msg_id = (global::common.protocol.message_id)1001; break;
						case (int)(global::common.protocol.message_id.S2C_MID_REQ_REAL_MVP_CARDS) : _msg_id = (global::common.protocol.message_id)1002; break;
						case (int)(global::common.protocol.message_id.S2C_MID_REQ_ALL_USER_INFO) : _msg_id = (global::common.protocol.message_id)1003; break;
						case (int)(global::common.protocol.message_id.C2S_MID_PING) : _msg_id = (global::common.protocol.message_id)10001; break;
						case (int)(global::common.protocol.message_id.C2S_MID_UPDATE) : _msg_id = (global::common.protocol.message_id)10002; break;
						case (int)(global::common.protocol.message_id.C2S_MID_LOGOUT) : _msg_id = (global::common.protocol.message_id)10003; break;
						case (int)(global::common.protocol.message_id.MAX_DEFINE_SIZE) : _msg_id = (global::common.protocol.message_id)10009; break;
						default:
						{
							source.ThrowEnumException(typeof(global::common.protocol.message_id), tmp);
							break;
						}
					}
					obj.msg_id = _msg_id;
					break;
				}
				// Result is present only when the writer saw a nonzero value.
				case 2:
				{
					if (obj == null) ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::common.protocol.g2c.ntf_select_player_turn_order()), source);
					tmp = source.ReadInt32();
					obj.result = tmp;
					break;
				}
				case 3:
				{
					if (obj == null) ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::common.protocol.g2c.ntf_select_player_turn_order()), source);
					// User is read as a 64-bit varint, matching WriteInt64 on the writer side.
					// Reading it with ReadInt32 would fail for ids above Int32.MaxValue.
					long _user = source.ReadInt64();
					obj.user = _user;
					break;
				}
				case 4:
				{
					if (obj == null) ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::common.protocol.g2c.ntf_select_player_turn_order()), source);
					tmp = source.ReadInt32();
					obj.card_no = tmp;
					break;
				}
				// An unrecognised field number is stored as extension data rather than skipped.
				// This lets Write append it again unchanged.
				default:
				{
					if (obj == null) ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::common.protocol.g2c.ntf_select_player_turn_order()), source);
					source.AppendExtensionData(obj);
					break;
				}
			}
		}
		// An empty payload has no fields, so this guarantees a non-null result. That result is a
		// default-constructed object with msg_id left at its constructor value.
		if (obj == null) ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::common.protocol.g2c.ntf_select_player_turn_order()), source);
		return obj;
	}
	/// <summary>
	/// Serializes the outcome notice. It follows the same rules as the request, but its implicit id
	/// is 207 (MID_SELECT_PLAYER_TRUN_ORDER_RESULT).
	/// </summary>
	private static void Write(global::common.protocol.g2c.ntf_select_player_turn_order_result obj, ProtoBuf.ProtoWriter dest)
	{
		// An exact type match is required here too, so derived types cannot be passed in.
		if (((object) obj).GetType() != typeof(global::common.protocol.g2c.ntf_select_player_turn_order_result)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::common.protocol.g2c.ntf_select_player_turn_order_result), ((object) obj).GetType());
		global::common.protocol.message_id _msg_id = obj.msg_id;
		// Omitted when equal to 207. The receiver must already default msg_id to 207 for the id to
		// survive the round trip.
		if (_msg_id != global::common.protocol.message_id.MID_SELECT_PLAYER_TRUN_ORDER_RESULT)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			// This must stay in step with the switch in the request writer and in both readers.
			// Each case writes the member's numeric value.
			switch ((int) _msg_id)
			{
				case (int)(global::common.protocol.message_id.MID_LOGIN)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)0), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_LOGOUT)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)1), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.S2C_MID_NTP)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)2), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_CHAT_MSG)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)3), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_HEART_BEAT)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)4), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_NTF_LOCK_FRAME)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)5), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_REQ_LOCK_FRAME)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)6), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_OTHER_LOGIN)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)20), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_CHANGE_NICKNAME)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)60), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_LOG_INFO)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)90), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_AVATAR_INFO)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)91), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_MYCARD_INFO)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)92), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_SELECT_DECK)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)93), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_SELECT_DECK_RESULT)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)94), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_UPLOAD_PROFILE_IMG)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)100), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_DEL_PROFILE_IMG)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)101), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.S2C_MID_UPLOAD_PROFILE_IMG_RESULT)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)102), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.S2C_MID_DEL_PROFILE_IMG_RESULT)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)103), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.S2C_MID_OTHER_USER_INFO)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)104), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_REQ_OTHER_USER_INFO)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)105), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_IGNORE_USER)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)106), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.S2C_MID_USER_CHARGE_INFO)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)200), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.S2C_MID_CHARGE_NEW_CARD_RESULT)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)201), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_DELETE_ACCOUNT)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)202), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_DELETE_ACCOUNT_RETURN)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)203), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_REQ_SWITCH_OFF_DELETE_ACCOUNT)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)204), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_RES_SWITCH_OFF_DELETE_ACCOUNT)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)205), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_SELECT_PLAYER_TURN_ORDER)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)206), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_SELECT_PLAYER_TRUN_ORDER_RESULT)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)207), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.S2C_MID_QUIT_ROOM_RESULT)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)208), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_QUEST_INFO_RES_FROM_USER_SERVER)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)209), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_QUEST_INFO_RES)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)210), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_RES_CREATE_COMMUNITY)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)211), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_QUEST_TAG_INFO)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)212), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_QUEST_UNREAD_NOTICE_COUNT)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)213), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_COMMUNITY_LIST_INFO)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)214), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_USERDATA_SERVER_USER_TOKEN)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)215), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_COIN_REFRESH_CHANGE)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)216), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_EXP_REFRESH_CHANGE)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)217), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_COIN_EVENT_LIST)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)218), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_INAPP_ORDER_INFO)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)219), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_INAPP_GOOGLE_PAYMENT_FINISH)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)220), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_INAPP_ONESTORE_PAYMENT_FINISH)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)221), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_ITEM_BOX_INFO)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)222), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_QUEST_USER_SERVER_SESSION_INFO)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)260), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_SEND_ITEM_BASE_INFO)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)300), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_ITEM_DETAIL_INFO)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)301), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_ITEM_DROP)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)302), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_SALE_REQ)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)350), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_USE_REQ)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)351), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_PROCESS_USE_REQ)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)352), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_PROCESS_USE_RES)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)353), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_SALE_RES)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)354), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MID_USE_RES)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)355), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.S2C_MID_REQ_MVP_CARDS)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)1001), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.S2C_MID_REQ_REAL_MVP_CARDS)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)1002), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.S2C_MID_REQ_ALL_USER_INFO)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)1003), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.C2S_MID_PING)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)10001), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.C2S_MID_UPDATE)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)10002), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.C2S_MID_LOGOUT)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)10003), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.MAX_DEFINE_SIZE)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)((global::common.protocol.message_id)10009), dest);
					break;
				}
				default:
				{
					// Any value without a named member throws here, before anything else of the
					// field is written.
					ProtoBuf.ProtoWriter.ThrowEnumException(dest, _msg_id);
					break;
				}
			}
		}
		// As in the request, a zero result is not sent at all.
		int _result = obj.result;
		if (_result != 0) ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		if (_result != 0) ProtoBuf.ProtoWriter.WriteInt32(_result, dest);
		// user_order is written as repeated field 3, in list order. That order is the final turn
		// order, so it must not be sorted or deduplicated here.
		global::System.Collections.Generic.List<long> _user_order = obj.user_order;
		global::System.Collections.Generic.List<long>.Enumerator _user_orderEnum;
		// A null list and an empty list both produce no bytes for field 3. After reading, a
		// receiver cannot tell them apart.
		if (_user_order != null)
		for (  _user_orderEnum = _user_order.GetEnumerator(); _user_orderEnum.MoveNext();  )
		{
			long item = _user_orderEnum.Current;
			// Each element gets its own header; the values are not packed into one
			// length-delimited block. For example, three players cost three headers plus three
			// varints.
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			// Duplicate ids are written as they stand. Nothing here checks that each player
			// appears only once.
			ProtoBuf.ProtoWriter.WriteInt64(item, dest);
		}
		// Extension data goes out after all known fields, matching the request writer.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
}
