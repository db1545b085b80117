public sealed partial class protocol_serializer : ProtoBuf.Meta.TypeModel
{
	private static void Write(global::common.protocol.g2c.ntf_select_player_turn_order obj, ProtoBuf.ProtoWriter dest)
	{
		// The comparison is on the exact runtime type, so an instance of a derived class is
		// rejected by ThrowUnexpectedSubtype instead of being written with only the base fields. A
		// null obj would already fail at the GetType call, so callers must pass a real instance.
		if (obj.GetType() != typeof(global::common.protocol.g2c.ntf_select_player_turn_order)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::common.protocol.g2c.ntf_select_player_turn_order), obj.GetType());
		// Copying the property once into a local means the comparison below and the switch inside
		// it both test one and the same value.
		global::common.protocol.message_id _msg_id = obj.msg_id;
		// Field 1 is skipped when msg_id equals this message's own id, so a correctly tagged
		// notice spends no bytes on it. Read assigns obj.msg_id only when field 1 actually
		// arrives, so an omitted id comes back right only if the object Read fills in already
		// holds this same value.
		if (_msg_id != global::common.protocol.message_id.g2c_ntf_select_player_turn_order)
		{
			// The header for field 1 with wire type Variant is the single tag byte (1 << 3) | 0 =
			// 8. It is written before the value is checked, so when the default branch below
			// throws, this header has already gone to dest.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			// Each named message_id is written as its own numeric value. For example,
			// c2g_req_exit_game goes out as varint 20. A value with no named member, such as
			// (message_id)7, falls to the default branch.
			switch ((int) _msg_id)
			{
				// Every case writes back the integer it matched, so the switch changes no value.
				// Its effect is to let named members through and route anything else to the
				// default branch. A member added to message_id without a matching case here fails
				// at write time. The same holds for the second Write and for the switch in Read,
				// which must be kept in step.
				case (int)(global::common.protocol.message_id.none)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.none), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2g_req_authentication)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2g_req_authentication), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2g_req_join_stage)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2g_req_join_stage), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2g_req_enter_room)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2g_req_enter_room), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2g_rep_player_action)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2g_rep_player_action), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2g_req_auto_play)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2g_req_auto_play), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2g_req_emoticon)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2g_req_emoticon), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2g_req_exit_game)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2g_req_exit_game), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2g_req_ping)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2g_req_ping), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2g_req_cheat_open)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2g_req_cheat_open), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2g_req_cheat_addcmd)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2g_req_cheat_addcmd), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2g_req_cheat_close)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2g_req_cheat_close), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2g_req_reenter_stage)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2g_req_reenter_stage), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2g_req_validate_stage)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2g_req_validate_stage), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_start_authentication)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_start_authentication), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_rep_authentication)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_rep_authentication), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_rep_validate_stage)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_rep_validate_stage), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_join_stage)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_join_stage), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_rep_join_stage)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_rep_join_stage), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_start_game_reenter)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_start_game_reenter), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_rep_reenter_stage)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_rep_reenter_stage), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_rep_enter_room)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_rep_enter_room), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_enter_room)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_enter_room), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_cheat_list)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_cheat_list), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_loading_wait)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_loading_wait), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_ready_game)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_ready_game), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_show_all_player)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_show_all_player), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_select_player_turn_order)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_select_player_turn_order), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_start_game)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_start_game), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_user_bankruptcy)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_user_bankruptcy), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_req_player_action)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_req_player_action), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_rep_player_action_result)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_rep_player_action_result), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_player_action)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_player_action), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_player_action_result)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_player_action_result), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_auto_play)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_auto_play), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_emoticon)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_emoticon), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_exit_game)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_exit_game), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_game_operation)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_game_operation), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_game_reward)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_game_reward), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_verify_gamestatus)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_verify_gamestatus), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_system_message)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_system_message), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_system_message_cheat)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_system_message_cheat), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_system_message_error)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_system_message_error), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_rep_pong)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_rep_pong), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2m_req_authentication)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2m_req_authentication), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2m_req_join_match)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2m_req_join_match), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2m_req_cancel_match)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2m_req_cancel_match), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.m2c_ntf_start_authentication)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.m2c_ntf_start_authentication), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.m2c_rep_authentication)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.m2c_rep_authentication), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.m2c_rep_join_match)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.m2c_rep_join_match), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.m2c_rep_cancel_match)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.m2c_rep_cancel_match), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.m2c_ntf_cancel_match)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.m2c_ntf_cancel_match), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.m2c_ntf_succeed_match)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.m2c_ntf_succeed_match), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.local_internal_connected)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.local_internal_connected), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.local_internal_session_closed)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.local_internal_session_closed), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.local_internal_error_occurred)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.local_internal_error_occurred), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.client_internal_ntf_connect)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.client_internal_ntf_connect), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.client_internal_ntf_connected)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.client_internal_ntf_connected), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.client_internal_ntf_disconnected)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.client_internal_ntf_disconnected), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.client_internal_ntf_error)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.client_internal_ntf_error), dest);
					break;
				}
				default:
				{
					// ThrowEnumException reports the unnamed value by throwing, so the break after
					// it is not reached. Nothing after field 1 is written for this object: no
					// result, user or card_no, and no extension data.
					ProtoBuf.ProtoWriter.ThrowEnumException(dest, _msg_id);
					break;
				}
			}
		}
		// Result uses implicit presence, with zero treated as absent. A reader therefore never
		// sees field 2 for a zero result and leaves obj.result as the object held it.
		int _result = obj.result;
		// The header and the value test the same condition, so they are written together or not at
		// all. A header written without its value would make the next tag be read as the value and
		// misalign every later field. For example, result = 3 gives the two bytes 0x10 0x03.
		if (_result != 0) ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		// WriteInt32 uses a plain varint, not zigzag, so a negative result such as -1 is
		// sign-extended and costs ten bytes on the wire. Values from 1 to 127 cost one byte.
		if (_result != 0) ProtoBuf.ProtoWriter.WriteInt32(_result, dest);
		// User is written every time, even when it is 0, unlike result. The writer keeps no
		// presence rule for it.
		long _user = obj.user;
		// Field 3 has tag byte (3 << 3) | 0 = 24. For example, user = 300 encodes as 0x18 0xAC
		// 0x02: the value is split into 7-bit groups, low group first, and every group except the
		// last has its high bit set.
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		// WriteInt64 keeps the full 64-bit range. Read pairs it with ReadInt64, so the types on
		// the two sides must change together or large values would be cut off.
		ProtoBuf.ProtoWriter.WriteInt64(_user, dest);
		int _card_no = obj.card_no;
		// Card_no is field 4 with tag byte 32 and is also written unconditionally, so card_no = 0
		// still produces the two bytes 0x20 0x00. Unlike result, a zero here is not dropped.
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(_card_no, dest);
		// This re-emits any unknown fields that Read stored through source.AppendExtensionData in
		// its default case, so fields with numbers this code does not handle survive a read
		// followed by a write. They land after field 4, which protobuf readers accept because
		// field order on the wire carries no meaning.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Fills obj from source, or fills a new instance when obj is null, and returns that object.
	/// Fields are handled in whatever order they arrive. A field seen twice keeps its last value,
	/// because each case simply overwrites. Fields absent from the data leave the object's current
	/// values untouched, which is how the zero result and the own-id msg_id that Write omits are
	/// expected to come back.
	/// </summary>
	private static global::common.protocol.g2c.ntf_select_player_turn_order Read(global::common.protocol.g2c.ntf_select_player_turn_order obj, ProtoBuf.ProtoReader source)
	{
		// Every field-1 occurrence either overwrites this local before it is copied to obj or
		// throws. This initial default(message_id), the zero value of the enum, therefore never
		// reaches obj.
		global::common.protocol.message_id _msg_id = default(global::common.protocol.message_id);
		int num;
		// ReadFieldHeader returns the field number of the next header, or 0 once this message's
		// data is used up. The body runs once per field occurrence, so a repeated field number is
		// processed again each time it appears.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			// Tmp is shared by fields 1, 2 and 4, which are all read as int32. Field 3 uses its
			// own long local, because its 64-bit value would not fit here.
			int tmp;
			// Dispatch is by field number only. Decoding each value according to the wire type in
			// its header is left to the reader's Read calls.
			switch (num)
			{
				case 1:
				{
					// Obj is created lazily on the first field that needs it, and NoteObject
					// registers the new instance with the reader. The same null check sits in
					// every branch, so whichever field comes first builds the object, and an
					// object supplied by the caller is filled in place.
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::common.protocol.g2c.ntf_select_player_turn_order(), source);
					// Field 1 is read as a signed 32-bit varint. This is the same encoding the
					// writer used for the enum's integer value.
					tmp = source.ReadInt32();
					// Like the writer's switch, this maps each recognized integer to the member
					// with that value, unchanged. Its real effect is to reject integers that are
					// not named members of message_id.
					switch (tmp)
					{
						case (int)(global::common.protocol.message_id.none) : _msg_id = global::common.protocol.message_id.none; break;
						case (int)(global::common.protocol.message_id.c2g_req_authentication) : _msg_id = global::common.protocol.message_id.c2g_req_authentication; break;
						case (int)(global::common.protocol.message_id.c2g_req_join_stage) : _msg_id = global::common.protocol.message_id.c2g_req_join_stage; break;
						case (int)(global::common.protocol.message_id.c2g_req_enter_room) : _msg_id = global::common.protocol.message_id.c2g_req_enter_room; break;
						case (int)(global::common.protocol.message_id.c2g_rep_player_action) : _msg_id = global::common.protocol.message_id.c2g_rep_player_action; break;
						case (int)(global::common.protocol.message_id.c2g_req_auto_play) : _msg_id = global::common.protocol.message_id.c2g_req_auto_play; break;
						case (int)(global::common.protocol.message_id.c2g_req_emoticon) : _msg_id = global::common.protocol.message_id.c2g_req_emoticon; break;
						case (int)(global::common.protocol.message_id.c2g_req_exit_game) : _msg_id = global::common.protocol.message_id.c2g_req_exit_game; break;
						case (int)(global::common.protocol.message_id.c2g_req_ping) : _msg_id = global::common.protocol.message_id.c2g_req_ping; break;
						case (int)(global::common.protocol.message_id.c2g_req_cheat_open) : _msg_id = global::common.protocol.message_id.c2g_req_cheat_open; break;
						case (int)(global::common.protocol.message_id.c2g_req_cheat_addcmd) : _msg_id = global::common.protocol.message_id.c2g_req_cheat_addcmd; break;
						case (int)(global::common.protocol.message_id.c2g_req_cheat_close) : _msg_id = global::common.protocol.message_id.c2g_req_cheat_close; break;
						case (int)(global::common.protocol.message_id.c2g_req_reenter_stage) : _msg_id = global::common.protocol.message_id.c2g_req_reenter_stage; break;
						case (int)(global::common.protocol.message_id.c2g_req_validate_stage) : _msg_id = global::common.protocol.message_id.c2g_req_validate_stage; break;
						case (int)(global::common.protocol.message_id.g2c_ntf_start_authentication) : _msg_id = global::common.protocol.message_id.g2c_ntf_start_authentication; break;
						case (int)(global::common.protocol.message_id.g2c_rep_authentication) : _msg_id = global::common.protocol.message_id.g2c_rep_authentication; break;
						case (int)(global::common.protocol.message_id.g2c_rep_validate_stage) : _msg_id = global::common.protocol.message_id.g2c_rep_validate_stage; break;
						case (int)(global::common.protocol.message_id.g2c_ntf_join_stage) : _msg_id = global::common.protocol.message_id.g2c_ntf_join_stage; break;
						case (int)(global::common.protocol.message_id.g2c_rep_join_stage) : _msg_id = global::common.protocol.message_id.g2c_rep_join_stage; break;
						case (int)(global::common.protocol.message_id.g2c_ntf_start_game_reenter) : _msg_id = global::common.protocol.message_id.g2c_ntf_start_game_reenter; break;
						case (int)(global::common.protocol.message_id.g2c_rep_reenter_stage) : _msg_id = global::common.protocol.message_id.g2c_rep_reenter_stage; break;
						case (int)(global::common.protocol.message_id.g2c_rep_enter_room) : _msg_id = global::common.protocol.message_id.g2c_rep_enter_room; break;
						case (int)(global::common.protocol.message_id.g2c_ntf_enter_room) : _msg_id = global::common.protocol.message_id.g2c_ntf_enter_room; break;
						case (int)(global::common.protocol.message_id.g2c_ntf_cheat_list) : _msg_id = global::common.protocol.message_id.g2c_ntf_cheat_list; break;
						case (int)(global::common.protocol.message_id.g2c_ntf_loading_wait) : _msg_id = global::common.protocol.message_id.g2c_ntf_loading_wait; break;
						case (int)(global::common.protocol.message_id.g2c_ntf_ready_game) : _msg_id = global::common.protocol.message_id.g2c_ntf_ready_game; break;
						case (int)(global::common.protocol.message_id.g2c_ntf_show_all_player) : _msg_id = global::common.protocol.message_id.g2c_ntf_show_all_player; break;
						case (int)(global::common.protocol.message_id.g2c_ntf_select_player_turn_order) : _msg_id = global::common.protocol.message_id.g2c_ntf_select_player_turn_order; break;
						case (int)(global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result) : _msg_id = global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result; break;
						case (int)(global::common.protocol.message_id.g2c_ntf_start_game) : _msg_id = global::common.protocol.message_id.g2c_ntf_start_game; break;
						case (int)(global::common.protocol.message_id.g2c_ntf_user_bankruptcy) : _msg_id = global::common.protocol.message_id.g2c_ntf_user_bankruptcy; break;
						case (int)(global::common.protocol.message_id.g2c_req_player_action) : _msg_id = global::common.protocol.message_id.g2c_req_player_action; break;
						case (int)(global::common.protocol.message_id.g2c_rep_player_action_result) : _msg_id = global::common.protocol.message_id.g2c_rep_player_action_result; break;
						case (int)(global::common.protocol.message_id.g2c_ntf_player_action) : _msg_id = global::common.protocol.message_id.g2c_ntf_player_action; break;
						case (int)(global::common.protocol.message_id.g2c_ntf_player_action_result) : _msg_id = global::common.protocol.message_id.g2c_ntf_player_action_result; break;
						case (int)(global::common.protocol.message_id.g2c_ntf_auto_play) : _msg_id = global::common.protocol.message_id.g2c_ntf_auto_play; break;
						case (int)(global::common.protocol.message_id.g2c_ntf_emoticon) : _msg_id = global::common.protocol.message_id.g2c_ntf_emoticon; break;
						case (int)(global::common.protocol.message_id.g2c_ntf_exit_game) : _msg_id = global::common.protocol.message_id.g2c_ntf_exit_game; break;
						case (int)(global::common.protocol.message_id.g2c_ntf_game_operation) : _msg_id = global::common.protocol.message_id.g2c_ntf_game_operation; break;
						case (int)(global::common.protocol.message_id.g2c_ntf_game_reward) : _msg_id = global::common.protocol.message_id.g2c_ntf_game_reward; break;
						case (int)(global::common.protocol.message_id.g2c_ntf_verify_gamestatus) : _msg_id = global::common.protocol.message_id.g2c_ntf_verify_gamestatus; break;
						case (int)(global::common.protocol.message_id.g2c_ntf_system_message) : _msg_id = global::common.protocol.message_id.g2c_ntf_system_message; break;
						case (int)(global::common.protocol.message_id.g2c_ntf_system_message_cheat) : _msg_id = global::common.protocol.message_id.g2c_ntf_system_message_cheat; break;
						case (int)(global::common.protocol.message_id.g2c_ntf_system_message_error) : _msg_id = global::common.protocol.message_id.g2c_ntf_system_message_error; break;
						case (int)(global::common.protocol.message_id.g2c_rep_pong) : _msg_id = global::common.protocol.message_id.g2c_rep_pong; break;
						case (int)(global::common.protocol.message_id.c2m_req_authentication) : _msg_id = global::common.protocol.message_id.c2m_req_authentication; break;
						case (int)(global::common.protocol.message_id.c2m_req_join_match) : _msg_id = global::common.protocol.message_id.c2m_req_join_match; break;
						case (int)(global::common.protocol.message_id.c2m_req_cancel_match) : _msg_id = global::common.protocol.message_id.c2m_req_cancel_match; break;
						case (int)(global::common.protocol.message_id.m2c_ntf_start_authentication) : _msg_id = global::common.protocol.message_id.m2c_ntf_start_authentication; break;
						case (int)(global::common.protocol.message_id.m2c_rep_authentication) : _msg_id = global::common.protocol.message_id.m2c_rep_authentication; break;
						case (int)(global::common.protocol.message_id.m2c_rep_join_match) : _msg_id = global::common.protocol.message_id.m2c_rep_join_match; break;
						case (int)(global::common.protocol.message_id.m2c_rep_cancel_match) : _msg_id = global::common.protocol.message_id.m2c_rep_cancel_match; break;
						case (int)(global::common.protocol.message_id.m2c_ntf_cancel_match) : _msg_id = global::common.protocol.message_id.m2c_ntf_cancel_match; break;
						case (int)(global::common.protocol.message_id.m2c_ntf_succeed_match) : _msg_id = global::common.protocol.message_id.m2c_ntf_succeed_match; break;
						case (int)(global::common.protocol.message_id.local_internal_connected) : _msg_id = global::common.protocol.message_id.local_internal_connected; break;
						case (int)(global::common.protocol.message_id.local_internal_session_closed) : _msg_id = global::common.protocol.message_id.local_internal_session_closed; break;
						case (int)(global::common.protocol.message_id.local_internal_error_occurred) : _msg_id = global::common.protocol.message_id.local_internal_error_occurred; break;
						case (int)(global::common.protocol.message_id.client_internal_ntf_connect) : _msg_id = global::common.protocol.message_id.client_internal_ntf_connect; break;
						case (int)(global::common.protocol.message_id.client_internal_ntf_connected) : _msg_id = global::common.protocol.message_id.client_internal_ntf_connected; break;
						case (int)(global::common.protocol.message_id.client_internal_ntf_disconnected) : _msg_id = global::common.protocol.message_id.client_internal_ntf_disconnected; break;
						case (int)(global::common.protocol.message_id.client_internal_ntf_error) : _msg_id = global::common.protocol.message_id.client_internal_ntf_error; break;
						default:
						{
							// An unrecognized id throws instead of being stored, so this method
							// never sets obj.msg_id to an unnamed value. Fields read earlier stay
							// on a caller-supplied obj, while a lazily created one is lost with
							// the exception.
							source.ThrowEnumException(typeof(global::common.protocol.message_id), tmp);
							break;
						}
					}
					// A message that omits field 1 never reaches this assignment, so msg_id then
					// keeps whatever value the object already had.
					obj.msg_id = _msg_id;
					break;
				}
				case 2:
				{
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::common.protocol.g2c.ntf_select_player_turn_order(), source);
					tmp = source.ReadInt32();
					// The value is stored as read, including 0 if some writer sent it explicitly.
					// The writer above never sends a zero result.
					obj.result = tmp;
					break;
				}
				case 3:
				{
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::common.protocol.g2c.ntf_select_player_turn_order(), source);
					// Read as 64-bit to match WriteInt64, so any long the writer emitted comes
					// back intact.
					long _user = source.ReadInt64();
					obj.user = _user;
					break;
				}
				case 4:
				{
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::common.protocol.g2c.ntf_select_player_turn_order(), source);
					tmp = source.ReadInt32();
					// No range check is made: any int32, negatives included, is stored as card_no.
					obj.card_no = tmp;
					break;
				}
				default:
				{
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::common.protocol.g2c.ntf_select_player_turn_order(), source);
					// Any field number other than 1 to 4 is not dropped. AppendExtensionData
					// copies the raw field into obj's extension storage, and Write later re-emits
					// it through ProtoWriter.AppendExtensionData after its known fields.
					source.AppendExtensionData(obj);
					break;
				}
			}
		}
		// An empty message has no fields, so the loop never runs and obj is still null when the
		// caller passed none. This line creates the instance so the method never returns null. For
		// example, zero input bytes give a fresh object on which nothing was assigned.
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::common.protocol.g2c.ntf_select_player_turn_order(), source);
		// When the caller supplied obj, the same reference comes back, now updated. Otherwise the
		// returned object is the one created during the read.
		return obj;
	}
	/// <summary>
	/// Serializes the outcome notice. It follows the same rules as the request, but its implicit id
	/// is 207 (g2c_ntf_select_player_turn_order_result).
	/// </summary>
	private static void Write(global::common.protocol.g2c.ntf_select_player_turn_order_result obj, ProtoBuf.ProtoWriter dest)
	{
		// This is the same exact-type check as in the other Write: a derived instance is refused
		// rather than written as this type.
		if (obj.GetType() != typeof(global::common.protocol.g2c.ntf_select_player_turn_order_result)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::common.protocol.g2c.ntf_select_player_turn_order_result), obj.GetType());
		global::common.protocol.message_id _msg_id = obj.msg_id;
		// The value that lets field 1 be skipped is different from the one in the other Write. A
		// notice whose msg_id was set to the request's id is therefore not silent here; field 1 is
		// written with that id.
		if (_msg_id != global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result)
		{
			// This is the same tag byte 8 as before, again written before the enum value is
			// validated by the switch.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			// The mapping is identical to the one in the other Write. A new message_id member
			// needs a case in each of these switches and in Read's, or it throws.
			switch ((int) _msg_id)
			{
				case (int)(global::common.protocol.message_id.none)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.none), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2g_req_authentication)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2g_req_authentication), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2g_req_join_stage)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2g_req_join_stage), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2g_req_enter_room)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2g_req_enter_room), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2g_rep_player_action)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2g_rep_player_action), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2g_req_auto_play)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2g_req_auto_play), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2g_req_emoticon)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2g_req_emoticon), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2g_req_exit_game)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2g_req_exit_game), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2g_req_ping)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2g_req_ping), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2g_req_cheat_open)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2g_req_cheat_open), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2g_req_cheat_addcmd)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2g_req_cheat_addcmd), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2g_req_cheat_close)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2g_req_cheat_close), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2g_req_reenter_stage)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2g_req_reenter_stage), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2g_req_validate_stage)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2g_req_validate_stage), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_start_authentication)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_start_authentication), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_rep_authentication)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_rep_authentication), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_rep_validate_stage)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_rep_validate_stage), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_join_stage)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_join_stage), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_rep_join_stage)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_rep_join_stage), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_start_game_reenter)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_start_game_reenter), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_rep_reenter_stage)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_rep_reenter_stage), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_rep_enter_room)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_rep_enter_room), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_enter_room)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_enter_room), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_cheat_list)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_cheat_list), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_loading_wait)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_loading_wait), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_ready_game)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_ready_game), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_show_all_player)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_show_all_player), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_select_player_turn_order)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_select_player_turn_order), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_start_game)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_start_game), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_user_bankruptcy)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_user_bankruptcy), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_req_player_action)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_req_player_action), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_rep_player_action_result)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_rep_player_action_result), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_player_action)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_player_action), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_player_action_result)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_player_action_result), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_auto_play)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_auto_play), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_emoticon)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_emoticon), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_exit_game)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_exit_game), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_game_operation)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_game_operation), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_game_reward)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_game_reward), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_verify_gamestatus)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_verify_gamestatus), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_system_message)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_system_message), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_system_message_cheat)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_system_message_cheat), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_ntf_system_message_error)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_ntf_system_message_error), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.g2c_rep_pong)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.g2c_rep_pong), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2m_req_authentication)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2m_req_authentication), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2m_req_join_match)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2m_req_join_match), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.c2m_req_cancel_match)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.c2m_req_cancel_match), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.m2c_ntf_start_authentication)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.m2c_ntf_start_authentication), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.m2c_rep_authentication)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.m2c_rep_authentication), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.m2c_rep_join_match)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.m2c_rep_join_match), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.m2c_rep_cancel_match)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.m2c_rep_cancel_match), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.m2c_ntf_cancel_match)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.m2c_ntf_cancel_match), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.m2c_ntf_succeed_match)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.m2c_ntf_succeed_match), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.local_internal_connected)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.local_internal_connected), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.local_internal_session_closed)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.local_internal_session_closed), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.local_internal_error_occurred)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.local_internal_error_occurred), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.client_internal_ntf_connect)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.client_internal_ntf_connect), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.client_internal_ntf_connected)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.client_internal_ntf_connected), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.client_internal_ntf_disconnected)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.client_internal_ntf_disconnected), dest);
					break;
				}
				case (int)(global::common.protocol.message_id.client_internal_ntf_error)  :
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)(global::common.protocol.message_id.client_internal_ntf_error), dest);
					break;
				}
				default:
				{
					// An unnamed id throws here, so result, user_order and extension data are not
					// written for this object.
					ProtoBuf.ProtoWriter.ThrowEnumException(dest, _msg_id);
					break;
				}
			}
		}
		// The result rule is the same as in the other Write: zero is omitted, and any other value
		// is sent as field 2 with tag byte 0x10.
		int _result = obj.result;
		// Header and value share one condition so that they are emitted as a pair.
		if (_result != 0) ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		if (_result != 0) ProtoBuf.ProtoWriter.WriteInt32(_result, dest);
		// User_order is a repeated field 3 and replaces the single user and card_no fields of the
		// other message. A null list and an empty list both write nothing, so a reader cannot tell
		// them apart.
		global::System.Collections.Generic.List<long> _user_order = obj.user_order;
		// The struct enumerator returned by List<long>.GetEnumerator is used directly, which
		// avoids boxing an IEnumerator. The list must not be changed while this loop runs, or
		// MoveNext throws InvalidOperationException.
		global::System.Collections.Generic.List<long>.Enumerator _user_orderEnum;
		// This null check guards the whole for statement, because the for loop is its body.
		// GetEnumerator is never called on a null list.
		if (_user_order != null)
		for (  _user_orderEnum = _user_order.GetEnumerator(); _user_orderEnum.MoveNext();  )
		{
			// The list's own order is the order on the wire, which is the only thing that carries
			// the sequence to a reader.
			long item = _user_orderEnum.Current;
			// Each element gets its own header, which is the unpacked repeated form. For example,
			// the list [5, 9] becomes 0x18 0x05 0x18 0x09.
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			// Zeros and duplicate ids are written like any other entry: each element produces one
			// field-3 occurrence with no filtering. Negative longs take ten bytes, as with any
			// plain varint.
			ProtoBuf.ProtoWriter.WriteInt64(item, dest);
		}
		// Unknown fields kept on obj go out after all the field-3 entries, so known fields always
		// come first in this writer's output.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
}
