public sealed partial class protocol_serializer : ProtoBuf.Meta.TypeModel
{
  private static void Write(common.protocol.g2c.ntf_game_reward obj, ProtoBuf.ProtoWriter dest)
  {
    // Only the exact ntf_game_reward type is accepted; a subclass instance throws here instead of
    // being written with this message's field layout and silently losing the subclass fields.
    if(obj.GetType() != typeof(common.protocol.g2c.ntf_game_reward)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.protocol.g2c.ntf_game_reward), obj.GetType());
    common.protocol.message_id val001 = obj.msg_id;
    switch(val001)
    {
    // Value 218 is treated as this field's default and is skipped entirely, so a reader that sees
    // no field 1 must assume 218. Changing the default on one side without the other makes every
    // reward notice decode with the wrong kind.
    case common.protocol.message_id.g2c_ntf_game_reward:
      break;
    default:
      // The header is written before the value is checked, so an undefined enum value throws after
      // the tag is already in the stream; the caller must discard the partial output on that
      // exception.
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      switch(val001)
      {
      // Every case writes its own numeric value unchanged, so the wire number equals the enum
      // number. A new message_id member must also be added here, or sending it throws in the
      // default branch below.
      case common.protocol.message_id.none:
        ProtoBuf.ProtoWriter.WriteInt32(0, dest);
        break;
      case common.protocol.message_id.c2g_req_authentication:
        ProtoBuf.ProtoWriter.WriteInt32(1, dest);
        break;
      case common.protocol.message_id.c2g_req_join_stage:
        ProtoBuf.ProtoWriter.WriteInt32(2, dest);
        break;
      case common.protocol.message_id.c2g_req_enter_room:
        ProtoBuf.ProtoWriter.WriteInt32(3, dest);
        break;
      case common.protocol.message_id.c2g_rep_player_action:
        ProtoBuf.ProtoWriter.WriteInt32(4, dest);
        break;
      case common.protocol.message_id.c2g_req_auto_play:
        ProtoBuf.ProtoWriter.WriteInt32(5, dest);
        break;
      case common.protocol.message_id.c2g_req_emoticon:
        ProtoBuf.ProtoWriter.WriteInt32(6, dest);
        break;
      case common.protocol.message_id.c2g_req_exit_game:
        ProtoBuf.ProtoWriter.WriteInt32(20, dest);
        break;
      case common.protocol.message_id.c2g_req_ping:
        ProtoBuf.ProtoWriter.WriteInt32(60, dest);
        break;
      case common.protocol.message_id.c2g_req_cheat_open:
        ProtoBuf.ProtoWriter.WriteInt32(90, dest);
        break;
      case common.protocol.message_id.c2g_req_cheat_addcmd:
        ProtoBuf.ProtoWriter.WriteInt32(91, dest);
        break;
      case common.protocol.message_id.c2g_req_cheat_close:
        ProtoBuf.ProtoWriter.WriteInt32(92, dest);
        break;
      case common.protocol.message_id.c2g_req_reenter_stage:
        ProtoBuf.ProtoWriter.WriteInt32(93, dest);
        break;
      case common.protocol.message_id.c2g_req_validate_stage:
        ProtoBuf.ProtoWriter.WriteInt32(94, dest);
        break;
      case common.protocol.message_id.g2c_ntf_start_authentication:
        ProtoBuf.ProtoWriter.WriteInt32(100, dest);
        break;
      case common.protocol.message_id.g2c_rep_authentication:
        ProtoBuf.ProtoWriter.WriteInt32(101, dest);
        break;
      case common.protocol.message_id.g2c_rep_validate_stage:
        ProtoBuf.ProtoWriter.WriteInt32(102, dest);
        break;
      case common.protocol.message_id.g2c_ntf_join_stage:
        ProtoBuf.ProtoWriter.WriteInt32(103, dest);
        break;
      case common.protocol.message_id.g2c_rep_join_stage:
        ProtoBuf.ProtoWriter.WriteInt32(104, dest);
        break;
      case common.protocol.message_id.g2c_ntf_start_game_reenter:
        ProtoBuf.ProtoWriter.WriteInt32(105, dest);
        break;
      case common.protocol.message_id.g2c_rep_reenter_stage:
        ProtoBuf.ProtoWriter.WriteInt32(106, dest);
        break;
      case common.protocol.message_id.g2c_rep_enter_room:
        ProtoBuf.ProtoWriter.WriteInt32(200, dest);
        break;
      case common.protocol.message_id.g2c_ntf_enter_room:
        ProtoBuf.ProtoWriter.WriteInt32(201, dest);
        break;
      case common.protocol.message_id.g2c_ntf_cheat_list:
        ProtoBuf.ProtoWriter.WriteInt32(202, dest);
        break;
      case common.protocol.message_id.g2c_ntf_loading_wait:
        ProtoBuf.ProtoWriter.WriteInt32(203, dest);
        break;
      case common.protocol.message_id.g2c_ntf_ready_game:
        ProtoBuf.ProtoWriter.WriteInt32(204, dest);
        break;
      case common.protocol.message_id.g2c_ntf_show_all_player:
        ProtoBuf.ProtoWriter.WriteInt32(205, dest);
        break;
      case common.protocol.message_id.g2c_ntf_select_player_turn_order:
        ProtoBuf.ProtoWriter.WriteInt32(206, dest);
        break;
      case common.protocol.message_id.g2c_ntf_select_player_turn_order_result:
        ProtoBuf.ProtoWriter.WriteInt32(207, dest);
        break;
      case common.protocol.message_id.g2c_ntf_start_game:
        ProtoBuf.ProtoWriter.WriteInt32(208, dest);
        break;
      case common.protocol.message_id.g2c_ntf_user_bankruptcy:
        ProtoBuf.ProtoWriter.WriteInt32(209, dest);
        break;
      case common.protocol.message_id.g2c_req_player_action:
        ProtoBuf.ProtoWriter.WriteInt32(210, dest);
        break;
      case common.protocol.message_id.g2c_rep_player_action_result:
        ProtoBuf.ProtoWriter.WriteInt32(211, dest);
        break;
      case common.protocol.message_id.g2c_ntf_player_action:
        ProtoBuf.ProtoWriter.WriteInt32(212, dest);
        break;
      case common.protocol.message_id.g2c_ntf_player_action_result:
        ProtoBuf.ProtoWriter.WriteInt32(213, dest);
        break;
      case common.protocol.message_id.g2c_ntf_auto_play:
        ProtoBuf.ProtoWriter.WriteInt32(214, dest);
        break;
      case common.protocol.message_id.g2c_ntf_emoticon:
        ProtoBuf.ProtoWriter.WriteInt32(215, dest);
        break;
      case common.protocol.message_id.g2c_ntf_exit_game:
        ProtoBuf.ProtoWriter.WriteInt32(216, dest);
        break;
      case common.protocol.message_id.g2c_ntf_game_operation:
        ProtoBuf.ProtoWriter.WriteInt32(217, dest);
        break;
      // This case is unreachable because the outer switch already skipped 218; it is kept only
      // because the inner list mirrors every defined member.
      case common.protocol.message_id.g2c_ntf_game_reward:
        ProtoBuf.ProtoWriter.WriteInt32(218, dest);
        break;
      case common.protocol.message_id.g2c_ntf_verify_gamestatus:
        ProtoBuf.ProtoWriter.WriteInt32(219, dest);
        break;
      case common.protocol.message_id.g2c_ntf_system_message:
        ProtoBuf.ProtoWriter.WriteInt32(220, dest);
        break;
      case common.protocol.message_id.g2c_ntf_system_message_cheat:
        ProtoBuf.ProtoWriter.WriteInt32(221, dest);
        break;
      case common.protocol.message_id.g2c_ntf_system_message_error:
        ProtoBuf.ProtoWriter.WriteInt32(222, dest);
        break;
      case common.protocol.message_id.g2c_rep_pong:
        ProtoBuf.ProtoWriter.WriteInt32(260, dest);
        break;
      case common.protocol.message_id.c2m_req_authentication:
        ProtoBuf.ProtoWriter.WriteInt32(300, dest);
        break;
      case common.protocol.message_id.c2m_req_join_match:
        ProtoBuf.ProtoWriter.WriteInt32(301, dest);
        break;
      case common.protocol.message_id.c2m_req_cancel_match:
        ProtoBuf.ProtoWriter.WriteInt32(302, dest);
        break;
      case common.protocol.message_id.m2c_ntf_start_authentication:
        ProtoBuf.ProtoWriter.WriteInt32(350, dest);
        break;
      case common.protocol.message_id.m2c_rep_authentication:
        ProtoBuf.ProtoWriter.WriteInt32(351, dest);
        break;
      case common.protocol.message_id.m2c_rep_join_match:
        ProtoBuf.ProtoWriter.WriteInt32(352, dest);
        break;
      case common.protocol.message_id.m2c_rep_cancel_match:
        ProtoBuf.ProtoWriter.WriteInt32(353, dest);
        break;
      case common.protocol.message_id.m2c_ntf_cancel_match:
        ProtoBuf.ProtoWriter.WriteInt32(354, dest);
        break;
      case common.protocol.message_id.m2c_ntf_succeed_match:
        ProtoBuf.ProtoWriter.WriteInt32(355, dest);
        break;
      case common.protocol.message_id.local_internal_connected:
        ProtoBuf.ProtoWriter.WriteInt32(1001, dest);
        break;
      case common.protocol.message_id.local_internal_session_closed:
        ProtoBuf.ProtoWriter.WriteInt32(1002, dest);
        break;
      case common.protocol.message_id.local_internal_error_occurred:
        ProtoBuf.ProtoWriter.WriteInt32(1003, dest);
        break;
      case common.protocol.message_id.client_internal_ntf_connect:
        ProtoBuf.ProtoWriter.WriteInt32(10001, dest);
        break;
      case common.protocol.message_id.client_internal_ntf_connected:
        ProtoBuf.ProtoWriter.WriteInt32(10002, dest);
        break;
      case common.protocol.message_id.client_internal_ntf_disconnected:
        ProtoBuf.ProtoWriter.WriteInt32(10003, dest);
        break;
      case common.protocol.message_id.client_internal_ntf_error:
        ProtoBuf.ProtoWriter.WriteInt32(10009, dest);
        break;
      // Values outside the listed members are rejected rather than written as raw integers.
      default:
        ProtoBuf.ProtoWriter.ThrowEnumException(dest, val001);
        break;
      }
      break;
    }
    // Result is the only scalar written conditionally: zero is omitted, so a reader must treat an
    // absent field 2 as zero.
    int val002 = obj.result;
    if(val002 != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val002, dest);
    }
    // From here on every scalar is written even when it is zero, so each field always appears once
    // on the wire. Field numbers 3 to 35 must stay in step with the reader's contract; renumbering
    // breaks old clients.
    long val003 = obj.account_uid;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
    // Int64 varints of negative values take ten bytes, so signed amounts here cost full width
    // rather than being zigzag encoded.
    ProtoBuf.ProtoWriter.WriteInt64(val003, dest);
    int val004 = obj.reward_character_exp;
    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(val004, dest);
    int val005 = obj.reward_character_add_exp;
    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(val005, dest);
    long val006 = obj.reward_poly;
    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(val006, dest);
    long val007 = obj.reward_gold;
    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(val007, dest);
    long val008 = obj.reward_add_gold;
    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(val008, dest);
    int val009 = obj.reward_dia;
    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(val009, dest);
    int val010 = obj.reward_item_id;
    ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(val010, dest);
    int val011 = obj.reward_item_grade;
    ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(val011, dest);
    int val012 = obj.reward_item_count;
    ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(val012, dest);
    int val013 = obj.reward_starcard_db_id;
    ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(val013, dest);
    int val014 = obj.reward_starcard_stack_count;
    ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(val014, dest);
    long val015 = obj.tour_profit_poly;
    ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(val015, dest);
    long val016 = obj.tour_start_poly;
    ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(val016, dest);
    long val017 = obj.loan_poly;
    ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(val017, dest);
    long val018 = obj.extra_poly_line_monopoly_count;
    ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(val018, dest);
    long val019 = obj.extra_poly_resort_count;
    ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(val019, dest);
    long val020 = obj.extra_poly_global_tv_owner;
    ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(val020, dest);
    long val021 = obj.extra_poly_award_count;
    ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(val021, dest);
    long val022 = obj.extra_poly_game_bonus;
    ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(val022, dest);
    long val023 = obj.extra_poly_monopoly_3;
    ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(val023, dest);
    long val024 = obj.extra_poly_monopoly_resort;
    ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(val024, dest);
    long val025 = obj.extra_poly_dome_6;
    ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(val025, dest);
    // Repeated fields are written unpacked, one header per element; for example a winner list of
    // three ids produces three field 26 entries in list order. A null list and an empty list both
    // produce nothing, so the reader cannot tell them apart.
    System.Collections.Generic.List<long> val026 = obj.WinnerList;
    if(val026 != null)
    {
      // The List enumerator throws if the list is modified while this loop runs, so the lists must
      // not be changed concurrently during serialization.
      System.Collections.Generic.List<long>.Enumerator en000 = val026.GetEnumerator();
      while(en000.MoveNext())
      {
        long val027 = en000.Current;
        ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(val027, dest);
      }
    }
    // Field 27 follows the same unpacked rule; any pairing by index with the winner list rests
    // solely on both lists keeping matching order, since nothing here checks their lengths.
    System.Collections.Generic.List<long> val028 = obj.MoneyList;
    if(val028 != null)
    {
      System.Collections.Generic.List<long>.Enumerator en001 = val028.GetEnumerator();
      while(en001.MoveNext())
      {
        long val029 = en001.Current;
        ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(val029, dest);
      }
    }
    // Concert entries are 32-bit and written as field 28 in list order, one header each.
    System.Collections.Generic.List<int> val030 = obj.ConcertList;
    if(val030 != null)
    {
      System.Collections.Generic.List<int>.Enumerator en002 = val030.GetEnumerator();
      while(en002.MoveNext())
      {
        int val031 = en002.Current;
        ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val031, dest);
      }
    }
    int val032 = obj.endgametype;
    ProtoBuf.ProtoWriter.WriteFieldHeader(29, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(val032, dest);
    int val033 = obj.trophy;
    ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(val033, dest);
    int val034 = obj.challenge_mode_play_count;
    ProtoBuf.ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(val034, dest);
    int val035 = obj.challenge_mode_lose_count;
    ProtoBuf.ProtoWriter.WriteFieldHeader(32, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(val035, dest);
    int val036 = obj.challenge_mode_win_count;
    ProtoBuf.ProtoWriter.WriteFieldHeader(33, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(val036, dest);
    // The flag is always written, with false encoded as a varint zero, so field 34 is present even
    // for non-challenge games.
    bool val037 = obj.is_challenge_mode;
    ProtoBuf.ProtoWriter.WriteFieldHeader(34, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteBoolean(val037, dest);
    int val038 = obj.new_mail_count;
    ProtoBuf.ProtoWriter.WriteFieldHeader(35, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(val038, dest);
    // Unknown fields kept from an earlier read are appended after all known fields, so a relayed
    // message keeps data this type does not model. This must stay last so known fields keep their
    // order ahead of it.
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }
}
