/*
 * Converts two game-server notification messages to and from the protocol buffers wire format
 * through protobuf-net's ProtoWriter and ProtoReader, as one part of a partial TypeModel. The
 * emoticon message has a writer and a matching reader that must agree on field numbers 1 to 4 and
 * on the table that turns each message_id member into a fixed wire number. The enter-room writer
 * uses the same field numbers 1 and 2 and the same table, and adds a repeated field 3. The writers
 * emit fields in ascending number order and end by re-emitting any unknown fields the object
 * carries, which the reader collects, so such fields survive a read followed by a write. These
 * static methods keep no state beyond the object and the writer or reader passed in.
 */
using ProtoBuf;
public sealed partial class protocol_serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes the fields of one ntf_emoticon into writer. Fields 1 and 2 are skipped when they hold
    /// their usual value. user_id and emoticon_id are written every time, so even an all-zero
    /// message still produces fields 3 and 4.
    /// </summary>
    static void Write(global::common.protocol.g2c.ntf_emoticon obj, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact ntf_emoticon type is accepted: an instance of a derived class throws
        // through ThrowUnexpectedSubtype instead of being written as its base type.
        if ((object)obj.GetType() != typeof(global::common.protocol.g2c.ntf_emoticon)) ThrowUnexpectedSubtype(typeof(global::common.protocol.g2c.ntf_emoticon), obj.GetType());
        var tmp = obj.msg_id;
        // msg_id is left off the wire when it equals g2c_ntf_emoticon, this message's own id, and
        // a reader then assigns nothing to msg_id. Any other member is written, none included,
        // which goes out as field 1 with the bytes 0x08 0x00.
        if(tmp != global::common.protocol.message_id.g2c_ntf_emoticon)
        {
        // Field 1 uses the varint wire type, so its key byte is 1<<3 | 0 = 0x08. Wire numbers
        // above 127 take two varint bytes: g2c_rep_pong (260) is written as 0x84 0x02.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Each enum member is mapped explicitly to its wire number, so the wire value never
        // depends on the member's position in the enum. For example, none goes out
        // as 0 and client_internal_ntf_error as 10009. Adding a member to the enum without adding a case
        // here makes writing it throw.
        switch(tmp)
        {
            case global::common.protocol.message_id.none: ProtoWriter.WriteInt32(0, writer); break;
            case global::common.protocol.message_id.c2g_req_authentication: ProtoWriter.WriteInt32(1, writer); break;
            case global::common.protocol.message_id.c2g_req_join_stage: ProtoWriter.WriteInt32(2, writer); break;
            case global::common.protocol.message_id.c2g_req_enter_room: ProtoWriter.WriteInt32(3, writer); break;
            case global::common.protocol.message_id.c2g_rep_player_action: ProtoWriter.WriteInt32(4, writer); break;
            case global::common.protocol.message_id.c2g_req_auto_play: ProtoWriter.WriteInt32(5, writer); break;
            case global::common.protocol.message_id.c2g_req_emoticon: ProtoWriter.WriteInt32(6, writer); break;
            // The numbers jump from 6 to 20 and leave other gaps. The reader's table must list the
            // same pairs, or a value written here throws when it is read back.
            case global::common.protocol.message_id.c2g_req_exit_game: ProtoWriter.WriteInt32(20, writer); break;
            case global::common.protocol.message_id.c2g_req_ping: ProtoWriter.WriteInt32(60, writer); break;
            case global::common.protocol.message_id.c2g_req_cheat_open: ProtoWriter.WriteInt32(90, writer); break;
            case global::common.protocol.message_id.c2g_req_cheat_addcmd: ProtoWriter.WriteInt32(91, writer); break;
            case global::common.protocol.message_id.c2g_req_cheat_close: ProtoWriter.WriteInt32(92, writer); break;
            case global::common.protocol.message_id.c2g_req_reenter_stage: ProtoWriter.WriteInt32(93, writer); break;
            case global::common.protocol.message_id.c2g_req_validate_stage: ProtoWriter.WriteInt32(94, writer); break;
            case global::common.protocol.message_id.g2c_ntf_start_authentication: ProtoWriter.WriteInt32(100, writer); break;
            case global::common.protocol.message_id.g2c_rep_authentication: ProtoWriter.WriteInt32(101, writer); break;
            case global::common.protocol.message_id.g2c_rep_validate_stage: ProtoWriter.WriteInt32(102, writer); break;
            case global::common.protocol.message_id.g2c_ntf_join_stage: ProtoWriter.WriteInt32(103, writer); break;
            case global::common.protocol.message_id.g2c_rep_join_stage: ProtoWriter.WriteInt32(104, writer); break;
            case global::common.protocol.message_id.g2c_ntf_start_game_reenter: ProtoWriter.WriteInt32(105, writer); break;
            case global::common.protocol.message_id.g2c_rep_reenter_stage: ProtoWriter.WriteInt32(106, writer); break;
            case global::common.protocol.message_id.g2c_rep_enter_room: ProtoWriter.WriteInt32(200, writer); break;
            case global::common.protocol.message_id.g2c_ntf_enter_room: ProtoWriter.WriteInt32(201, writer); break;
            case global::common.protocol.message_id.g2c_ntf_cheat_list: ProtoWriter.WriteInt32(202, writer); break;
            case global::common.protocol.message_id.g2c_ntf_loading_wait: ProtoWriter.WriteInt32(203, writer); break;
            case global::common.protocol.message_id.g2c_ntf_ready_game: ProtoWriter.WriteInt32(204, writer); break;
            case global::common.protocol.message_id.g2c_ntf_show_all_player: ProtoWriter.WriteInt32(205, writer); break;
            case global::common.protocol.message_id.g2c_ntf_select_player_turn_order: ProtoWriter.WriteInt32(206, writer); break;
            case global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result: ProtoWriter.WriteInt32(207, writer); break;
            case global::common.protocol.message_id.g2c_ntf_start_game: ProtoWriter.WriteInt32(208, writer); break;
            case global::common.protocol.message_id.g2c_ntf_user_bankruptcy: ProtoWriter.WriteInt32(209, writer); break;
            case global::common.protocol.message_id.g2c_req_player_action: ProtoWriter.WriteInt32(210, writer); break;
            case global::common.protocol.message_id.g2c_rep_player_action_result: ProtoWriter.WriteInt32(211, writer); break;
            case global::common.protocol.message_id.g2c_ntf_player_action: ProtoWriter.WriteInt32(212, writer); break;
            case global::common.protocol.message_id.g2c_ntf_player_action_result: ProtoWriter.WriteInt32(213, writer); break;
            case global::common.protocol.message_id.g2c_ntf_auto_play: ProtoWriter.WriteInt32(214, writer); break;
            case global::common.protocol.message_id.g2c_ntf_emoticon: ProtoWriter.WriteInt32(215, writer); break;
            case global::common.protocol.message_id.g2c_ntf_exit_game: ProtoWriter.WriteInt32(216, writer); break;
            case global::common.protocol.message_id.g2c_ntf_game_operation: ProtoWriter.WriteInt32(217, writer); break;
            case global::common.protocol.message_id.g2c_ntf_game_reward: ProtoWriter.WriteInt32(218, writer); break;
            case global::common.protocol.message_id.g2c_ntf_verify_gamestatus: ProtoWriter.WriteInt32(219, writer); break;
            case global::common.protocol.message_id.g2c_ntf_system_message: ProtoWriter.WriteInt32(220, writer); break;
            case global::common.protocol.message_id.g2c_ntf_system_message_cheat: ProtoWriter.WriteInt32(221, writer); break;
            case global::common.protocol.message_id.g2c_ntf_system_message_error: ProtoWriter.WriteInt32(222, writer); break;
            case global::common.protocol.message_id.g2c_rep_pong: ProtoWriter.WriteInt32(260, writer); break;
            case global::common.protocol.message_id.c2m_req_authentication: ProtoWriter.WriteInt32(300, writer); break;
            case global::common.protocol.message_id.c2m_req_join_match: ProtoWriter.WriteInt32(301, writer); break;
            case global::common.protocol.message_id.c2m_req_cancel_match: ProtoWriter.WriteInt32(302, writer); break;
            case global::common.protocol.message_id.m2c_ntf_start_authentication: ProtoWriter.WriteInt32(350, writer); break;
            case global::common.protocol.message_id.m2c_rep_authentication: ProtoWriter.WriteInt32(351, writer); break;
            case global::common.protocol.message_id.m2c_rep_join_match: ProtoWriter.WriteInt32(352, writer); break;
            case global::common.protocol.message_id.m2c_rep_cancel_match: ProtoWriter.WriteInt32(353, writer); break;
            case global::common.protocol.message_id.m2c_ntf_cancel_match: ProtoWriter.WriteInt32(354, writer); break;
            case global::common.protocol.message_id.m2c_ntf_succeed_match: ProtoWriter.WriteInt32(355, writer); break;
            case global::common.protocol.message_id.local_internal_connected: ProtoWriter.WriteInt32(1001, writer); break;
            case global::common.protocol.message_id.local_internal_session_closed: ProtoWriter.WriteInt32(1002, writer); break;
            case global::common.protocol.message_id.local_internal_error_occurred: ProtoWriter.WriteInt32(1003, writer); break;
            case global::common.protocol.message_id.client_internal_ntf_connect: ProtoWriter.WriteInt32(10001, writer); break;
            case global::common.protocol.message_id.client_internal_ntf_connected: ProtoWriter.WriteInt32(10002, writer); break;
            case global::common.protocol.message_id.client_internal_ntf_disconnected: ProtoWriter.WriteInt32(10003, writer); break;
            case global::common.protocol.message_id.client_internal_ntf_error: ProtoWriter.WriteInt32(10009, writer); break;
            // Reached for a value that has no case, such as an integer cast to message_id that
            // names no member. ThrowEnumException raises an exception after the field-1 header has
            // already gone into writer, so the message is left partly written.
            default: ProtoWriter.ThrowEnumException(writer, tmp); break;
        }
        }
        // result is left out when it is 0, so a reader that sees no field 2 keeps its object's
        // starting result. A value such as 3 goes out as 0x10 0x03, and a negative result becomes
        // a ten-byte varint under the protobuf rule for negative int32 values.
        if(obj.result != default(int)) 
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.result, writer);
        }
        // Unlike result, user_id has no default check, so field 3 appears in every emoticon
        // message that is written without throwing.
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        // The full 64-bit user_id goes on the wire, and Read takes field 3 back with ReadInt64 to
        // match.
        ProtoWriter.WriteInt64(obj.user_id, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        // emoticon_id is always written as well, so a value of 0 is sent explicitly as 0x20 0x00
        // instead of being left out.
        ProtoWriter.WriteInt32(obj.emoticon_id, writer);
        // Unknown fields that Read stored on this object are written last, after field 4, so a
        // message that is read and then written again still carries them.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fills an ntf_emoticon from the fields of the current message and returns it. When obj is
    /// null, a new object is created at the first field, or after the loop if the message has no
    /// fields, so the result is never null. When obj is supplied, fields on the wire overwrite its
    /// members and absent ones keep their values, which merges the message into the existing
    /// object.
    /// </summary>
    static global::common.protocol.g2c.ntf_emoticon Read(global::common.protocol.g2c.ntf_emoticon obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader yields the next field number, and a value of 0 or less ends the loop at
        // the end of the message. Fields may arrive in any order, and a number seen twice is
        // assigned twice, so the last value wins.
        while ((field = reader.ReadFieldHeader()) > 0) switch(field) {
            case 1:
                // Every case repeats this lazy creation because any field may be the first one.
                // NoteObject registers the new object with the reader before its members are
                // filled.
                if(obj == null) ProtoReader.NoteObject(obj = new global::common.protocol.g2c.ntf_emoticon(), reader);
                #pragma warning disable 168, 219
                // enumValue keeps the raw wire number so that the default case can report the
                // exact number that failed to map.
                int enumValue; // needed for any enum field
                #pragma warning restore 168, 219
                // The wire number is mapped back through a table that mirrors the writer's: for
                // example, 215 becomes g2c_ntf_emoticon and 201 becomes g2c_ntf_enter_room. The
                // enum's own numeric values are never consulted, so reordering its members does
                // not change the wire.
                switch(enumValue = reader.ReadInt32())
                {
                    case 0: obj.msg_id = global::common.protocol.message_id.none; break;
                    case 1: obj.msg_id = global::common.protocol.message_id.c2g_req_authentication; break;
                    case 2: obj.msg_id = global::common.protocol.message_id.c2g_req_join_stage; break;
                    case 3: obj.msg_id = global::common.protocol.message_id.c2g_req_enter_room; break;
                    case 4: obj.msg_id = global::common.protocol.message_id.c2g_rep_player_action; break;
                    case 5: obj.msg_id = global::common.protocol.message_id.c2g_req_auto_play; break;
                    case 6: obj.msg_id = global::common.protocol.message_id.c2g_req_emoticon; break;
                    // Numbers that fall in the gaps of this table, such as 7 or 19, reach the
                    // default case below and throw.
                    case 20: obj.msg_id = global::common.protocol.message_id.c2g_req_exit_game; break;
                    case 60: obj.msg_id = global::common.protocol.message_id.c2g_req_ping; break;
                    case 90: obj.msg_id = global::common.protocol.message_id.c2g_req_cheat_open; break;
                    case 91: obj.msg_id = global::common.protocol.message_id.c2g_req_cheat_addcmd; break;
                    case 92: obj.msg_id = global::common.protocol.message_id.c2g_req_cheat_close; break;
                    case 93: obj.msg_id = global::common.protocol.message_id.c2g_req_reenter_stage; break;
                    case 94: obj.msg_id = global::common.protocol.message_id.c2g_req_validate_stage; break;
                    case 100: obj.msg_id = global::common.protocol.message_id.g2c_ntf_start_authentication; break;
                    case 101: obj.msg_id = global::common.protocol.message_id.g2c_rep_authentication; break;
                    case 102: obj.msg_id = global::common.protocol.message_id.g2c_rep_validate_stage; break;
                    case 103: obj.msg_id = global::common.protocol.message_id.g2c_ntf_join_stage; break;
                    case 104: obj.msg_id = global::common.protocol.message_id.g2c_rep_join_stage; break;
                    case 105: obj.msg_id = global::common.protocol.message_id.g2c_ntf_start_game_reenter; break;
                    case 106: obj.msg_id = global::common.protocol.message_id.g2c_rep_reenter_stage; break;
                    case 200: obj.msg_id = global::common.protocol.message_id.g2c_rep_enter_room; break;
                    case 201: obj.msg_id = global::common.protocol.message_id.g2c_ntf_enter_room; break;
                    case 202: obj.msg_id = global::common.protocol.message_id.g2c_ntf_cheat_list; break;
                    case 203: obj.msg_id = global::common.protocol.message_id.g2c_ntf_loading_wait; break;
                    case 204: obj.msg_id = global::common.protocol.message_id.g2c_ntf_ready_game; break;
                    case 205: obj.msg_id = global::common.protocol.message_id.g2c_ntf_show_all_player; break;
                    case 206: obj.msg_id = global::common.protocol.message_id.g2c_ntf_select_player_turn_order; break;
                    case 207: obj.msg_id = global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result; break;
                    case 208: obj.msg_id = global::common.protocol.message_id.g2c_ntf_start_game; break;
                    case 209: obj.msg_id = global::common.protocol.message_id.g2c_ntf_user_bankruptcy; break;
                    case 210: obj.msg_id = global::common.protocol.message_id.g2c_req_player_action; break;
                    case 211: obj.msg_id = global::common.protocol.message_id.g2c_rep_player_action_result; break;
                    case 212: obj.msg_id = global::common.protocol.message_id.g2c_ntf_player_action; break;
                    case 213: obj.msg_id = global::common.protocol.message_id.g2c_ntf_player_action_result; break;
                    case 214: obj.msg_id = global::common.protocol.message_id.g2c_ntf_auto_play; break;
                    case 215: obj.msg_id = global::common.protocol.message_id.g2c_ntf_emoticon; break;
                    case 216: obj.msg_id = global::common.protocol.message_id.g2c_ntf_exit_game; break;
                    case 217: obj.msg_id = global::common.protocol.message_id.g2c_ntf_game_operation; break;
                    case 218: obj.msg_id = global::common.protocol.message_id.g2c_ntf_game_reward; break;
                    case 219: obj.msg_id = global::common.protocol.message_id.g2c_ntf_verify_gamestatus; break;
                    case 220: obj.msg_id = global::common.protocol.message_id.g2c_ntf_system_message; break;
                    case 221: obj.msg_id = global::common.protocol.message_id.g2c_ntf_system_message_cheat; break;
                    case 222: obj.msg_id = global::common.protocol.message_id.g2c_ntf_system_message_error; break;
                    case 260: obj.msg_id = global::common.protocol.message_id.g2c_rep_pong; break;
                    case 300: obj.msg_id = global::common.protocol.message_id.c2m_req_authentication; break;
                    case 301: obj.msg_id = global::common.protocol.message_id.c2m_req_join_match; break;
                    case 302: obj.msg_id = global::common.protocol.message_id.c2m_req_cancel_match; break;
                    case 350: obj.msg_id = global::common.protocol.message_id.m2c_ntf_start_authentication; break;
                    case 351: obj.msg_id = global::common.protocol.message_id.m2c_rep_authentication; break;
                    case 352: obj.msg_id = global::common.protocol.message_id.m2c_rep_join_match; break;
                    case 353: obj.msg_id = global::common.protocol.message_id.m2c_rep_cancel_match; break;
                    case 354: obj.msg_id = global::common.protocol.message_id.m2c_ntf_cancel_match; break;
                    case 355: obj.msg_id = global::common.protocol.message_id.m2c_ntf_succeed_match; break;
                    case 1001: obj.msg_id = global::common.protocol.message_id.local_internal_connected; break;
                    case 1002: obj.msg_id = global::common.protocol.message_id.local_internal_session_closed; break;
                    case 1003: obj.msg_id = global::common.protocol.message_id.local_internal_error_occurred; break;
                    case 10001: obj.msg_id = global::common.protocol.message_id.client_internal_ntf_connect; break;
                    case 10002: obj.msg_id = global::common.protocol.message_id.client_internal_ntf_connected; break;
                    case 10003: obj.msg_id = global::common.protocol.message_id.client_internal_ntf_disconnected; break;
                    case 10009: obj.msg_id = global::common.protocol.message_id.client_internal_ntf_error; break;
                    // An unlisted number throws instead of being kept as extension data. A peer
                    // that sends a message_id missing from this table therefore makes the whole
                    // read fail.
                    default: reader.ThrowEnumException(typeof(global::common.protocol.message_id), enumValue); break;
                }
                break;
            case 2:
                if(obj == null) ProtoReader.NoteObject(obj = new global::common.protocol.g2c.ntf_emoticon(), reader);
                // result is assigned whenever field 2 appears, including an explicit 0, even
                // though the writer never sends 0 for it.
                obj.result = reader.ReadInt32();
                break;
            case 3:
                if(obj == null) ProtoReader.NoteObject(obj = new global::common.protocol.g2c.ntf_emoticon(), reader);
                // Read as a 64-bit value, matching the WriteInt64 used for field 3.
                obj.user_id = reader.ReadInt64();
                break;
            // Field 4 fills emoticon_id with no range check, so any int the peer sends is stored
            // as it is.
            case 4:
                if(obj == null) ProtoReader.NoteObject(obj = new global::common.protocol.g2c.ntf_emoticon(), reader);
                obj.emoticon_id = reader.ReadInt32();
                break;
            // Any other field number, for example 5, is kept on the object as extension data
            // instead of being dropped, and Write re-emits it after field 4.
            default:
                if(obj == null) ProtoReader.NoteObject(obj = new global::common.protocol.g2c.ntf_emoticon(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        // Reached when the message has no fields at all, as with an empty payload: a new object is
        // still created and returned, with every member at its starting value.
        if(obj == null) ProtoReader.NoteObject(obj = new global::common.protocol.g2c.ntf_emoticon(), reader);
        return obj;
    }
   /// <summary>
   /// Writes one ntf_enter_room with the same msg_id and result rules as the emoticon writer, then
   /// the all_users list as repeated field 3, then any stored unknown fields. Each all_users value
   /// is written as its own field rather than in packed form, so each id costs an extra key byte.
   /// </summary>
   static void Write(global::common.protocol.g2c.ntf_enter_room obj, ProtoBuf.ProtoWriter writer)
    {
        // As with ntf_emoticon, an instance of a subclass throws here instead of being written.
        if ((object)obj.GetType() != typeof(global::common.protocol.g2c.ntf_enter_room)) ThrowUnexpectedSubtype(typeof(global::common.protocol.g2c.ntf_enter_room), obj.GetType());
        var tmp = obj.msg_id;
        // The value left out here is g2c_ntf_enter_room, this message's own id. An emoticon id set
        // on this message is therefore written out as 215.
        if(tmp != global::common.protocol.message_id.g2c_ntf_enter_room)
        {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // This is the same member-to-number table as in the emoticon writer and the reader. A
        // member added to one table must be added to every table, or writing or reading that
        // member throws.
        switch(tmp)
        {
            case global::common.protocol.message_id.none: ProtoWriter.WriteInt32(0, writer); break;
            case global::common.protocol.message_id.c2g_req_authentication: ProtoWriter.WriteInt32(1, writer); break;
            case global::common.protocol.message_id.c2g_req_join_stage: ProtoWriter.WriteInt32(2, writer); break;
            case global::common.protocol.message_id.c2g_req_enter_room: ProtoWriter.WriteInt32(3, writer); break;
            case global::common.protocol.message_id.c2g_rep_player_action: ProtoWriter.WriteInt32(4, writer); break;
            case global::common.protocol.message_id.c2g_req_auto_play: ProtoWriter.WriteInt32(5, writer); break;
            case global::common.protocol.message_id.c2g_req_emoticon: ProtoWriter.WriteInt32(6, writer); break;
            case global::common.protocol.message_id.c2g_req_exit_game: ProtoWriter.WriteInt32(20, writer); break;
            case global::common.protocol.message_id.c2g_req_ping: ProtoWriter.WriteInt32(60, writer); break;
            case global::common.protocol.message_id.c2g_req_cheat_open: ProtoWriter.WriteInt32(90, writer); break;
            case global::common.protocol.message_id.c2g_req_cheat_addcmd: ProtoWriter.WriteInt32(91, writer); break;
            case global::common.protocol.message_id.c2g_req_cheat_close: ProtoWriter.WriteInt32(92, writer); break;
            case global::common.protocol.message_id.c2g_req_reenter_stage: ProtoWriter.WriteInt32(93, writer); break;
            case global::common.protocol.message_id.c2g_req_validate_stage: ProtoWriter.WriteInt32(94, writer); break;
            case global::common.protocol.message_id.g2c_ntf_start_authentication: ProtoWriter.WriteInt32(100, writer); break;
            case global::common.protocol.message_id.g2c_rep_authentication: ProtoWriter.WriteInt32(101, writer); break;
            case global::common.protocol.message_id.g2c_rep_validate_stage: ProtoWriter.WriteInt32(102, writer); break;
            case global::common.protocol.message_id.g2c_ntf_join_stage: ProtoWriter.WriteInt32(103, writer); break;
            case global::common.protocol.message_id.g2c_rep_join_stage: ProtoWriter.WriteInt32(104, writer); break;
            case global::common.protocol.message_id.g2c_ntf_start_game_reenter: ProtoWriter.WriteInt32(105, writer); break;
            case global::common.protocol.message_id.g2c_rep_reenter_stage: ProtoWriter.WriteInt32(106, writer); break;
            case global::common.protocol.message_id.g2c_rep_enter_room: ProtoWriter.WriteInt32(200, writer); break;
            case global::common.protocol.message_id.g2c_ntf_enter_room: ProtoWriter.WriteInt32(201, writer); break;
            case global::common.protocol.message_id.g2c_ntf_cheat_list: ProtoWriter.WriteInt32(202, writer); break;
            case global::common.protocol.message_id.g2c_ntf_loading_wait: ProtoWriter.WriteInt32(203, writer); break;
            case global::common.protocol.message_id.g2c_ntf_ready_game: ProtoWriter.WriteInt32(204, writer); break;
            case global::common.protocol.message_id.g2c_ntf_show_all_player: ProtoWriter.WriteInt32(205, writer); break;
            case global::common.protocol.message_id.g2c_ntf_select_player_turn_order: ProtoWriter.WriteInt32(206, writer); break;
            case global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result: ProtoWriter.WriteInt32(207, writer); break;
            case global::common.protocol.message_id.g2c_ntf_start_game: ProtoWriter.WriteInt32(208, writer); break;
            case global::common.protocol.message_id.g2c_ntf_user_bankruptcy: ProtoWriter.WriteInt32(209, writer); break;
            case global::common.protocol.message_id.g2c_req_player_action: ProtoWriter.WriteInt32(210, writer); break;
            case global::common.protocol.message_id.g2c_rep_player_action_result: ProtoWriter.WriteInt32(211, writer); break;
            case global::common.protocol.message_id.g2c_ntf_player_action: ProtoWriter.WriteInt32(212, writer); break;
            case global::common.protocol.message_id.g2c_ntf_player_action_result: ProtoWriter.WriteInt32(213, writer); break;
            case global::common.protocol.message_id.g2c_ntf_auto_play: ProtoWriter.WriteInt32(214, writer); break;
            case global::common.protocol.message_id.g2c_ntf_emoticon: ProtoWriter.WriteInt32(215, writer); break;
            case global::common.protocol.message_id.g2c_ntf_exit_game: ProtoWriter.WriteInt32(216, writer); break;
            case global::common.protocol.message_id.g2c_ntf_game_operation: ProtoWriter.WriteInt32(217, writer); break;
            case global::common.protocol.message_id.g2c_ntf_game_reward: ProtoWriter.WriteInt32(218, writer); break;
            case global::common.protocol.message_id.g2c_ntf_verify_gamestatus: ProtoWriter.WriteInt32(219, writer); break;
            case global::common.protocol.message_id.g2c_ntf_system_message: ProtoWriter.WriteInt32(220, writer); break;
            case global::common.protocol.message_id.g2c_ntf_system_message_cheat: ProtoWriter.WriteInt32(221, writer); break;
            case global::common.protocol.message_id.g2c_ntf_system_message_error: ProtoWriter.WriteInt32(222, writer); break;
            case global::common.protocol.message_id.g2c_rep_pong: ProtoWriter.WriteInt32(260, writer); break;
            case global::common.protocol.message_id.c2m_req_authentication: ProtoWriter.WriteInt32(300, writer); break;
            case global::common.protocol.message_id.c2m_req_join_match: ProtoWriter.WriteInt32(301, writer); break;
            case global::common.protocol.message_id.c2m_req_cancel_match: ProtoWriter.WriteInt32(302, writer); break;
            case global::common.protocol.message_id.m2c_ntf_start_authentication: ProtoWriter.WriteInt32(350, writer); break;
            case global::common.protocol.message_id.m2c_rep_authentication: ProtoWriter.WriteInt32(351, writer); break;
            case global::common.protocol.message_id.m2c_rep_join_match: ProtoWriter.WriteInt32(352, writer); break;
            case global::common.protocol.message_id.m2c_rep_cancel_match: ProtoWriter.WriteInt32(353, writer); break;
            case global::common.protocol.message_id.m2c_ntf_cancel_match: ProtoWriter.WriteInt32(354, writer); break;
            case global::common.protocol.message_id.m2c_ntf_succeed_match: ProtoWriter.WriteInt32(355, writer); break;
            case global::common.protocol.message_id.local_internal_connected: ProtoWriter.WriteInt32(1001, writer); break;
            case global::common.protocol.message_id.local_internal_session_closed: ProtoWriter.WriteInt32(1002, writer); break;
            case global::common.protocol.message_id.local_internal_error_occurred: ProtoWriter.WriteInt32(1003, writer); break;
            case global::common.protocol.message_id.client_internal_ntf_connect: ProtoWriter.WriteInt32(10001, writer); break;
            case global::common.protocol.message_id.client_internal_ntf_connected: ProtoWriter.WriteInt32(10002, writer); break;
            case global::common.protocol.message_id.client_internal_ntf_disconnected: ProtoWriter.WriteInt32(10003, writer); break;
            case global::common.protocol.message_id.client_internal_ntf_error: ProtoWriter.WriteInt32(10009, writer); break;
            // As above, an unmapped value throws after the field-1 header is already in writer.
            default: ProtoWriter.ThrowEnumException(writer, tmp); break;
        }
        }
        // result follows the same rule as in the emoticon writer: 0 is never sent.
        if(obj.result != default(int)) 
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.result, writer);
        }
        // A null list and an empty list both produce no bytes for field 3, so the two cases look
        // the same on the wire.
        if(obj.all_users != null)
        {
          // Items are written in list order, and duplicates are written as they stand, with no
          // sorting or de-duplication.
          foreach(var item in obj.all_users)
          {
            // Each element gets its own key byte, 0x18 for field 3 as a varint, so a list holding
            // ids 5 and 7 becomes 0x18 0x05 0x18 0x07.
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            // A negative id becomes a ten-byte varint, because WriteInt64 follows the protobuf
            // rule for negative values.
            ProtoWriter.WriteInt64(item, writer);

          }
        }
        // Stored unknown fields come after every all_users entry, so they follow field 3 on the
        // wire.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

}
