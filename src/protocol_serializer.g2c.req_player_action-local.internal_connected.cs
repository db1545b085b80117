/*
 * Converts three message types to and from the protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader: req_player_action, local, and local.internal_connected. Each Write
 * first rejects any runtime type other than the exact declared one, then emits fields by number,
 * then appends stored extension data. Each Read loops over field headers until the reader reports
 * zero, creates the instance when the first field arrives and registers it with the reader, and
 * still returns a fresh instance if the input held no fields at all. Field numbers not recognised
 * by a Read go into extension data, and the matching Write emits them again after the known
 * fields.
 */
#pragma warning disable 652
using ProtoBuf;
using ProtoBuf.Meta;
using common.protocol;
using static common.protocol.g2c;

public sealed partial class protocol_serializer : TypeModel
{
    /// <summary>
    /// Writes up to five fields: 1 msg_id, 2 result, 3 action_expired_time_utc, 4 action_id, and 5
    /// as one entry per element of user_choice_list; field 1 and field 2 are skipped when they hold
    /// their default, fields 3 and 4 never are.
    /// </summary>
    private static void Write(req_player_action obj, global::ProtoBuf.ProtoWriter dest)
    {
      // The check compares exact types, so an instance of a derived class throws here instead of
      // being encoded with only this class's fields.
      if(obj.GetType() != typeof(req_player_action)) ThrowUnexpectedSubtype(typeof(req_player_action), obj.GetType());
        // msg_id is read once into a local, so the default check and the switch below both act on
        // the same value.
        var value = obj.msg_id;
        // g2c_req_player_action is the one value treated as the default, so field 1 is left out
        // entirely when msg_id holds it. That is why the switch below has no case for it (wire
        // value 210), while Read does map 210 back.
        if (value != message_id.g2c_req_player_action)
        {
        // Every case writes the field-1 header with varint wire type and then an explicit wire
        // number from the table, rather than casting the enum; for example c2g_req_exit_game
        // becomes the tag byte 0x08, from (1 << 3) | 0, followed by 0x14, which is 20.
        switch (value)
        {
          case message_id.none:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(0, dest);
            break;
          case message_id.c2g_req_authentication:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(1, dest);
            break;
          case message_id.c2g_req_join_stage:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(2, dest);
            break;
          case message_id.c2g_req_enter_room:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(3, dest);
            break;
          case message_id.c2g_rep_player_action:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(4, dest);
            break;
          case message_id.c2g_req_auto_play:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(5, dest);
            break;
          case message_id.c2g_req_emoticon:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(6, dest);
            break;
          case message_id.c2g_req_exit_game:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(20, dest);
            break;
          case message_id.c2g_req_ping:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(60, dest);
            break;
          case message_id.c2g_req_cheat_open:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(90, dest);
            break;
          case message_id.c2g_req_cheat_addcmd:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(91, dest);
            break;
          case message_id.c2g_req_cheat_close:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(92, dest);
            break;
          case message_id.c2g_req_reenter_stage:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(93, dest);
            break;
          case message_id.c2g_req_validate_stage:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(94, dest);
            break;
          case message_id.g2c_ntf_start_authentication:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(100, dest);
            break;
          case message_id.g2c_rep_authentication:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(101, dest);
            break;
          case message_id.g2c_rep_validate_stage:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(102, dest);
            break;
          case message_id.g2c_ntf_join_stage:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(103, dest);
            break;
          case message_id.g2c_rep_join_stage:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(104, dest);
            break;
          case message_id.g2c_ntf_start_game_reenter:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(105, dest);
            break;
          case message_id.g2c_rep_reenter_stage:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(106, dest);
            break;
          case message_id.g2c_rep_enter_room:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(200, dest);
            break;
          case message_id.g2c_ntf_enter_room:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(201, dest);
            break;
          case message_id.g2c_ntf_cheat_list:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(202, dest);
            break;
          case message_id.g2c_ntf_loading_wait:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(203, dest);
            break;
          case message_id.g2c_ntf_ready_game:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(204, dest);
            break;
          case message_id.g2c_ntf_show_all_player:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(205, dest);
            break;
          case message_id.g2c_ntf_select_player_turn_order:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(206, dest);
            break;
          case message_id.g2c_ntf_select_player_turn_order_result:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(207, dest);
            break;
          case message_id.g2c_ntf_start_game:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(208, dest);
            break;
          case message_id.g2c_ntf_user_bankruptcy:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(209, dest);
            break;
          case message_id.g2c_rep_player_action_result:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(211, dest);
            break;
          case message_id.g2c_ntf_player_action:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(212, dest);
            break;
          case message_id.g2c_ntf_player_action_result:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(213, dest);
            break;
          case message_id.g2c_ntf_auto_play:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(214, dest);
            break;
          case message_id.g2c_ntf_emoticon:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(215, dest);
            break;
          case message_id.g2c_ntf_exit_game:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(216, dest);
            break;
          case message_id.g2c_ntf_game_operation:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(217, dest);
            break;
          case message_id.g2c_ntf_game_reward:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(218, dest);
            break;
          case message_id.g2c_ntf_verify_gamestatus:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(219, dest);
            break;
          case message_id.g2c_ntf_system_message:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(220, dest);
            break;
          case message_id.g2c_ntf_system_message_cheat:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(221, dest);
            break;
          case message_id.g2c_ntf_system_message_error:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(222, dest);
            break;
          case message_id.g2c_rep_pong:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(260, dest);
            break;
          case message_id.c2m_req_authentication:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(300, dest);
            break;
          case message_id.c2m_req_join_match:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(301, dest);
            break;
          case message_id.c2m_req_cancel_match:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(302, dest);
            break;
          case message_id.m2c_ntf_start_authentication:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(350, dest);
            break;
          case message_id.m2c_rep_authentication:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(351, dest);
            break;
          case message_id.m2c_rep_join_match:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(352, dest);
            break;
          case message_id.m2c_rep_cancel_match:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(353, dest);
            break;
          case message_id.m2c_ntf_cancel_match:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(354, dest);
            break;
          case message_id.m2c_ntf_succeed_match:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(355, dest);
            break;
          case message_id.local_internal_connected:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(1001, dest);
            break;
          case message_id.local_internal_session_closed:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(1002, dest);
            break;
          case message_id.local_internal_error_occurred:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(1003, dest);
            break;
          case message_id.client_internal_ntf_connect:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(10001, dest);
            break;
          case message_id.client_internal_ntf_connected:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(10002, dest);
            break;
          case message_id.client_internal_ntf_disconnected:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(10003, dest);
            break;
          case message_id.client_internal_ntf_error:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(10009, dest);
            break;
          // An enum value with no case here, such as an integer cast to message_id, still gets the
          // field-1 header written first, and then ThrowEnumException raises, so no value follows
          // that header in the output.
          default:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.ThrowEnumException(dest, value);
            break;
        }
        }
      // A result of zero is left off the wire; on Read an absent field 2 leaves result as it was,
      // which is 0 for a new instance but keeps the old value when merging into an existing one.
      if (obj.result != default(int))
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.result, dest);
      }
      // Fields 3 and 4 are written even when zero, so every encoded message carries at least these
      // two tags; an action_id of 0 still costs the two bytes 0x20 0x00. Negative values are
      // sign-extended to a ten-byte varint.
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt64(obj.action_expired_time_utc, dest);
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(obj.action_id, dest);
      // A null list and an empty list both produce no field-5 bytes, so the two cases look the
      // same on the wire.
      if (obj.user_choice_list != null)
          {
              var arr = obj.user_choice_list;
              // The count is read once before the loop, and each element gets its own field-5
              // header, which is the unpacked layout; for example [7, 300] encodes as 0x28 0x07
              // 0x28 0xAC 0x02, where 0x28 is (5 << 3) | 0 and 300 is the two-byte varint 0xAC
              // 0x02.
              var count = arr.Count;
              for(int i = 0;i < count;++i)
              {
                  var item = arr[i];
                  ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                  ProtoWriter.WriteInt64(item, dest);
              }
          }
      // Unknown fields that Read stored on this object are appended last, so after a round trip
      // they end up after field 5 whatever their original position.
      ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads fields in any order until ReadFieldHeader returns zero, which marks the end of the
    /// message or sub-message. When obj is passed in, fields are merged into that existing instance
    /// rather than into a fresh one.
    /// </summary>
    private static req_player_action Read(req_player_action obj, global::ProtoBuf.ProtoReader source)
    {
        // Holds the field number of the current header; ReadFieldHeader returns zero at the end of
        // the message or sub-message, which ends the loop.
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
          switch (num)
          {
            case 1:
              {
                  // Any field may be the first one seen, so each case repeats this guard. The new
                  // instance is registered with the reader through NoteObject as soon as it is
                  // created, before its fields are filled.
                  if(obj == null) ProtoReader.NoteObject(obj = new req_player_action(), source);
                // The wire integer goes through an explicit table back to the enum, the reverse of
                // the table in Write; for example 4 gives c2g_rep_player_action and 210 gives
                // g2c_req_player_action, the value that Write never puts on the wire.
                var value = source.ReadInt32();
                switch (value)
                {
                  case 0:
                      obj.msg_id = message_id.none;
                    break;
                  case 1:
                      obj.msg_id = message_id.c2g_req_authentication;
                    break;
                  case 2:
                      obj.msg_id = message_id.c2g_req_join_stage;
                    break;
                  case 3:
                      obj.msg_id = message_id.c2g_req_enter_room;
                    break;
                  case 4:
                      obj.msg_id = message_id.c2g_rep_player_action;
                    break;
                  case 5:
                      obj.msg_id = message_id.c2g_req_auto_play;
                    break;
                  case 6:
                      obj.msg_id = message_id.c2g_req_emoticon;
                    break;
                  case 20:
                      obj.msg_id = message_id.c2g_req_exit_game;
                    break;
                  case 60:
                      obj.msg_id = message_id.c2g_req_ping;
                    break;
                  case 90:
                      obj.msg_id = message_id.c2g_req_cheat_open;
                    break;
                  case 91:
                      obj.msg_id = message_id.c2g_req_cheat_addcmd;
                    break;
                  case 92:
                      obj.msg_id = message_id.c2g_req_cheat_close;
                    break;
                  case 93:
                      obj.msg_id = message_id.c2g_req_reenter_stage;
                    break;
                  case 94:
                      obj.msg_id = message_id.c2g_req_validate_stage;
                    break;
                  case 100:
                      obj.msg_id = message_id.g2c_ntf_start_authentication;
                    break;
                  case 101:
                      obj.msg_id = message_id.g2c_rep_authentication;
                    break;
                  case 102:
                      obj.msg_id = message_id.g2c_rep_validate_stage;
                    break;
                  case 103:
                      obj.msg_id = message_id.g2c_ntf_join_stage;
                    break;
                  case 104:
                      obj.msg_id = message_id.g2c_rep_join_stage;
                    break;
                  case 105:
                      obj.msg_id = message_id.g2c_ntf_start_game_reenter;
                    break;
                  case 106:
                      obj.msg_id = message_id.g2c_rep_reenter_stage;
                    break;
                  case 200:
                      obj.msg_id = message_id.g2c_rep_enter_room;
                    break;
                  case 201:
                      obj.msg_id = message_id.g2c_ntf_enter_room;
                    break;
                  case 202:
                      obj.msg_id = message_id.g2c_ntf_cheat_list;
                    break;
                  case 203:
                      obj.msg_id = message_id.g2c_ntf_loading_wait;
                    break;
                  case 204:
                      obj.msg_id = message_id.g2c_ntf_ready_game;
                    break;
                  case 205:
                      obj.msg_id = message_id.g2c_ntf_show_all_player;
                    break;
                  case 206:
                      obj.msg_id = message_id.g2c_ntf_select_player_turn_order;
                    break;
                  case 207:
                      obj.msg_id = message_id.g2c_ntf_select_player_turn_order_result;
                    break;
                  case 208:
                      obj.msg_id = message_id.g2c_ntf_start_game;
                    break;
                  case 209:
                      obj.msg_id = message_id.g2c_ntf_user_bankruptcy;
                    break;
                  case 210:
                      obj.msg_id = message_id.g2c_req_player_action;
                    break;
                  case 211:
                      obj.msg_id = message_id.g2c_rep_player_action_result;
                    break;
                  case 212:
                      obj.msg_id = message_id.g2c_ntf_player_action;
                    break;
                  case 213:
                      obj.msg_id = message_id.g2c_ntf_player_action_result;
                    break;
                  case 214:
                      obj.msg_id = message_id.g2c_ntf_auto_play;
                    break;
                  case 215:
                      obj.msg_id = message_id.g2c_ntf_emoticon;
                    break;
                  case 216:
                      obj.msg_id = message_id.g2c_ntf_exit_game;
                    break;
                  case 217:
                      obj.msg_id = message_id.g2c_ntf_game_operation;
                    break;
                  case 218:
                      obj.msg_id = message_id.g2c_ntf_game_reward;
                    break;
                  case 219:
                      obj.msg_id = message_id.g2c_ntf_verify_gamestatus;
                    break;
                  case 220:
                      obj.msg_id = message_id.g2c_ntf_system_message;
                    break;
                  case 221:
                      obj.msg_id = message_id.g2c_ntf_system_message_cheat;
                    break;
                  case 222:
                      obj.msg_id = message_id.g2c_ntf_system_message_error;
                    break;
                  case 260:
                      obj.msg_id = message_id.g2c_rep_pong;
                    break;
                  case 300:
                      obj.msg_id = message_id.c2m_req_authentication;
                    break;
                  case 301:
                      obj.msg_id = message_id.c2m_req_join_match;
                    break;
                  case 302:
                      obj.msg_id = message_id.c2m_req_cancel_match;
                    break;
                  case 350:
                      obj.msg_id = message_id.m2c_ntf_start_authentication;
                    break;
                  case 351:
                      obj.msg_id = message_id.m2c_rep_authentication;
                    break;
                  case 352:
                      obj.msg_id = message_id.m2c_rep_join_match;
                    break;
                  case 353:
                      obj.msg_id = message_id.m2c_rep_cancel_match;
                    break;
                  case 354:
                      obj.msg_id = message_id.m2c_ntf_cancel_match;
                    break;
                  case 355:
                      obj.msg_id = message_id.m2c_ntf_succeed_match;
                    break;
                  case 1001:
                      obj.msg_id = message_id.local_internal_connected;
                    break;
                  case 1002:
                      obj.msg_id = message_id.local_internal_session_closed;
                    break;
                  case 1003:
                      obj.msg_id = message_id.local_internal_error_occurred;
                    break;
                  case 10001:
                      obj.msg_id = message_id.client_internal_ntf_connect;
                    break;
                  case 10002:
                      obj.msg_id = message_id.client_internal_ntf_connected;
                    break;
                  case 10003:
                      obj.msg_id = message_id.client_internal_ntf_disconnected;
                    break;
                  case 10009:
                      obj.msg_id = message_id.client_internal_ntf_error;
                    break;
                  default:
                      // A number with no entry, such as 7 or 107, raises through
                      // ThrowEnumException instead of being stored in msg_id or kept as extension
                      // data, so the whole read stops at that point.
                      source.ThrowEnumException(typeof(message_id), value);
                    break;
                }
              }
              break;
            case 2:
              {
                  if(obj == null) ProtoReader.NoteObject(obj = new req_player_action(), source);
                // If field 2 occurs more than once, each read overwrites the last, so the final
                // occurrence wins; the same holds for fields 1, 3 and 4.
                obj.result = source.ReadInt32();
              }
              break;
            case 3:
              {
                  if(obj == null) ProtoReader.NoteObject(obj = new req_player_action(), source);
                obj.action_expired_time_utc = source.ReadInt64();
              }
              break;
            case 4:
              {
                  if(obj == null) ProtoReader.NoteObject(obj = new req_player_action(), source);
                obj.action_id = source.ReadInt32();
              }
              break;
            case 5:
              {
                  if(obj == null) ProtoReader.NoteObject(obj = new req_player_action(), source);
                  // When merging into an existing object, the list it already holds is reused, so
                  // decoded values are appended after its current elements instead of replacing
                  // them.
                  var arr = obj.user_choice_list;
                  if(arr == null)
                  {
                      arr = new global::System.Collections.Generic.List<long>();
                  }
                  // Both list encodings are accepted. A varint wire type means the unpacked form
                  // with one tag per value; WireType.String means the packed form, a single
                  // length-prefixed block of varints, such as 0x2A 0x03 0x07 0xAC 0x02, which
                  // yields 7 and 300.
                  if(source.WireType != WireType.String)
                  {
                      // The do-while reads the value under the header already consumed, then keeps
                      // going while the next header is also field 5. TryReadFieldHeader advances
                      // only on a match, so any other header is left for the outer loop.
                      do
                      {
                          arr.Add(source.ReadInt64());
                      } while(source.TryReadFieldHeader(5));
                  }
                  else
                  {
                      // StartSubItem limits reading to the declared block length, so HasSubValue
                      // turns false exactly at the end of the packed bytes; EndSubItem must
                      // receive this same token to go back to the enclosing message.
                      var tok = ProtoReader.StartSubItem(source);
                      while(ProtoReader.HasSubValue(WireType.Variant, source))
                      {
                          arr.Add(source.ReadInt64());
                      }
                      ProtoReader.EndSubItem(tok, source);
                  }
              }
              break;
            // Unrecognised field numbers are not discarded: their raw bytes are stored on obj as
            // extension data, which is what the final AppendExtensionData in Write writes out
            // again.
            default:
                if(obj == null) ProtoReader.NoteObject(obj = new req_player_action(), source);
              source.AppendExtensionData(obj);
              break;
          }
        }

      // Input with no fields at all still yields a new, registered instance, so this method does
      // not return null; an obj passed in with nothing to merge comes back unchanged.
      if(obj == null) ProtoReader.NoteObject(obj = new req_player_action(), source);
      return obj;
    }

    /// <summary>
    /// local has no fields of its own to write, so its encoding is exactly its stored extension
    /// data, which is zero bytes when nothing was stored.
    /// </summary>
    private static void Write(local obj, global::ProtoBuf.ProtoWriter dest)
    {
      // Same exact-type rule as the other writers: any runtime type other than local itself throws
      // before anything is written.
      if(obj.GetType() != typeof(local)) ThrowUnexpectedSubtype(typeof(local), obj.GetType());
      ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Every field that arrives is treated as unknown and kept as extension data, so a local read
    /// from bytes and written again gives back those fields.
    /// </summary>
    private static local Read(local obj, global::ProtoBuf.ProtoReader source)
    {
      int num;
      // Each pass reads one header and hands the field's bytes to AppendExtensionData, which
      // consumes them, so the loop moves forward and stops when the header is zero.
      while((num = source.ReadFieldHeader()) > 0)
      {
          // The instance is created and registered with the reader only when the first field is
          // seen, the same lazy pattern as in req_player_action.
          if(obj == null) ProtoReader.NoteObject(obj = new local(), source);
        source.AppendExtensionData(obj);
      }

      // Empty input still produces a new instance, never null.
      if(obj == null) ProtoReader.NoteObject(obj = new local(), source);
      return obj;
    }

    /// <summary>
    /// Writes only msg_id and any extension data. local_internal_connected is the default, so it is left
    /// off the wire.
    /// </summary>
    private static void Write(local.internal_connected obj, global::ProtoBuf.ProtoWriter dest)
    {
      // The exact-type check rejects any derived runtime type before anything is written to dest.
      if(obj.GetType() != typeof(local.internal_connected)) ThrowUnexpectedSubtype(typeof(local.internal_connected), obj.GetType());
        var value = obj.msg_id;
        // Skipping the default means an instance holding local_internal_connected encodes to just its
        // extension data, which may be zero bytes.
        if (value != message_id.local_internal_connected)
        {
          // Here the field-1 header is written once before the switch, not in each case, so a
          // value that reaches the default branch also leaves a header with no value after it.
          ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
          // The case list covers every named message_id except local_internal_connected, which the
          // check above has already excluded.
          switch (value)
          {
            case message_id.none:
            case message_id.c2g_req_authentication:
            case message_id.c2g_req_join_stage:
            case message_id.c2g_req_enter_room:
            case message_id.c2g_rep_player_action:
            case message_id.c2g_req_auto_play:
            case message_id.c2g_req_emoticon:
            case message_id.c2g_req_exit_game:
            case message_id.c2g_req_ping:
            case message_id.c2g_req_cheat_open:
            case message_id.c2g_req_cheat_addcmd:
            case message_id.c2g_req_cheat_close:
            case message_id.c2g_req_reenter_stage:
            case message_id.c2g_req_validate_stage:
            case message_id.g2c_ntf_start_authentication:
            case message_id.g2c_rep_authentication:
            case message_id.g2c_rep_validate_stage:
            case message_id.g2c_ntf_join_stage:
            case message_id.g2c_rep_join_stage:
            case message_id.g2c_ntf_start_game_reenter:
            case message_id.g2c_rep_reenter_stage:
            case message_id.g2c_rep_enter_room:
            case message_id.g2c_ntf_enter_room:
            case message_id.g2c_ntf_cheat_list:
            case message_id.g2c_ntf_loading_wait:
            case message_id.g2c_ntf_ready_game:
            case message_id.g2c_ntf_show_all_player:
            case message_id.g2c_ntf_select_player_turn_order:
            case message_id.g2c_ntf_select_player_turn_order_result:
            case message_id.g2c_ntf_start_game:
            case message_id.g2c_ntf_user_bankruptcy:
            case message_id.g2c_req_player_action:
            case message_id.g2c_rep_player_action_result:
            case message_id.g2c_ntf_player_action:
            case message_id.g2c_ntf_player_action_result:
            case message_id.g2c_ntf_auto_play:
            case message_id.g2c_ntf_emoticon:
            case message_id.g2c_ntf_exit_game:
            case message_id.g2c_ntf_game_operation:
            case message_id.g2c_ntf_game_reward:
            case message_id.g2c_ntf_verify_gamestatus:
            case message_id.g2c_ntf_system_message:
            case message_id.g2c_ntf_system_message_cheat:
            case message_id.g2c_ntf_system_message_error:
            case message_id.g2c_rep_pong:
            case message_id.c2m_req_authentication:
            case message_id.c2m_req_join_match:
            case message_id.c2m_req_cancel_match:
            case message_id.m2c_ntf_start_authentication:
            case message_id.m2c_rep_authentication:
            case message_id.m2c_rep_join_match:
            case message_id.m2c_rep_cancel_match:
            case message_id.m2c_ntf_cancel_match:
            case message_id.m2c_ntf_succeed_match:
            case message_id.local_internal_session_closed:
            case message_id.local_internal_error_occurred:
            case message_id.client_internal_ntf_connect:
            case message_id.client_internal_ntf_connected:
            case message_id.client_internal_ntf_disconnected:
            case message_id.client_internal_ntf_error:
              // Unlike req_player_action, which uses an explicit number table, this cast writes
              // the enum's own underlying integer, so the wire number is whatever the enum
              // declares for that name.
              ProtoWriter.WriteInt32((int)value, dest);
              break;
            default:
              // Any value without a name in the case list, such as an integer cast to message_id,
              // raises through ThrowEnumException after the header is already in the output.
              ProtoWriter.ThrowEnumException(dest, value);
              break;
          }
        }
      // Extension data is written last, after the optional field 1, so an instance holding the
      // default msg_id and no stored unknown fields produces empty output.
      ProtoWriter.AppendExtensionData(obj, dest);
    }
}

#pragma warning restore 652
