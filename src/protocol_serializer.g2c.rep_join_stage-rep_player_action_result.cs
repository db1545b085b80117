#pragma warning disable CS1591, CS0612, CS3021
public sealed partial class protocol_serializer : ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Fills obj if the caller passes one, or builds a new instance otherwise. Only fields present in
  /// the stream are assigned, so when merging into an existing object, absent fields keep their
  /// current values.
  /// </summary>
  private static common.protocol.g2c.rep_join_stage Read(common.protocol.g2c.rep_join_stage obj, ProtoBuf.ProtoReader source)
  {
    // Gives the discard arm of the switch expression below a message_id-typed expression.
    // ThrowEnumException reports the unknown value, and the return of default exists only so the
    // local function compiles.
    static common.protocol.message_id ThrowUnknownMessageId(ProtoBuf.ProtoReader reader, int value)
    {
      reader.ThrowEnumException(typeof (global::common.protocol.message_id), value);
      return default;
    }

    // ReadFieldHeader returns the next field number and returns zero at the end of the message,
    // which ends the loop. A repeated field number is simply assigned again: two field 2 values, 3
    // then 7, leave result at 7.
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0)
      switch (fieldNumber)
      {
        // Field 1 carries msg_id as a varint enum.
        case 1:
          // Every case repeats this lazy creation so that obj exists and is noted with the reader
          // before the first assignment, whichever field arrives first.
          if (obj == null)
          {
            global::common.protocol.g2c.rep_join_stage created = new global::common.protocol.g2c.rep_join_stage();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
          }
          // Reads the varint as a signed 32-bit int; for example the byte 0x68 gives 104, which
          // the table maps to g2c_rep_join_stage.
          int messageIdValue = source.ReadInt32();
          // The mapping is an explicit table rather than a cast, so any int not listed, such as 7
          // or 107, throws instead of producing an enum value with no named member.
          common.protocol.message_id msgId = messageIdValue switch
          {
            0 => global::common.protocol.message_id.none, // 0x0000_0000
            1 => global::common.protocol.message_id.c2g_req_authentication, // 0x0000_0001
            2 => global::common.protocol.message_id.c2g_req_join_stage, // 0x0000_0002
            3 => global::common.protocol.message_id.c2g_req_enter_room, // 0x0000_0003
            4 => global::common.protocol.message_id.c2g_rep_player_action, // 0x0000_0004
            5 => global::common.protocol.message_id.c2g_req_auto_play, // 0x0000_0005
            6 => global::common.protocol.message_id.c2g_req_emoticon, // 0x0000_0006
            20 => global::common.protocol.message_id.c2g_req_exit_game, // 0x0000_0014
            60 => global::common.protocol.message_id.c2g_req_ping, // 0x0000_003C
            90 => global::common.protocol.message_id.c2g_req_cheat_open, // 0x0000_005A
            91 => global::common.protocol.message_id.c2g_req_cheat_addcmd, // 0x0000_005B
            92 => global::common.protocol.message_id.c2g_req_cheat_close, // 0x0000_005C
            93 => global::common.protocol.message_id.c2g_req_reenter_stage, // 0x0000_005D
            94 => global::common.protocol.message_id.c2g_req_validate_stage, // 0x0000_005E
            100 => global::common.protocol.message_id.g2c_ntf_start_authentication, // 0x0000_0064
            101 => global::common.protocol.message_id.g2c_rep_authentication, // 0x0000_0065
            102 => global::common.protocol.message_id.g2c_rep_validate_stage, // 0x0000_0066
            103 => global::common.protocol.message_id.g2c_ntf_join_stage, // 0x0000_0067
            104 => global::common.protocol.message_id.g2c_rep_join_stage, // 0x0000_0068
            105 => global::common.protocol.message_id.g2c_ntf_start_game_reenter, // 0x0000_0069
            106 => global::common.protocol.message_id.g2c_rep_reenter_stage, // 0x0000_006A
            200 => global::common.protocol.message_id.g2c_rep_enter_room, // 0x0000_00C8
            201 => global::common.protocol.message_id.g2c_ntf_enter_room, // 0x0000_00C9
            202 => global::common.protocol.message_id.g2c_ntf_cheat_list, // 0x0000_00CA
            203 => global::common.protocol.message_id.g2c_ntf_loading_wait, // 0x0000_00CB
            204 => global::common.protocol.message_id.g2c_ntf_ready_game, // 0x0000_00CC
            205 => global::common.protocol.message_id.g2c_ntf_show_all_player, // 0x0000_00CD
            206 => global::common.protocol.message_id.g2c_ntf_select_player_turn_order, // 0x0000_00CE
            207 => global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result, // 0x0000_00CF
            208 => global::common.protocol.message_id.g2c_ntf_start_game, // 0x0000_00D0
            209 => global::common.protocol.message_id.g2c_ntf_user_bankruptcy, // 0x0000_00D1
            210 => global::common.protocol.message_id.g2c_req_player_action, // 0x0000_00D2
            211 => global::common.protocol.message_id.g2c_rep_player_action_result, // 0x0000_00D3
            212 => global::common.protocol.message_id.g2c_ntf_player_action, // 0x0000_00D4
            213 => global::common.protocol.message_id.g2c_ntf_player_action_result, // 0x0000_00D5
            214 => global::common.protocol.message_id.g2c_ntf_auto_play, // 0x0000_00D6
            215 => global::common.protocol.message_id.g2c_ntf_emoticon, // 0x0000_00D7
            216 => global::common.protocol.message_id.g2c_ntf_exit_game, // 0x0000_00D8
            217 => global::common.protocol.message_id.g2c_ntf_game_operation, // 0x0000_00D9
            218 => global::common.protocol.message_id.g2c_ntf_game_reward, // 0x0000_00DA
            219 => global::common.protocol.message_id.g2c_ntf_verify_gamestatus, // 0x0000_00DB
            220 => global::common.protocol.message_id.g2c_ntf_system_message, // 0x0000_00DC
            221 => global::common.protocol.message_id.g2c_ntf_system_message_cheat, // 0x0000_00DD
            222 => global::common.protocol.message_id.g2c_ntf_system_message_error, // 0x0000_00DE
            260 => global::common.protocol.message_id.g2c_rep_pong, // 0x0000_0104
            300 => global::common.protocol.message_id.c2m_req_authentication, // 0x0000_012C
            301 => global::common.protocol.message_id.c2m_req_join_match, // 0x0000_012D
            302 => global::common.protocol.message_id.c2m_req_cancel_match, // 0x0000_012E
            350 => global::common.protocol.message_id.m2c_ntf_start_authentication, // 0x0000_015E
            351 => global::common.protocol.message_id.m2c_rep_authentication, // 0x0000_015F
            352 => global::common.protocol.message_id.m2c_rep_join_match, // 0x0000_0160
            353 => global::common.protocol.message_id.m2c_rep_cancel_match, // 0x0000_0161
            354 => global::common.protocol.message_id.m2c_ntf_cancel_match, // 0x0000_0162
            355 => global::common.protocol.message_id.m2c_ntf_succeed_match, // 0x0000_0163
            1001 => global::common.protocol.message_id.local_internal_connected, // 0x0000_03E9
            1002 => global::common.protocol.message_id.local_internal_session_closed, // 0x0000_03EA
            1003 => global::common.protocol.message_id.local_internal_error_occurred, // 0x0000_03EB
            10001 => global::common.protocol.message_id.client_internal_ntf_connect, // 0x0000_2711
            10002 => global::common.protocol.message_id.client_internal_ntf_connected, // 0x0000_2712
            10003 => global::common.protocol.message_id.client_internal_ntf_disconnected, // 0x0000_2713
            10009 => global::common.protocol.message_id.client_internal_ntf_error, // 0x0000_2719
            _ => ThrowUnknownMessageId(source, messageIdValue),
          };
          obj.msg_id = msgId;
          continue;
        // Field 2 is result, stored as read with no range check; a negative value arrives as a
        // ten-byte varint and comes back as the same negative int.
        case 2:
          if (obj == null)
          {
            global::common.protocol.g2c.rep_join_stage created = new global::common.protocol.g2c.rep_join_stage();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
          }
          int result = source.ReadInt32();
          obj.result = result;
          continue;
        // Any field number other than 1 or 2 lands here, including a field 3 if a
        // rep_player_action_result payload is read as this type.
        default:
          if (obj == null)
          {
            global::common.protocol.g2c.rep_join_stage created = new global::common.protocol.g2c.rep_join_stage();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
          }
          // Reads the unrecognised field's payload and stores it on obj, which moves the reader
          // past the field before the next header is read, and lets a later write emit the field
          // again.
          source.AppendExtensionData(obj);
          continue;
      }
    // obj is non-null here if the caller passed one or if at least one field was read.
    if (obj != null)
      return obj;
    // A zero-length message with no incoming object still yields a fresh, noted instance, so the
    // method never returns null.
    global::common.protocol.g2c.rep_join_stage empty = new global::common.protocol.g2c.rep_join_stage();
    ProtoBuf.ProtoReader.NoteObject(empty, source);
    return empty;
  }

  /// <summary>
  /// Writes fields 1, 2 and 3 in ascending order, then any stored extension data; the matching Read
  /// accepts them in any order.
  /// </summary>
  private static void Write(common.protocol.g2c.rep_player_action_result obj, ProtoBuf.ProtoWriter dest)
  {
    // Only the exact type is accepted: an instance of a derived class is rejected through
    // ThrowUnexpectedSubtype before any byte reaches dest.
    if (obj.GetType() != (object) typeof (global::common.protocol.g2c.rep_player_action_result))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::common.protocol.g2c.rep_player_action_result), obj.GetType());
    // msg_id is written only when it differs from g2c_rep_player_action_result; for that value a
    // reader sees no field 1 and leaves msg_id as the target object already has it.
    common.protocol.message_id msgId = obj.msg_id;
    if (msgId != global::common.protocol.message_id.g2c_rep_player_action_result)
    {
      // Field 1 with wire type Variant encodes as the single header byte 0x08, that is (1 << 3) |
      // 0.
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      // Each case writes the same integer that the Read tables map back to the member. For example
      // g2c_rep_join_stage writes 104 as the byte 0x68, and g2c_rep_pong writes 260 as 0x84 0x02
      // because varints carry seven bits per byte.
      switch (msgId)
      {
        case global::common.protocol.message_id.none:
          ProtoBuf.ProtoWriter.WriteInt32(0, dest);
          break;
        case global::common.protocol.message_id.c2g_req_authentication:
          ProtoBuf.ProtoWriter.WriteInt32(1, dest);
          break;
        case global::common.protocol.message_id.c2g_req_join_stage:
          ProtoBuf.ProtoWriter.WriteInt32(2, dest);
          break;
        case global::common.protocol.message_id.c2g_req_enter_room:
          ProtoBuf.ProtoWriter.WriteInt32(3, dest);
          break;
        case global::common.protocol.message_id.c2g_rep_player_action:
          ProtoBuf.ProtoWriter.WriteInt32(4, dest);
          break;
        case global::common.protocol.message_id.c2g_req_auto_play:
          ProtoBuf.ProtoWriter.WriteInt32(5, dest);
          break;
        case global::common.protocol.message_id.c2g_req_emoticon:
          ProtoBuf.ProtoWriter.WriteInt32(6, dest);
          break;
        case global::common.protocol.message_id.c2g_req_exit_game:
          ProtoBuf.ProtoWriter.WriteInt32(20, dest);
          break;
        case global::common.protocol.message_id.c2g_req_ping:
          ProtoBuf.ProtoWriter.WriteInt32(60, dest);
          break;
        case global::common.protocol.message_id.c2g_req_cheat_open:
          ProtoBuf.ProtoWriter.WriteInt32(90, dest);
          break;
        case global::common.protocol.message_id.c2g_req_cheat_addcmd:
          ProtoBuf.ProtoWriter.WriteInt32(91, dest);
          break;
        case global::common.protocol.message_id.c2g_req_cheat_close:
          ProtoBuf.ProtoWriter.WriteInt32(92, dest);
          break;
        case global::common.protocol.message_id.c2g_req_reenter_stage:
          ProtoBuf.ProtoWriter.WriteInt32(93, dest);
          break;
        case global::common.protocol.message_id.c2g_req_validate_stage:
          ProtoBuf.ProtoWriter.WriteInt32(94, dest);
          break;
        case global::common.protocol.message_id.g2c_ntf_start_authentication:
          ProtoBuf.ProtoWriter.WriteInt32(100, dest);
          break;
        case global::common.protocol.message_id.g2c_rep_authentication:
          ProtoBuf.ProtoWriter.WriteInt32(101, dest);
          break;
        case global::common.protocol.message_id.g2c_rep_validate_stage:
          ProtoBuf.ProtoWriter.WriteInt32(102, dest);
          break;
        case global::common.protocol.message_id.g2c_ntf_join_stage:
          ProtoBuf.ProtoWriter.WriteInt32(103, dest);
          break;
        case global::common.protocol.message_id.g2c_rep_join_stage:
          ProtoBuf.ProtoWriter.WriteInt32(104, dest);
          break;
        case global::common.protocol.message_id.g2c_ntf_start_game_reenter:
          ProtoBuf.ProtoWriter.WriteInt32(105, dest);
          break;
        case global::common.protocol.message_id.g2c_rep_reenter_stage:
          ProtoBuf.ProtoWriter.WriteInt32(106, dest);
          break;
        case global::common.protocol.message_id.g2c_rep_enter_room:
          ProtoBuf.ProtoWriter.WriteInt32(200, dest);
          break;
        case global::common.protocol.message_id.g2c_ntf_enter_room:
          ProtoBuf.ProtoWriter.WriteInt32(201, dest);
          break;
        case global::common.protocol.message_id.g2c_ntf_cheat_list:
          ProtoBuf.ProtoWriter.WriteInt32(202, dest);
          break;
        case global::common.protocol.message_id.g2c_ntf_loading_wait:
          ProtoBuf.ProtoWriter.WriteInt32(203, dest);
          break;
        case global::common.protocol.message_id.g2c_ntf_ready_game:
          ProtoBuf.ProtoWriter.WriteInt32(204, dest);
          break;
        case global::common.protocol.message_id.g2c_ntf_show_all_player:
          ProtoBuf.ProtoWriter.WriteInt32(205, dest);
          break;
        case global::common.protocol.message_id.g2c_ntf_select_player_turn_order:
          ProtoBuf.ProtoWriter.WriteInt32(206, dest);
          break;
        case global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result:
          ProtoBuf.ProtoWriter.WriteInt32(207, dest);
          break;
        case global::common.protocol.message_id.g2c_ntf_start_game:
          ProtoBuf.ProtoWriter.WriteInt32(208, dest);
          break;
        case global::common.protocol.message_id.g2c_ntf_user_bankruptcy:
          ProtoBuf.ProtoWriter.WriteInt32(209, dest);
          break;
        case global::common.protocol.message_id.g2c_req_player_action:
          ProtoBuf.ProtoWriter.WriteInt32(210, dest);
          break;
        case global::common.protocol.message_id.g2c_rep_player_action_result:
          ProtoBuf.ProtoWriter.WriteInt32(211, dest);
          break;
        case global::common.protocol.message_id.g2c_ntf_player_action:
          ProtoBuf.ProtoWriter.WriteInt32(212, dest);
          break;
        case global::common.protocol.message_id.g2c_ntf_player_action_result:
          ProtoBuf.ProtoWriter.WriteInt32(213, dest);
          break;
        case global::common.protocol.message_id.g2c_ntf_auto_play:
          ProtoBuf.ProtoWriter.WriteInt32(214, dest);
          break;
        case global::common.protocol.message_id.g2c_ntf_emoticon:
          ProtoBuf.ProtoWriter.WriteInt32(215, dest);
          break;
        case global::common.protocol.message_id.g2c_ntf_exit_game:
          ProtoBuf.ProtoWriter.WriteInt32(216, dest);
          break;
        case global::common.protocol.message_id.g2c_ntf_game_operation:
          ProtoBuf.ProtoWriter.WriteInt32(217, dest);
          break;
        case global::common.protocol.message_id.g2c_ntf_game_reward:
          ProtoBuf.ProtoWriter.WriteInt32(218, dest);
          break;
        case global::common.protocol.message_id.g2c_ntf_verify_gamestatus:
          ProtoBuf.ProtoWriter.WriteInt32(219, dest);
          break;
        case global::common.protocol.message_id.g2c_ntf_system_message:
          ProtoBuf.ProtoWriter.WriteInt32(220, dest);
          break;
        case global::common.protocol.message_id.g2c_ntf_system_message_cheat:
          ProtoBuf.ProtoWriter.WriteInt32(221, dest);
          break;
        case global::common.protocol.message_id.g2c_ntf_system_message_error:
          ProtoBuf.ProtoWriter.WriteInt32(222, dest);
          break;
        case global::common.protocol.message_id.g2c_rep_pong:
          ProtoBuf.ProtoWriter.WriteInt32(260, dest);
          break;
        case global::common.protocol.message_id.c2m_req_authentication:
          ProtoBuf.ProtoWriter.WriteInt32(300, dest);
          break;
        case global::common.protocol.message_id.c2m_req_join_match:
          ProtoBuf.ProtoWriter.WriteInt32(301, dest);
          break;
        case global::common.protocol.message_id.c2m_req_cancel_match:
          ProtoBuf.ProtoWriter.WriteInt32(302, dest);
          break;
        case global::common.protocol.message_id.m2c_ntf_start_authentication:
          ProtoBuf.ProtoWriter.WriteInt32(350, dest);
          break;
        case global::common.protocol.message_id.m2c_rep_authentication:
          ProtoBuf.ProtoWriter.WriteInt32(351, dest);
          break;
        case global::common.protocol.message_id.m2c_rep_join_match:
          ProtoBuf.ProtoWriter.WriteInt32(352, dest);
          break;
        case global::common.protocol.message_id.m2c_rep_cancel_match:
          ProtoBuf.ProtoWriter.WriteInt32(353, dest);
          break;
        case global::common.protocol.message_id.m2c_ntf_cancel_match:
          ProtoBuf.ProtoWriter.WriteInt32(354, dest);
          break;
        case global::common.protocol.message_id.m2c_ntf_succeed_match:
          ProtoBuf.ProtoWriter.WriteInt32(355, dest);
          break;
        case global::common.protocol.message_id.local_internal_connected:
          ProtoBuf.ProtoWriter.WriteInt32(1001, dest);
          break;
        case global::common.protocol.message_id.local_internal_session_closed:
          ProtoBuf.ProtoWriter.WriteInt32(1002, dest);
          break;
        case global::common.protocol.message_id.local_internal_error_occurred:
          ProtoBuf.ProtoWriter.WriteInt32(1003, dest);
          break;
        case global::common.protocol.message_id.client_internal_ntf_connect:
          ProtoBuf.ProtoWriter.WriteInt32(10001, dest);
          break;
        case global::common.protocol.message_id.client_internal_ntf_connected:
          ProtoBuf.ProtoWriter.WriteInt32(10002, dest);
          break;
        case global::common.protocol.message_id.client_internal_ntf_disconnected:
          ProtoBuf.ProtoWriter.WriteInt32(10003, dest);
          break;
        case global::common.protocol.message_id.client_internal_ntf_error:
          ProtoBuf.ProtoWriter.WriteInt32(10009, dest);
          break;
        // Reached for a message_id value that is not one of the listed members, such as a cast
        // from 7. The field-1 header is already in dest when ThrowEnumException is called.
        default:
          ProtoBuf.ProtoWriter.ThrowEnumException(dest, msgId);
          break;
      }
    }
    // result is skipped when zero; otherwise result 5 writes 0x10 0x05. When result is skipped, a
    // reader sees no field 2 and leaves the target's result untouched.
    int result = obj.result;
    if (result != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(result, dest);
    }
    // action_id is always written, even when zero. An object with the skipped msg_id, result 0 and
    // action_id 42 encodes to just 0x18 0x2A, and action_id 0 still costs 0x18 0x00.
    int actionId = obj.action_id;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(actionId, dest);
    // Emits the fields that Read kept as extension data, after the known fields, so fields this
    // serializer does not model are written back out.
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }

  /// <summary>
  /// Same pattern as the rep_join_stage reader, with a third known field for action_id. It merges
  /// into obj when one is passed and builds an instance otherwise.
  /// </summary>
  private static common.protocol.g2c.rep_player_action_result Read(
    common.protocol.g2c.rep_player_action_result obj,
    ProtoBuf.ProtoReader source)
  {
    // Supplies a message_id-typed throwing arm for the switch expression; the return of default is
    // there only because the compiler cannot see that ThrowEnumException does not return.
    static common.protocol.message_id ThrowUnknownMessageId(ProtoBuf.ProtoReader reader, int value)
    {
      reader.ThrowEnumException(typeof (global::common.protocol.message_id), value);
      return default;
    }

    int fieldNumber;
    // Stops when ReadFieldHeader returns zero at the end of the message; fields may arrive in any
    // order, and a repeated field overwrites the earlier value.
    while ((fieldNumber = source.ReadFieldHeader()) > 0)
      switch (fieldNumber)
      {
        // Field 1, msg_id, uses the same integer table as Write and as the rep_join_stage reader;
        // all three must change together when message_id gains a member.
        case 1:
          // Creates and notes the instance before the first assignment, as every case below does.
          if (obj == null)
          {
            global::common.protocol.g2c.rep_player_action_result created = new global::common.protocol.g2c.rep_player_action_result();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
          }
          // A varint such as 0xD3 0x01 decodes to 0x53 + (1 << 7) = 211, which maps to
          // g2c_rep_player_action_result.
          int messageIdValue = source.ReadInt32();
          // Unlisted integers go to ThrowUnknownMessageId, so a value outside the table ends the
          // read with an exception rather than storing an undefined enum value.
          common.protocol.message_id msgId = messageIdValue switch
          {
            0 => global::common.protocol.message_id.none, // 0x0000_0000
            1 => global::common.protocol.message_id.c2g_req_authentication, // 0x0000_0001
            2 => global::common.protocol.message_id.c2g_req_join_stage, // 0x0000_0002
            3 => global::common.protocol.message_id.c2g_req_enter_room, // 0x0000_0003
            4 => global::common.protocol.message_id.c2g_rep_player_action, // 0x0000_0004
            5 => global::common.protocol.message_id.c2g_req_auto_play, // 0x0000_0005
            6 => global::common.protocol.message_id.c2g_req_emoticon, // 0x0000_0006
            20 => global::common.protocol.message_id.c2g_req_exit_game, // 0x0000_0014
            60 => global::common.protocol.message_id.c2g_req_ping, // 0x0000_003C
            90 => global::common.protocol.message_id.c2g_req_cheat_open, // 0x0000_005A
            91 => global::common.protocol.message_id.c2g_req_cheat_addcmd, // 0x0000_005B
            92 => global::common.protocol.message_id.c2g_req_cheat_close, // 0x0000_005C
            93 => global::common.protocol.message_id.c2g_req_reenter_stage, // 0x0000_005D
            94 => global::common.protocol.message_id.c2g_req_validate_stage, // 0x0000_005E
            100 => global::common.protocol.message_id.g2c_ntf_start_authentication, // 0x0000_0064
            101 => global::common.protocol.message_id.g2c_rep_authentication, // 0x0000_0065
            102 => global::common.protocol.message_id.g2c_rep_validate_stage, // 0x0000_0066
            103 => global::common.protocol.message_id.g2c_ntf_join_stage, // 0x0000_0067
            104 => global::common.protocol.message_id.g2c_rep_join_stage, // 0x0000_0068
            105 => global::common.protocol.message_id.g2c_ntf_start_game_reenter, // 0x0000_0069
            106 => global::common.protocol.message_id.g2c_rep_reenter_stage, // 0x0000_006A
            200 => global::common.protocol.message_id.g2c_rep_enter_room, // 0x0000_00C8
            201 => global::common.protocol.message_id.g2c_ntf_enter_room, // 0x0000_00C9
            202 => global::common.protocol.message_id.g2c_ntf_cheat_list, // 0x0000_00CA
            203 => global::common.protocol.message_id.g2c_ntf_loading_wait, // 0x0000_00CB
            204 => global::common.protocol.message_id.g2c_ntf_ready_game, // 0x0000_00CC
            205 => global::common.protocol.message_id.g2c_ntf_show_all_player, // 0x0000_00CD
            206 => global::common.protocol.message_id.g2c_ntf_select_player_turn_order, // 0x0000_00CE
            207 => global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result, // 0x0000_00CF
            208 => global::common.protocol.message_id.g2c_ntf_start_game, // 0x0000_00D0
            209 => global::common.protocol.message_id.g2c_ntf_user_bankruptcy, // 0x0000_00D1
            210 => global::common.protocol.message_id.g2c_req_player_action, // 0x0000_00D2
            211 => global::common.protocol.message_id.g2c_rep_player_action_result, // 0x0000_00D3
            212 => global::common.protocol.message_id.g2c_ntf_player_action, // 0x0000_00D4
            213 => global::common.protocol.message_id.g2c_ntf_player_action_result, // 0x0000_00D5
            214 => global::common.protocol.message_id.g2c_ntf_auto_play, // 0x0000_00D6
            215 => global::common.protocol.message_id.g2c_ntf_emoticon, // 0x0000_00D7
            216 => global::common.protocol.message_id.g2c_ntf_exit_game, // 0x0000_00D8
            217 => global::common.protocol.message_id.g2c_ntf_game_operation, // 0x0000_00D9
            218 => global::common.protocol.message_id.g2c_ntf_game_reward, // 0x0000_00DA
            219 => global::common.protocol.message_id.g2c_ntf_verify_gamestatus, // 0x0000_00DB
            220 => global::common.protocol.message_id.g2c_ntf_system_message, // 0x0000_00DC
            221 => global::common.protocol.message_id.g2c_ntf_system_message_cheat, // 0x0000_00DD
            222 => global::common.protocol.message_id.g2c_ntf_system_message_error, // 0x0000_00DE
            260 => global::common.protocol.message_id.g2c_rep_pong, // 0x0000_0104
            300 => global::common.protocol.message_id.c2m_req_authentication, // 0x0000_012C
            301 => global::common.protocol.message_id.c2m_req_join_match, // 0x0000_012D
            302 => global::common.protocol.message_id.c2m_req_cancel_match, // 0x0000_012E
            350 => global::common.protocol.message_id.m2c_ntf_start_authentication, // 0x0000_015E
            351 => global::common.protocol.message_id.m2c_rep_authentication, // 0x0000_015F
            352 => global::common.protocol.message_id.m2c_rep_join_match, // 0x0000_0160
            353 => global::common.protocol.message_id.m2c_rep_cancel_match, // 0x0000_0161
            354 => global::common.protocol.message_id.m2c_ntf_cancel_match, // 0x0000_0162
            355 => global::common.protocol.message_id.m2c_ntf_succeed_match, // 0x0000_0163
            1001 => global::common.protocol.message_id.local_internal_connected, // 0x0000_03E9
            1002 => global::common.protocol.message_id.local_internal_session_closed, // 0x0000_03EA
            1003 => global::common.protocol.message_id.local_internal_error_occurred, // 0x0000_03EB
            10001 => global::common.protocol.message_id.client_internal_ntf_connect, // 0x0000_2711
            10002 => global::common.protocol.message_id.client_internal_ntf_connected, // 0x0000_2712
            10003 => global::common.protocol.message_id.client_internal_ntf_disconnected, // 0x0000_2713
            10009 => global::common.protocol.message_id.client_internal_ntf_error, // 0x0000_2719
            _ => ThrowUnknownMessageId(source, messageIdValue),
          };
          obj.msg_id = msgId;
          continue;
        // Field 2, result, is copied as a plain int32 with no validation.
        case 2:
          if (obj == null)
          {
            global::common.protocol.g2c.rep_player_action_result created = new global::common.protocol.g2c.rep_player_action_result();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
          }
          int result = source.ReadInt32();
          obj.result = result;
          continue;
        // Field 3, action_id, is also read as a plain int32; Write always emits it, so a payload
        // from Write always contains this field.
        case 3:
          if (obj == null)
          {
            global::common.protocol.g2c.rep_player_action_result created = new global::common.protocol.g2c.rep_player_action_result();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
          }
          int actionId = source.ReadInt32();
          obj.action_id = actionId;
          continue;
        // Unknown field numbers are kept on obj rather than skipped, so a later Write reproduces
        // them after the known fields.
        default:
          if (obj == null)
          {
            global::common.protocol.g2c.rep_player_action_result created = new global::common.protocol.g2c.rep_player_action_result();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
          }
          // Consumes the field's payload so the next ReadFieldHeader starts at a fresh header.
          source.AppendExtensionData(obj);
          continue;
      }
    // Returns the caller's object, or the one created on the first field.
    if (obj != null)
      return obj;
    // An empty payload with null obj still produces a new, noted instance with no fields assigned.
    global::common.protocol.g2c.rep_player_action_result empty = new global::common.protocol.g2c.rep_player_action_result();
    ProtoBuf.ProtoReader.NoteObject(empty, source);
    return empty;
  }
}
#pragma warning restore CS1591, CS0612, CS3021
