public sealed partial class protocol_serializer : ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Writes the message as up to three varint fields followed by any retained unknown fields. Field
  /// 1 (msg_id) is left out when it equals c2g_req_emoticon, field 2 (result) is left out when it
  /// is zero, and field 3 (emoticon_id) is always written. Fields go out in ascending number order,
  /// then the extension data. Read below handles its fields in any order.
  /// </summary>
  private static void Write(common.protocol.c2g.req_emoticon obj, ProtoBuf.ProtoWriter dest)
  {
    // Only the exact req_emoticon type is accepted. An instance of a derived class throws here
    // before any byte reaches dest, so a partly written message never results from a subtype.
    if (obj.GetType() != (object) typeof (common.protocol.c2g.req_emoticon))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (common.protocol.c2g.req_emoticon), obj.GetType());
    common.protocol.message_id msgId = obj.msg_id;
    // A msg_id of c2g_req_emoticon produces no bytes for field 1 at all. Read then sees no field 1
    // and leaves msg_id at whatever the instance it fills already holds, so a round trip restores
    // c2g_req_emoticon only if that instance starts with it.
    if (msgId != common.protocol.message_id.c2g_req_emoticon)
    {
      // The header (field 1, varint wire type, the single tag byte 0x08 since (1 << 3) | 0 = 8) is
      // emitted before the value is checked. An unnamed enum value therefore throws in the default
      // branch after this header is already in dest.
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      // Every named case writes the same thing: the member's numeric value as an int32 varint. The
      // switch only separates named members from other numbers. A value made by casting, for
      // example (message_id)7, matches no case and reaches default.
      switch (msgId)
      {
        // none is still written explicitly, as the header plus its value, because the skip test
        // above compares against c2g_req_emoticon, not against zero.
        case common.protocol.message_id.none:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2g_req_authentication:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2g_req_join_stage:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2g_req_enter_room:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2g_rep_player_action:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2g_req_auto_play:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2g_req_emoticon:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2g_req_exit_game:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2g_req_ping:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2g_req_cheat_open:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2g_req_cheat_addcmd:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2g_req_cheat_close:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2g_req_reenter_stage:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2g_req_validate_stage:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_start_authentication:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_rep_authentication:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_rep_validate_stage:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_join_stage:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_rep_join_stage:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_start_game_reenter:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_rep_reenter_stage:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_rep_enter_room:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_enter_room:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_cheat_list:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_loading_wait:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_ready_game:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_show_all_player:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_select_player_turn_order:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_select_player_turn_order_result:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_start_game:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_user_bankruptcy:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_req_player_action:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_rep_player_action_result:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_player_action:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_player_action_result:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_auto_play:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_emoticon:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_exit_game:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_game_operation:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_game_reward:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_verify_gamestatus:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_system_message:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_system_message_cheat:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_system_message_error:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_rep_pong:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2m_req_authentication:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2m_req_join_match:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2m_req_cancel_match:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.m2c_ntf_start_authentication:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.m2c_rep_authentication:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.m2c_rep_join_match:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.m2c_rep_cancel_match:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.m2c_ntf_cancel_match:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.m2c_ntf_succeed_match:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.local_internal_connected:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.local_internal_session_closed:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.local_internal_error_occurred:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.client_internal_ntf_connect:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.client_internal_ntf_connected:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.client_internal_ntf_disconnected:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.client_internal_ntf_error:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        default:
          // An unnamed value ends serialization with an exception instead of writing a raw number.
          // This matches Read, whose default branch also throws for numbers outside its mapping.
          ProtoBuf.ProtoWriter.ThrowEnumException(dest, msgId);
          break;
      }
    }
    // result is sent only when nonzero, so a zero result costs no bytes. Read then leaves result
    // as the target instance already holds it.
    int result = obj.result;
    if (result != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      // WriteInt32 uses a plain varint, so a negative result such as -1 is sign-extended to 64
      // bits and takes ten bytes, while a result of 5 takes one byte.
      ProtoBuf.ProtoWriter.WriteInt32(result, dest);
    }
    // emoticon_id has no skip test, so field 3 is present in every message this method produces.
    // Even 0 is written, as tag byte 0x18 ((3 << 3) | 0 = 24) followed by 0x00.
    int emoticonId = obj.emoticon_id;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(emoticonId, dest);
    // Unknown fields that Read stored in its default branch are written back after the known ones.
    // A field number this code doesn't map, say 4, therefore survives a read-then-write pass.
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }

  /// <summary>
  /// Fills obj from source, or builds a new req_emoticon when obj is null, and returns that
  /// instance; the caller must use the return value because a null argument is replaced. Fields are
  /// taken in whatever order and number they arrive, and a repeated field overwrites the earlier
  /// value. The result is never null, even for an empty message.
  /// </summary>
  private static common.protocol.c2g.req_emoticon Read(common.protocol.c2g.req_emoticon obj, ProtoBuf.ProtoReader source)
  {
    // Starts at the enum's zero value. It is only a fallback for the default branch and a holder
    // for the last msg_id read; obj.msg_id is what carries the result.
    common.protocol.message_id messageId = new common.protocol.message_id();
    int fieldNumber;
    // ReadFieldHeader yields the next field number and 0 when the message ends, so the loop stops
    // at the end of input. Each case ends with continue to go back for the next header.
    while ((fieldNumber = source.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        // Field 1 is msg_id, which Write sends only when it differs from c2g_req_emoticon.
        case 1:
          // The instance is created lazily at the first field, and NoteObject registers it with
          // the reader before any value is stored. The same steps appear in every branch and after
          // the loop, so whichever path runs first creates the object.
          if (obj == null)
          {
            common.protocol.c2g.req_emoticon instance = new common.protocol.c2g.req_emoticon();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
            obj = instance;
          }
          // The raw varint is read as int32 and mapped through explicit numbers rather than cast.
          // Only the listed values become members: 0 to 6, 20, 60, 90 to 94, 100 to 106, 200 to
          // 222, 260, 300 to 302, 350 to 355, 1001 to 1003, 10001 to 10003 and 10009.
          int enumValue = source.ReadInt32();
          common.protocol.message_id readId;
          // Example: 6 maps to c2g_req_emoticon and 215 maps to g2c_ntf_emoticon, while 7, 223 or
          // 10004 fall into default and throw.
          switch (enumValue)
          {
            case 0:
              readId = common.protocol.message_id.none;
              break;
            case 1:
              readId = common.protocol.message_id.c2g_req_authentication;
              break;
            case 2:
              readId = common.protocol.message_id.c2g_req_join_stage;
              break;
            case 3:
              readId = common.protocol.message_id.c2g_req_enter_room;
              break;
            case 4:
              readId = common.protocol.message_id.c2g_rep_player_action;
              break;
            case 5:
              readId = common.protocol.message_id.c2g_req_auto_play;
              break;
            case 6:
              readId = common.protocol.message_id.c2g_req_emoticon;
              break;
            case 20:
              readId = common.protocol.message_id.c2g_req_exit_game;
              break;
            case 60:
              readId = common.protocol.message_id.c2g_req_ping;
              break;
            case 90:
              readId = common.protocol.message_id.c2g_req_cheat_open;
              break;
            case 91:
              readId = common.protocol.message_id.c2g_req_cheat_addcmd;
              break;
            case 92:
              readId = common.protocol.message_id.c2g_req_cheat_close;
              break;
            case 93:
              readId = common.protocol.message_id.c2g_req_reenter_stage;
              break;
            case 94:
              readId = common.protocol.message_id.c2g_req_validate_stage;
              break;
            case 100:
              readId = common.protocol.message_id.g2c_ntf_start_authentication;
              break;
            case 101:
              readId = common.protocol.message_id.g2c_rep_authentication;
              break;
            case 102:
              readId = common.protocol.message_id.g2c_rep_validate_stage;
              break;
            case 103:
              readId = common.protocol.message_id.g2c_ntf_join_stage;
              break;
            case 104:
              readId = common.protocol.message_id.g2c_rep_join_stage;
              break;
            case 105:
              readId = common.protocol.message_id.g2c_ntf_start_game_reenter;
              break;
            case 106:
              readId = common.protocol.message_id.g2c_rep_reenter_stage;
              break;
            case 200:
              readId = common.protocol.message_id.g2c_rep_enter_room;
              break;
            case 201:
              readId = common.protocol.message_id.g2c_ntf_enter_room;
              break;
            case 202:
              readId = common.protocol.message_id.g2c_ntf_cheat_list;
              break;
            case 203:
              readId = common.protocol.message_id.g2c_ntf_loading_wait;
              break;
            case 204:
              readId = common.protocol.message_id.g2c_ntf_ready_game;
              break;
            case 205:
              readId = common.protocol.message_id.g2c_ntf_show_all_player;
              break;
            case 206:
              readId = common.protocol.message_id.g2c_ntf_select_player_turn_order;
              break;
            case 207:
              readId = common.protocol.message_id.g2c_ntf_select_player_turn_order_result;
              break;
            case 208:
              readId = common.protocol.message_id.g2c_ntf_start_game;
              break;
            case 209:
              readId = common.protocol.message_id.g2c_ntf_user_bankruptcy;
              break;
            case 210:
              readId = common.protocol.message_id.g2c_req_player_action;
              break;
            case 211:
              readId = common.protocol.message_id.g2c_rep_player_action_result;
              break;
            case 212:
              readId = common.protocol.message_id.g2c_ntf_player_action;
              break;
            case 213:
              readId = common.protocol.message_id.g2c_ntf_player_action_result;
              break;
            case 214:
              readId = common.protocol.message_id.g2c_ntf_auto_play;
              break;
            case 215:
              readId = common.protocol.message_id.g2c_ntf_emoticon;
              break;
            case 216:
              readId = common.protocol.message_id.g2c_ntf_exit_game;
              break;
            case 217:
              readId = common.protocol.message_id.g2c_ntf_game_operation;
              break;
            case 218:
              readId = common.protocol.message_id.g2c_ntf_game_reward;
              break;
            case 219:
              readId = common.protocol.message_id.g2c_ntf_verify_gamestatus;
              break;
            case 220:
              readId = common.protocol.message_id.g2c_ntf_system_message;
              break;
            case 221:
              readId = common.protocol.message_id.g2c_ntf_system_message_cheat;
              break;
            case 222:
              readId = common.protocol.message_id.g2c_ntf_system_message_error;
              break;
            case 260:
              readId = common.protocol.message_id.g2c_rep_pong;
              break;
            case 300:
              readId = common.protocol.message_id.c2m_req_authentication;
              break;
            case 301:
              readId = common.protocol.message_id.c2m_req_join_match;
              break;
            case 302:
              readId = common.protocol.message_id.c2m_req_cancel_match;
              break;
            case 350:
              readId = common.protocol.message_id.m2c_ntf_start_authentication;
              break;
            case 351:
              readId = common.protocol.message_id.m2c_rep_authentication;
              break;
            case 352:
              readId = common.protocol.message_id.m2c_rep_join_match;
              break;
            case 353:
              readId = common.protocol.message_id.m2c_rep_cancel_match;
              break;
            case 354:
              readId = common.protocol.message_id.m2c_ntf_cancel_match;
              break;
            case 355:
              readId = common.protocol.message_id.m2c_ntf_succeed_match;
              break;
            case 1001:
              readId = common.protocol.message_id.local_internal_connected;
              break;
            case 1002:
              readId = common.protocol.message_id.local_internal_session_closed;
              break;
            case 1003:
              readId = common.protocol.message_id.local_internal_error_occurred;
              break;
            case 10001:
              readId = common.protocol.message_id.client_internal_ntf_connect;
              break;
            case 10002:
              readId = common.protocol.message_id.client_internal_ntf_connected;
              break;
            case 10003:
              readId = common.protocol.message_id.client_internal_ntf_disconnected;
              break;
            case 10009:
              readId = common.protocol.message_id.client_internal_ntf_error;
              break;
            default:
              // A number with no case throws from the reader. A message carrying an unmapped
              // msg_id fails the whole read instead of keeping an unknown enum value.
              source.ThrowEnumException(typeof (common.protocol.message_id), enumValue);
              // This assignment follows a call that throws and is only there so readId is
              // definitely assigned under C# rules.
              readId = messageId;
              break;
          }
          messageId = readId;
          // If field 1 appears twice, the later value wins; for example, 3 then 6 leaves
          // c2g_req_emoticon.
          obj.msg_id = messageId;
          continue;
        // Field 2 is result, which Write sends only when nonzero.
        case 2:
          if (obj == null)
          {
            common.protocol.c2g.req_emoticon instance = new common.protocol.c2g.req_emoticon();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
            obj = instance;
          }
          // result also takes its last occurrence. When field 2 is absent, result is left
          // untouched, matching Write's omission of zero.
          int result = source.ReadInt32();
          obj.result = result;
          continue;
        // Field 3 is emoticon_id, which Write always sends.
        case 3:
          if (obj == null)
          {
            common.protocol.c2g.req_emoticon instance = new common.protocol.c2g.req_emoticon();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
            obj = instance;
          }
          // emoticon_id is read as int32 like the other two fields. A message without field 3
          // still reads without error and leaves the value as the instance holds it.
          int emoticonId = source.ReadInt32();
          obj.emoticon_id = emoticonId;
          continue;
        // Any other field number lands here.
        default:
          if (obj == null)
          {
            common.protocol.c2g.req_emoticon instance = new common.protocol.c2g.req_emoticon();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
            obj = instance;
          }
          // Such a field is kept in the object's extension data instead of being dropped. Write's
          // AppendExtensionData picks it up again and re-emits it after the known fields.
          source.AppendExtensionData(obj);
          continue;
      }
    }
    // Reached with obj still null only when the message has no fields at all, for instance a
    // zero-length payload read with obj null. A fresh, registered instance is returned instead of
    // null.
    if (obj == null)
    {
      common.protocol.c2g.req_emoticon instance = new common.protocol.c2g.req_emoticon();
      ProtoBuf.ProtoReader.NoteObject(instance, source);
      obj = instance;
    }
    // When obj was passed in non-null, the same instance comes back. Reading into an existing
    // object therefore merges: fields absent from the stream keep their earlier values.
    return obj;
  }

  /// <summary>
  /// Serializes req_enter_room by the same rules as the req_emoticon writer above, with two
  /// differences. Field 1 is skipped when msg_id equals c2g_req_enter_room, and field 3 carries
  /// user_id as a 64-bit varint rather than an int32.
  /// </summary>
  private static void Write(common.protocol.c2g.req_enter_room obj, ProtoBuf.ProtoWriter dest)
  {
    // Same exact-type check as before: a derived instance throws before any bytes are written.
    if (obj.GetType() != (object) typeof (common.protocol.c2g.req_enter_room))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (common.protocol.c2g.req_enter_room), obj.GetType());
    common.protocol.message_id msgId = obj.msg_id;
    // The skip value here is c2g_req_enter_room, so each message type omits only its own id. A
    // req_enter_room whose msg_id is c2g_req_emoticon does write field 1.
    if (msgId != common.protocol.message_id.c2g_req_enter_room)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      // Same member-by-member switch: named members go out as their numeric value, and anything
      // else reaches default.
      switch (msgId)
      {
        // none is written explicitly here too, as the header plus its value, since the skip test
        // compares against c2g_req_enter_room rather than zero.
        case common.protocol.message_id.none:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2g_req_authentication:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2g_req_join_stage:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2g_req_enter_room:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2g_rep_player_action:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2g_req_auto_play:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2g_req_emoticon:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2g_req_exit_game:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2g_req_ping:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2g_req_cheat_open:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2g_req_cheat_addcmd:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2g_req_cheat_close:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2g_req_reenter_stage:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2g_req_validate_stage:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_start_authentication:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_rep_authentication:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_rep_validate_stage:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_join_stage:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_rep_join_stage:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_start_game_reenter:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_rep_reenter_stage:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_rep_enter_room:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_enter_room:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_cheat_list:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_loading_wait:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_ready_game:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_show_all_player:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_select_player_turn_order:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_select_player_turn_order_result:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_start_game:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_user_bankruptcy:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_req_player_action:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_rep_player_action_result:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_player_action:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_player_action_result:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_auto_play:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_emoticon:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_exit_game:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_game_operation:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_game_reward:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_verify_gamestatus:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_system_message:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_system_message_cheat:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_ntf_system_message_error:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.g2c_rep_pong:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2m_req_authentication:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2m_req_join_match:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.c2m_req_cancel_match:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.m2c_ntf_start_authentication:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.m2c_rep_authentication:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.m2c_rep_join_match:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.m2c_rep_cancel_match:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.m2c_ntf_cancel_match:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.m2c_ntf_succeed_match:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.local_internal_connected:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.local_internal_session_closed:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.local_internal_error_occurred:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.client_internal_ntf_connect:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.client_internal_ntf_connected:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.client_internal_ntf_disconnected:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case common.protocol.message_id.client_internal_ntf_error:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        default:
          // An unnamed value throws after the field 1 header has already been written to dest.
          ProtoBuf.ProtoWriter.ThrowEnumException(dest, msgId);
          break;
      }
    }
    // result is omitted at zero, as in the req_emoticon writer, so the reading side keeps whatever
    // value its instance holds.
    int result = obj.result;
    if (result != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(result, dest);
    }
    // user_id is always written, even 0, as tag byte 0x18 followed by the value.
    long userId = obj.user_id;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
    // WriteInt64 writes a plain varint: a user_id of 300 takes two bytes (0xAC 0x02), and any
    // negative id takes ten bytes.
    ProtoBuf.ProtoWriter.WriteInt64(userId, dest);
    // Extension data follows the three known fields, as in the req_emoticon writer, so unknown
    // fields kept on the object are written back unchanged.
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }
}
