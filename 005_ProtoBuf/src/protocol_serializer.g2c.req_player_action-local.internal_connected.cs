#pragma warning disable 652
using ProtoBuf;
using ProtoBuf.Meta;
using common.protocol;
using static common.protocol.g2c;

public sealed partial class protocol_serializer : TypeModel
{
    private static void Write(req_player_action i, global::ProtoBuf.ProtoWriter o)
    {
      // Only the exact type is handled, because this writer knows just these fields and a
      // subtype's extra members would be lost silently. Any subclass instance throws here.
      if(i.GetType() != typeof(req_player_action)) ThrowUnexpectedSubtype(typeof(req_player_action), i.GetType());
        var value = i.msg_id;
        // g2c_req_player_action is the one value treated as the default, so field 1 is left out
        // entirely when msg_id holds it. That is why the switch below has no case for it (wire
        // value 210), while Read does map 210 back.
        if (value != message_id.g2c_req_player_action)
        {
        // Each case writes a fixed wire number rather than the enum's own integer. Read must map
        // every number back to the same member. Adding a member means adding it to both switches,
        // or the write throws or the read fails.
        switch (value)
        {
          case message_id.none:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)0, o);
            break;
          case message_id.c2g_req_authentication:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)1, o);
            break;
          case message_id.c2g_req_join_stage:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)2, o);
            break;
          case message_id.c2g_req_enter_room:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)3, o);
            break;
          case message_id.c2g_rep_player_action:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)4, o);
            break;
          case message_id.c2g_req_auto_play:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)5, o);
            break;
          case message_id.c2g_req_emoticon:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)6, o);
            break;
          case message_id.c2g_req_exit_game:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)20, o);
            break;
          case message_id.c2g_req_ping:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)60, o);
            break;
          case message_id.c2g_req_cheat_open:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)90, o);
            break;
          case message_id.c2g_req_cheat_addcmd:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)91, o);
            break;
          case message_id.c2g_req_cheat_close:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)92, o);
            break;
          case message_id.c2g_req_reenter_stage:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)93, o);
            break;
          case message_id.c2g_req_validate_stage:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)94, o);
            break;
          case message_id.g2c_ntf_start_authentication:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)100, o);
            break;
          case message_id.g2c_rep_authentication:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)101, o);
            break;
          case message_id.g2c_rep_validate_stage:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)102, o);
            break;
          case message_id.g2c_ntf_join_stage:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)103, o);
            break;
          case message_id.g2c_rep_join_stage:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)104, o);
            break;
          case message_id.g2c_ntf_start_game_reenter:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)105, o);
            break;
          case message_id.g2c_rep_reenter_stage:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)106, o);
            break;
          case message_id.g2c_rep_enter_room:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)200, o);
            break;
          case message_id.g2c_ntf_enter_room:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)201, o);
            break;
          case message_id.g2c_ntf_cheat_list:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)202, o);
            break;
          case message_id.g2c_ntf_loading_wait:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)203, o);
            break;
          case message_id.g2c_ntf_ready_game:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)204, o);
            break;
          case message_id.g2c_ntf_show_all_player:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)205, o);
            break;
          case message_id.g2c_ntf_select_player_turn_order:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)206, o);
            break;
          case message_id.g2c_ntf_select_player_turn_order_result:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)207, o);
            break;
          case message_id.g2c_ntf_start_game:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)208, o);
            break;
          case message_id.g2c_ntf_user_bankruptcy:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)209, o);
            break;
          case message_id.g2c_rep_player_action_result:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)211, o);
            break;
          case message_id.g2c_ntf_player_action:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)212, o);
            break;
          case message_id.g2c_ntf_player_action_result:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)213, o);
            break;
          case message_id.g2c_ntf_auto_play:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)214, o);
            break;
          case message_id.g2c_ntf_emoticon:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)215, o);
            break;
          case message_id.g2c_ntf_exit_game:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)216, o);
            break;
          case message_id.g2c_ntf_game_operation:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)217, o);
            break;
          case message_id.g2c_ntf_game_reward:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)218, o);
            break;
          case message_id.g2c_ntf_verify_gamestatus:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)219, o);
            break;
          case message_id.g2c_ntf_system_message:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)220, o);
            break;
          case message_id.g2c_ntf_system_message_cheat:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)221, o);
            break;
          case message_id.g2c_ntf_system_message_error:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)222, o);
            break;
          case message_id.g2c_rep_pong:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)260, o);
            break;
          case message_id.c2m_req_authentication:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)300, o);
            break;
          case message_id.c2m_req_join_match:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)301, o);
            break;
          case message_id.c2m_req_cancel_match:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)302, o);
            break;
          case message_id.m2c_ntf_start_authentication:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)350, o);
            break;
          case message_id.m2c_rep_authentication:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)351, o);
            break;
          case message_id.m2c_rep_join_match:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)352, o);
            break;
          case message_id.m2c_rep_cancel_match:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)353, o);
            break;
          case message_id.m2c_ntf_cancel_match:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)354, o);
            break;
          case message_id.m2c_ntf_succeed_match:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)355, o);
            break;
          case message_id.local_internal_connected:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)1001, o);
            break;
          case message_id.local_internal_session_closed:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)1002, o);
            break;
          case message_id.local_internal_error_occurred:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)1003, o);
            break;
          case message_id.client_internal_ntf_connect:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)10001, o);
            break;
          case message_id.client_internal_ntf_connected:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)10002, o);
            break;
          case message_id.client_internal_ntf_disconnected:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)10003, o);
            break;
          case message_id.client_internal_ntf_error:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.WriteInt32((int)10009, o);
            break;
          // The header is already written when this throws. The writer is left mid-field, so the
          // output buffer must not be used after the exception.
          default:
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
            ProtoWriter.ThrowEnumException(o, value);
            break;
        }
        }
      // A result of zero is left out, following proto3-style default elision. A reader that never
      // sees field 2 keeps whatever result the instance already had.
      if (i.result != default(int))
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, o);
        ProtoWriter.WriteInt32(i.result, o);
      }
      // Fields 3 and 4 are written unconditionally, even when zero. So every encoded message
      // carries them, at least one byte of value each.
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, o);
      // The cast to long happens before the varint encoding. A value outside the long range would
      // not survive this cast.
      ProtoWriter.WriteInt64((long) i.action_expired_time_utc, o);
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, o);
      ProtoWriter.WriteInt32(i.action_id, o);
      // A null list and an empty list both write nothing for field 5. On the wire the two cannot
      // be told apart.
      if (i.user_choice_list != null)
          {
              // The cast requires the member to actually hold a List<long>. Any other collection
              // type throws InvalidCastException here.
              var arr = (global::System.Collections.Generic.List<long>)i.user_choice_list;
              var count = arr.Count;
              for(int i2 = 0;i2 < count;++i2)
              {
                  var item = arr[i2];
                  // The list is written unpacked, with each element carrying its own field-5
                  // header. For example, three items cost three headers instead of one
                  // length-prefixed block.
                  ProtoWriter.WriteFieldHeader(5, WireType.Variant, o);
                  ProtoWriter.WriteInt64(item, o);
              }
          }
      // Unknown fields kept from an earlier Read are re-emitted after the known ones. This lets a
      // message pass through unchanged even when it holds fields this code does not understand.
      ProtoWriter.AppendExtensionData(i, o);
    }

    /// <summary>
    /// Reads fields in any order until ReadFieldHeader returns zero, which marks the end of the
    /// message or sub-message. When i is passed in, fields are merged into that existing instance
    /// rather than into a fresh one.
    /// </summary>
    private static req_player_action Read(req_player_action i, global::ProtoBuf.ProtoReader o)
    {
        int num;
        // A field that appears twice overwrites the earlier value for scalars. For field 5, it
        // appends.
        while((num = o.ReadFieldHeader()) > 0)
        {
          switch (num)
          {
            case 1:
              {
                  // The instance is created lazily on the first field, and NoteObject registers it
                  // with the reader before any value is stored. That registration is needed so
                  // reference tracking can resolve the object.
                  if(i == null) ProtoReader.NoteObject(i = new req_player_action(), o);
                var value = o.ReadInt32();
                // Wire values are mapped back to enum members by explicit number. A number with no
                // case throws instead of storing an undefined enum value.
                switch (value)
                {
                  case 0:
                      i.msg_id = message_id.none;
                    break;
                  case 1:
                      i.msg_id = message_id.c2g_req_authentication;
                    break;
                  case 2:
                      i.msg_id = message_id.c2g_req_join_stage;
                    break;
                  case 3:
                      i.msg_id = message_id.c2g_req_enter_room;
                    break;
                  case 4:
                      i.msg_id = message_id.c2g_rep_player_action;
                    break;
                  case 5:
                      i.msg_id = message_id.c2g_req_auto_play;
                    break;
                  case 6:
                      i.msg_id = message_id.c2g_req_emoticon;
                    break;
                  case 20:
                      i.msg_id = message_id.c2g_req_exit_game;
                    break;
                  case 60:
                      i.msg_id = message_id.c2g_req_ping;
                    break;
                  case 90:
                      i.msg_id = message_id.c2g_req_cheat_open;
                    break;
                  case 91:
                      i.msg_id = message_id.c2g_req_cheat_addcmd;
                    break;
                  case 92:
                      i.msg_id = message_id.c2g_req_cheat_close;
                    break;
                  case 93:
                      i.msg_id = message_id.c2g_req_reenter_stage;
                    break;
                  case 94:
                      i.msg_id = message_id.c2g_req_validate_stage;
                    break;
                  case 100:
                      i.msg_id = message_id.g2c_ntf_start_authentication;
                    break;
                  case 101:
                      i.msg_id = message_id.g2c_rep_authentication;
                    break;
                  case 102:
                      i.msg_id = message_id.g2c_rep_validate_stage;
                    break;
                  case 103:
                      i.msg_id = message_id.g2c_ntf_join_stage;
                    break;
                  case 104:
                      i.msg_id = message_id.g2c_rep_join_stage;
                    break;
                  case 105:
                      i.msg_id = message_id.g2c_ntf_start_game_reenter;
                    break;
                  case 106:
                      i.msg_id = message_id.g2c_rep_reenter_stage;
                    break;
                  case 200:
                      i.msg_id = message_id.g2c_rep_enter_room;
                    break;
                  case 201:
                      i.msg_id = message_id.g2c_ntf_enter_room;
                    break;
                  case 202:
                      i.msg_id = message_id.g2c_ntf_cheat_list;
                    break;
                  case 203:
                      i.msg_id = message_id.g2c_ntf_loading_wait;
                    break;
                  case 204:
                      i.msg_id = message_id.g2c_ntf_ready_game;
                    break;
                  case 205:
                      i.msg_id = message_id.g2c_ntf_show_all_player;
                    break;
                  case 206:
                      i.msg_id = message_id.g2c_ntf_select_player_turn_order;
                    break;
                  case 207:
                      i.msg_id = message_id.g2c_ntf_select_player_turn_order_result;
                    break;
                  case 208:
                      i.msg_id = message_id.g2c_ntf_start_game;
                    break;
                  case 209:
                      i.msg_id = message_id.g2c_ntf_user_bankruptcy;
                    break;
                  case 210:
                      i.msg_id = message_id.g2c_req_player_action;
                    break;
                  case 211:
                      i.msg_id = message_id.g2c_rep_player_action_result;
                    break;
                  case 212:
                      i.msg_id = message_id.g2c_ntf_player_action;
                    break;
                  case 213:
                      i.msg_id = message_id.g2c_ntf_player_action_result;
                    break;
                  case 214:
                      i.msg_id = message_id.g2c_ntf_auto_play;
                    break;
                  case 215:
                      i.msg_id = message_id.g2c_ntf_emoticon;
                    break;
                  case 216:
                      i.msg_id = message_id.g2c_ntf_exit_game;
                    break;
                  case 217:
                      i.msg_id = message_id.g2c_ntf_game_operation;
                    break;
                  case 218:
                      i.msg_id = message_id.g2c_ntf_game_reward;
                    break;
                  case 219:
                      i.msg_id = message_id.g2c_ntf_verify_gamestatus;
                    break;
                  case 220:
                      i.msg_id = message_id.g2c_ntf_system_message;
                    break;
                  case 221:
                      i.msg_id = message_id.g2c_ntf_system_message_cheat;
                    break;
                  case 222:
                      i.msg_id = message_id.g2c_ntf_system_message_error;
                    break;
                  case 260:
                      i.msg_id = message_id.g2c_rep_pong;
                    break;
                  case 300:
                      i.msg_id = message_id.c2m_req_authentication;
                    break;
                  case 301:
                      i.msg_id = message_id.c2m_req_join_match;
                    break;
                  case 302:
                      i.msg_id = message_id.c2m_req_cancel_match;
                    break;
                  case 350:
                      i.msg_id = message_id.m2c_ntf_start_authentication;
                    break;
                  case 351:
                      i.msg_id = message_id.m2c_rep_authentication;
                    break;
                  case 352:
                      i.msg_id = message_id.m2c_rep_join_match;
                    break;
                  case 353:
                      i.msg_id = message_id.m2c_rep_cancel_match;
                    break;
                  case 354:
                      i.msg_id = message_id.m2c_ntf_cancel_match;
                    break;
                  case 355:
                      i.msg_id = message_id.m2c_ntf_succeed_match;
                    break;
                  case 1001:
                      i.msg_id = message_id.local_internal_connected;
                    break;
                  case 1002:
                      i.msg_id = message_id.local_internal_session_closed;
                    break;
                  case 1003:
                      i.msg_id = message_id.local_internal_error_occurred;
                    break;
                  case 10001:
                      i.msg_id = message_id.client_internal_ntf_connect;
                    break;
                  case 10002:
                      i.msg_id = message_id.client_internal_ntf_connected;
                    break;
                  case 10003:
                      i.msg_id = message_id.client_internal_ntf_disconnected;
                    break;
                  case 10009:
                      i.msg_id = message_id.client_internal_ntf_error;
                    break;
                  default:
                      // An unknown identifier fails the whole read. It is not kept as extension
                      // data.
                      o.ThrowEnumException(typeof(message_id), value);
                    break;
                }
              }
              break;
            case 2:
              {
                  if(i == null) ProtoReader.NoteObject(i = new req_player_action(), o);
                i.result = o.ReadInt32();
              }
              break;
            case 3:
              {
                  if(i == null) ProtoReader.NoteObject(i = new req_player_action(), o);
                i.action_expired_time_utc = o.ReadInt64();
              }
              break;
            case 4:
              {
                  if(i == null) ProtoReader.NoteObject(i = new req_player_action(), o);
                i.action_id = o.ReadInt32();
              }
              break;
            case 5:
              {
                  if(i == null) ProtoReader.NoteObject(i = new req_player_action(), o);
                  var arr = i.user_choice_list;
                  if(arr == null)
                  {
                      arr = new global::System.Collections.Generic.List<long>();
                  }
                  // Both encodings of a repeated varint are accepted: unpacked, as individual
                  // field-5 entries, and packed, as one length-delimited block (WireType.String).
                  if(o.WireType != WireType.String)
                  {
                      do
                      {
                          arr.Add(o.ReadInt64());
                      } while(o.TryReadFieldHeader(5));
                  }
                  else
                  {
                      // In the packed form, StartSubItem and EndSubItem bound the block.
                      // EndSubItem checks that the whole declared length was consumed.
                      var tok = ProtoReader.StartSubItem(o);
                      while(ProtoReader.HasSubValue(WireType.Variant, o))
                      {
                          arr.Add(o.ReadInt64());
                      }
                      ProtoReader.EndSubItem(tok, o);
                  }
              }
              break;
            default:
                // Unrecognised field numbers are stored on the instance as extension data. That
                // way Write can emit them again later.
                if(i == null) ProtoReader.NoteObject(i = new req_player_action(), o);
              o.AppendExtensionData(i);
              break;
          }
        }

      // An empty message still yields a registered, non-null instance with no fields read.
      if(i == null) ProtoReader.NoteObject(i = new req_player_action(), o);
      return i;
    }

    /// <summary>
    /// This type has no known fields of its own. Its whole encoding is whatever extension data it
    /// carries.
    /// </summary>
    private static void Write(local i, global::ProtoBuf.ProtoWriter o)
    {
      // As above, only the exact type is accepted, because a subtype's own fields would be dropped
      // here.
      if(i.GetType() != typeof(local)) ThrowUnexpectedSubtype(typeof(local), i.GetType());
      ProtoWriter.AppendExtensionData(i, o);
    }

    /// <summary>
    /// Every field is treated as unknown and kept as extension data. A round trip therefore keeps
    /// the content without interpreting it.
    /// </summary>
    private static local Read(local i, global::ProtoBuf.ProtoReader o)
    {
      int num;
      while((num = o.ReadFieldHeader()) > 0)
      {
          if(i == null) ProtoReader.NoteObject(i = new local(), o);
        o.AppendExtensionData(i);
      }

      // A zero-length input still returns a new instance.
      if(i == null) ProtoReader.NoteObject(i = new local(), o);
      return i;
    }

    /// <summary>
    /// Writes only msg_id and any extension data. local_internal_connected is the default, so it is left
    /// off the wire.
    /// </summary>
    private static void Write(local.internal_connected i, global::ProtoBuf.ProtoWriter o)
    {
      if(i.GetType() != typeof(local.internal_connected)) ThrowUnexpectedSubtype(typeof(local.internal_connected), i.GetType());
        var value = i.msg_id;
        // Skipping the default means an instance holding local_internal_connected encodes to just its
        // extension data, which may be zero bytes.
        if (value != message_id.local_internal_connected)
        {
          // Unlike the writer for req_player_action, the header is written before the value is
          // validated. An unlisted value therefore throws with a header already in the output.
          ProtoWriter.WriteFieldHeader(1, WireType.Variant, o);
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
              // This writes the enum's own integer rather than a fixed table of numbers. It
              // matches the wire numbers used for req_player_action only while each member's
              // integer value equals its wire number.
              ProtoWriter.WriteInt32((int)value, o);
              break;
            // Values outside the listed members, such as an integer cast to the enum, throw
            // instead of being written.
            default:
              ProtoWriter.ThrowEnumException(o, value);
              break;
          }
        }
      // Unknown fields kept from an earlier read are written after msg_id, matching the order used
      // by the other writers.
      ProtoWriter.AppendExtensionData(i, o);
    }
}

#pragma warning restore 652
