public sealed partial class protocol_serializer : ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Serializes one ntf_game_reward into dest as protobuf fields, in ascending field-number order
  /// from 1 to 35, and then appends any extension data. Fields 1 and 2 are omitted when they hold
  /// their default value. The repeated fields 26 to 28 are omitted when null or empty. Fields 3 to
  /// 25 and 29 to 35 are always written, so a zero, false or otherwise unset value still produces a
  /// header and a value on the wire.
  /// </summary>
  private static void Write(common.protocol.g2c.ntf_game_reward obj, ProtoBuf.ProtoWriter dest)
  {
    // The check is an exact type comparison rather than an "is" test. An instance of a derived
    // type throws here instead of being written with only the base fields, which would silently
    // drop the subtype's data.
    if(obj.GetType() != typeof(common.protocol.g2c.ntf_game_reward)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.protocol.g2c.ntf_game_reward), obj.GetType());
    common.protocol.message_id msgId = obj.msg_id;
    // msg_id is the default-suppressed field. When it equals g2c_ntf_game_reward, this message's
    // own id, no bytes are written for field 1. For any other value, a header is written and then
    // the value's wire number. A reader must take g2c_ntf_game_reward for msg_id when field 1 is
    // absent, or round-tripping will change the id.
    switch(msgId)
    {
    case common.protocol.message_id.g2c_ntf_game_reward:
      break;
    default:
      // Field 1 uses varint encoding, so its tag is (1 << 3) | 0 = 8. The inner switch then writes
      // the number that this table assigns to the member.
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      // Each member maps to a fixed constant here, not to a cast of the enum. The wire value is
      // therefore set by this table, and it stays the same even if a member's numeric value in C#
      // changes. The numbers are not contiguous: for example, 6 is followed by 20, and 94 is
      // followed by 100.
      switch(msgId)
      {
      case common.protocol.message_id.none:
        // The none member is written explicitly as 0, because only g2c_ntf_game_reward is treated
        // as the default by the outer switch.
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
        // Pong maps to 260, which lies outside the 200 to 222 run used by the other g2c
        // notifications and replies.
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
        // The local_internal and client_internal members also have wire numbers (1001 to 1003, and
        // 10001 to 10009). A message_id holding one of them can be serialized like any other
        // member.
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
      // Any message_id value matching none of the listed members reaches this branch and throws.
      // An example is an integer cast to message_id. The field 1 header has already been written
      // by the time the exception is raised, so dest does not hold a complete message afterwards.
      default:
        ProtoBuf.ProtoWriter.ThrowEnumException(dest, msgId);
        break;
      }
      break;
    }
    // result is written only when it is nonzero. For example, result 0 emits nothing, while result
    // 5 emits the tag (2 << 3) = 16 followed by the varint 5. Every field after this one is
    // written unconditionally.
    int result = obj.result;
    if(result != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(result, dest);
    }
    long accountUid = obj.account_uid;
    // The tag for field 3 with a varint wire type is (3 << 3) | 0 = 24. The header must always
    // come before its value, because the value alone carries no field number.
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
    // Int64 values are varint-encoded. Small non-negative amounts take one byte, such as 100
    // becoming 0x64. Any negative long takes ten bytes, because varint encoding treats it as a
    // very large unsigned value.
    ProtoBuf.ProtoWriter.WriteInt64(accountUid, dest);
    int rewardCharacterExp = obj.reward_character_exp;
    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
    // A negative int written as a varint is sign-extended to 64 bits, so it also takes ten bytes
    // rather than five.
    ProtoBuf.ProtoWriter.WriteInt32(rewardCharacterExp, dest);
    int rewardCharacterAddExp = obj.reward_character_add_exp;
    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(rewardCharacterAddExp, dest);
    // The poly and gold amounts in fields 6 to 8 and 15 to 25 are longs and use WriteInt64. The
    // exp, dia, item and starcard values are ints and use WriteInt32. Changing a property's type
    // here without matching the reader would change how the value is decoded.
    long rewardPoly = obj.reward_poly;
    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(rewardPoly, dest);
    long rewardGold = obj.reward_gold;
    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(rewardGold, dest);
    long rewardAddGold = obj.reward_add_gold;
    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(rewardAddGold, dest);
    int rewardDia = obj.reward_dia;
    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(rewardDia, dest);
    int rewardItemId = obj.reward_item_id;
    ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(rewardItemId, dest);
    int rewardItemGrade = obj.reward_item_grade;
    ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(rewardItemGrade, dest);
    int rewardItemCount = obj.reward_item_count;
    ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(rewardItemCount, dest);
    int rewardStarcardDbId = obj.reward_starcard_db_id;
    ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(rewardStarcardDbId, dest);
    int rewardStarcardStackCount = obj.reward_starcard_stack_count;
    ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(rewardStarcardStackCount, dest);
    long tourProfitPoly = obj.tour_profit_poly;
    ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(tourProfitPoly, dest);
    long tourStartPoly = obj.tour_start_poly;
    ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(tourStartPoly, dest);
    long loanPoly = obj.loan_poly;
    ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(loanPoly, dest);
    long extraPolyLineMonopolyCount = obj.extra_poly_line_monopoly_count;
    ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(extraPolyLineMonopolyCount, dest);
    long extraPolyResortCount = obj.extra_poly_resort_count;
    ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(extraPolyResortCount, dest);
    long extraPolyGlobalTvOwner = obj.extra_poly_global_tv_owner;
    ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(extraPolyGlobalTvOwner, dest);
    long extraPolyAwardCount = obj.extra_poly_award_count;
    ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(extraPolyAwardCount, dest);
    long extraPolyGameBonus = obj.extra_poly_game_bonus;
    ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(extraPolyGameBonus, dest);
    long extraPolyMonopoly3 = obj.extra_poly_monopoly_3;
    ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(extraPolyMonopoly3, dest);
    long extraPolyMonopolyResort = obj.extra_poly_monopoly_resort;
    ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(extraPolyMonopolyResort, dest);
    long extraPolyDome6 = obj.extra_poly_dome_6;
    ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(extraPolyDome6, dest);
    // WinnerList is written as an unpacked repeated field: every element gets its own field 26
    // header. For example, the list [7, 9] becomes the tag for 26, then 7, then the tag for 26,
    // then 9. The tag (26 << 3) = 208 needs two varint bytes, 0xD0 0x01. A null list and an empty
    // list both produce no bytes, so a reader cannot tell them apart.
    System.Collections.Generic.List<long> winnerList = obj.WinnerList;
    if(winnerList != null)
    {
      // The List<T> struct enumerator yields elements in index order, so the wire order matches
      // the list order. If the list is modified while this loop runs, MoveNext throws
      // InvalidOperationException.
      System.Collections.Generic.List<long>.Enumerator winnerEnumerator = winnerList.GetEnumerator();
      while(winnerEnumerator.MoveNext())
      {
        long winner = winnerEnumerator.Current;
        ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(winner, dest);
      }
    }
    // MoneyList follows the same unpacked scheme under field 27. Its values are written
    // independently of WinnerList, so the two lists' lengths are not tied together on the wire.
    System.Collections.Generic.List<long> moneyList = obj.MoneyList;
    if(moneyList != null)
    {
      System.Collections.Generic.List<long>.Enumerator moneyEnumerator = moneyList.GetEnumerator();
      while(moneyEnumerator.MoveNext())
      {
        long money = moneyEnumerator.Current;
        ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(money, dest);
      }
    }
    // ConcertList holds ints and is written with WriteInt32 under field 28. Apart from that, it is
    // handled in the same way as the two long lists above.
    System.Collections.Generic.List<int> concertList = obj.ConcertList;
    if(concertList != null)
    {
      System.Collections.Generic.List<int>.Enumerator concertEnumerator = concertList.GetEnumerator();
      while(concertEnumerator.MoveNext())
      {
        int concert = concertEnumerator.Current;
        ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(concert, dest);
      }
    }
    // Fields 29 to 35 follow the repeated fields because the output keeps ascending field-number
    // order. As with fields 3 to 25, they are written even when zero.
    int endgametype = obj.endgametype;
    ProtoBuf.ProtoWriter.WriteFieldHeader(29, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(endgametype, dest);
    int trophy = obj.trophy;
    ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(trophy, dest);
    int challengeModePlayCount = obj.challenge_mode_play_count;
    ProtoBuf.ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(challengeModePlayCount, dest);
    int challengeModeLoseCount = obj.challenge_mode_lose_count;
    ProtoBuf.ProtoWriter.WriteFieldHeader(32, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(challengeModeLoseCount, dest);
    int challengeModeWinCount = obj.challenge_mode_win_count;
    ProtoBuf.ProtoWriter.WriteFieldHeader(33, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(challengeModeWinCount, dest);
    bool isChallengeMode = obj.is_challenge_mode;
    ProtoBuf.ProtoWriter.WriteFieldHeader(34, ProtoBuf.WireType.Variant, dest);
    // The boolean is written as a varint, 1 for true and 0 for false. A false value still produces
    // two bytes: the tag (34 << 3) = 272, encoded as 0x90 0x02, and then 0.
    ProtoBuf.ProtoWriter.WriteBoolean(isChallengeMode, dest);
    int newMailCount = obj.new_mail_count;
    ProtoBuf.ProtoWriter.WriteFieldHeader(35, ProtoBuf.WireType.Variant, dest);
    // Field 35 is the last known field. Any new field would need a number above 35 and should be
    // written after this line to keep the ascending order.
    ProtoBuf.ProtoWriter.WriteInt32(newMailCount, dest);
    // Extension data attached to obj is appended after all known fields. Fields that obj carries
    // beyond 1 to 35 are therefore written back out after field 35.
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }
}
