#pragma warning disable CS1591, CS0612

public sealed partial class protocol_serializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Reads one ntf_game_reward from the reader's current message and returns it. When value is
    /// non-null, the fields are merged into that instance: scalar fields found in the input
    /// overwrite what it held, fields absent from the input keep their current values, and the same
    /// instance is returned. When value is null, a new instance is made on the first field, or at
    /// the end if the input has no fields at all, so the result is never null. Field numbers 1 to
    /// 35 are decoded here, and any other number goes to the default branch.
    /// </summary>
    private static global::common.protocol.g2c.ntf_game_reward Read(global::common.protocol.g2c.ntf_game_reward value, global::ProtoBuf.ProtoReader source) {
        // Starts at the enum's default and is copied into msg_id only after a field 1 has been
        // read and mapped, so a message without field 1 leaves msg_id untouched.
        global::common.protocol.message_id xval = default(global::common.protocol.message_id);
        // Holds only the number of the header just read. The header's wire type stays on source,
        // where the read calls in each case and the list branches in cases 26 to 28 consult it.
        int field;
        // ReadFieldHeader returns the next field number, or zero once the current message or the
        // input is exhausted, which ends the loop. The loop has no braces of its own because the
        // switch is its whole body, so each case's break leaves only the switch and the loop goes
        // on to the next header.
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field) {
            case 1:
                // Every branch, including default, repeats this lazy creation, so the object
                // exists before its first assignment whatever field comes first. NoteObject
                // records the new instance with the reader right after it is made, before any of
                // its fields are set.
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                // The varint is read as a 32-bit integer and cast straight to the enum. The cast
                // does not check the number, so the switch below is what rejects numbers that have
                // no member.
                xval = (global::common.protocol.message_id)source.ReadInt32();
                // Each case number here must match the number the writer emits for the same name.
                // For example, the writer sends the literal 200 for g2c_rep_enter_room, so 200 must
                // keep mapping back to g2c_rep_enter_room. Changing either side alone breaks the round
                // trip.
                switch ((int)xval) {
                // A zero on the wire maps to none. An explicit field 1 holding 0 therefore still
                // passes through this switch and sets msg_id to none.
                case 0:
                    xval = global::common.protocol.message_id.none;
                    break;
                case 1:
                    xval = global::common.protocol.message_id.c2g_req_authentication;
                    break;
                case 2:
                    xval = global::common.protocol.message_id.c2g_req_join_stage;
                    break;
                case 3:
                    xval = global::common.protocol.message_id.c2g_req_enter_room;
                    break;
                case 4:
                    xval = global::common.protocol.message_id.c2g_rep_player_action;
                    break;
                case 5:
                    xval = global::common.protocol.message_id.c2g_req_auto_play;
                    break;
                case 6:
                    xval = global::common.protocol.message_id.c2g_req_emoticon;
                    break;
                // Numbers between the listed cases, such as 7 to 19, have no member here and fall
                // to the default branch.
                case 20:
                    xval = global::common.protocol.message_id.c2g_req_exit_game;
                    break;
                case 60:
                    xval = global::common.protocol.message_id.c2g_req_ping;
                    break;
                case 90:
                    xval = global::common.protocol.message_id.c2g_req_cheat_open;
                    break;
                case 91:
                    xval = global::common.protocol.message_id.c2g_req_cheat_addcmd;
                    break;
                case 92:
                    xval = global::common.protocol.message_id.c2g_req_cheat_close;
                    break;
                case 93:
                    xval = global::common.protocol.message_id.c2g_req_reenter_stage;
                    break;
                case 94:
                    xval = global::common.protocol.message_id.c2g_req_validate_stage;
                    break;
                // Numbers from 100 up take two varint bytes, while 0 to 94 fit in one, since a
                // single varint byte carries values up to 127.
                case 100:
                    xval = global::common.protocol.message_id.g2c_ntf_start_authentication;
                    break;
                case 101:
                    xval = global::common.protocol.message_id.g2c_rep_authentication;
                    break;
                case 102:
                    xval = global::common.protocol.message_id.g2c_rep_validate_stage;
                    break;
                case 103:
                    xval = global::common.protocol.message_id.g2c_ntf_join_stage;
                    break;
                case 104:
                    xval = global::common.protocol.message_id.g2c_rep_join_stage;
                    break;
                case 105:
                    xval = global::common.protocol.message_id.g2c_ntf_start_game_reenter;
                    break;
                case 106:
                    xval = global::common.protocol.message_id.g2c_rep_reenter_stage;
                    break;
                case 200:
                    xval = global::common.protocol.message_id.g2c_rep_enter_room;
                    break;
                case 201:
                    xval = global::common.protocol.message_id.g2c_ntf_enter_room;
                    break;
                case 202:
                    xval = global::common.protocol.message_id.g2c_ntf_cheat_list;
                    break;
                case 203:
                    xval = global::common.protocol.message_id.g2c_ntf_loading_wait;
                    break;
                case 204:
                    xval = global::common.protocol.message_id.g2c_ntf_ready_game;
                    break;
                case 205:
                    xval = global::common.protocol.message_id.g2c_ntf_show_all_player;
                    break;
                case 206:
                    xval = global::common.protocol.message_id.g2c_ntf_select_player_turn_order;
                    break;
                case 207:
                    xval = global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result;
                    break;
                case 208:
                    xval = global::common.protocol.message_id.g2c_ntf_start_game;
                    break;
                case 209:
                    xval = global::common.protocol.message_id.g2c_ntf_user_bankruptcy;
                    break;
                case 210:
                    xval = global::common.protocol.message_id.g2c_req_player_action;
                    break;
                case 211:
                    xval = global::common.protocol.message_id.g2c_rep_player_action_result;
                    break;
                case 212:
                    xval = global::common.protocol.message_id.g2c_ntf_player_action;
                    break;
                case 213:
                    xval = global::common.protocol.message_id.g2c_ntf_player_action_result;
                    break;
                case 214:
                    xval = global::common.protocol.message_id.g2c_ntf_auto_play;
                    break;
                case 215:
                    xval = global::common.protocol.message_id.g2c_ntf_emoticon;
                    break;
                case 216:
                    xval = global::common.protocol.message_id.g2c_ntf_exit_game;
                    break;
                case 217:
                    xval = global::common.protocol.message_id.g2c_ntf_game_operation;
                    break;
                case 218:
                    xval = global::common.protocol.message_id.g2c_ntf_game_reward;
                    break;
                case 219:
                    xval = global::common.protocol.message_id.g2c_ntf_verify_gamestatus;
                    break;
                case 220:
                    xval = global::common.protocol.message_id.g2c_ntf_system_message;
                    break;
                case 221:
                    xval = global::common.protocol.message_id.g2c_ntf_system_message_cheat;
                    break;
                case 222:
                    xval = global::common.protocol.message_id.g2c_ntf_system_message_error;
                    break;
                // 260 follows 222 with nothing in between, so 223 to 259 all throw in the default
                // branch.
                case 260:
                    xval = global::common.protocol.message_id.g2c_rep_pong;
                    break;
                case 300:
                    xval = global::common.protocol.message_id.c2m_req_authentication;
                    break;
                case 301:
                    xval = global::common.protocol.message_id.c2m_req_join_match;
                    break;
                case 302:
                    xval = global::common.protocol.message_id.c2m_req_cancel_match;
                    break;
                case 350:
                    xval = global::common.protocol.message_id.m2c_ntf_start_authentication;
                    break;
                case 351:
                    xval = global::common.protocol.message_id.m2c_rep_authentication;
                    break;
                case 352:
                    xval = global::common.protocol.message_id.m2c_rep_join_match;
                    break;
                case 353:
                    xval = global::common.protocol.message_id.m2c_rep_cancel_match;
                    break;
                case 354:
                    xval = global::common.protocol.message_id.m2c_ntf_cancel_match;
                    break;
                case 355:
                    xval = global::common.protocol.message_id.m2c_ntf_succeed_match;
                    break;
                // Ids from 1001 up also take two varint bytes. For example, 10009 is sent as 0x99
                // 0x4E, since 10009 is 78 times 128 plus 25.
                case 1001:
                    xval = global::common.protocol.message_id.local_internal_connected;
                    break;
                case 1002:
                    xval = global::common.protocol.message_id.local_internal_session_closed;
                    break;
                case 1003:
                    xval = global::common.protocol.message_id.local_internal_error_occurred;
                    break;
                case 10001:
                    xval = global::common.protocol.message_id.client_internal_ntf_connect;
                    break;
                case 10002:
                    xval = global::common.protocol.message_id.client_internal_ntf_connected;
                    break;
                case 10003:
                    xval = global::common.protocol.message_id.client_internal_ntf_disconnected;
                    break;
                case 10009:
                    xval = global::common.protocol.message_id.client_internal_ntf_error;
                    break;
                default:
                    // An unmapped number throws instead of being stored, which ends the whole read
                    // with an exception, not just this field. Fields read before it stay set on
                    // the object, which matters when the caller passed in an existing instance.
                    source.ThrowEnumException(typeof(global::common.protocol.message_id), (int)xval);
                    break;
                }
                // If field 1 appears more than once, each occurrence is mapped and assigned in
                // turn, so the last one wins. The same last-wins rule holds for every scalar field
                // below.
                value.msg_id = xval;
                break;
            case 2:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                // A zero result is still stored when it arrives on the wire. When field 2 is
                // absent, the member keeps whatever the instance already held.
                value.result = source.ReadInt32();
                break;
            case 3:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                // Fields 3, 6 to 8 and 15 to 25 are read with ReadInt64, and the other numeric
                // scalars with ReadInt32. For non-negative numbers both widths use the same varint
                // encoding on the wire, so the width chosen here limits the range a value can
                // have.
                value.account_uid = source.ReadInt64();
                break;
            case 4:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                value.reward_character_exp = source.ReadInt32();
                break;
            case 5:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                value.reward_character_add_exp = source.ReadInt32();
                break;
            case 6:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                value.reward_poly = source.ReadInt64();
                break;
            case 7:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                value.reward_gold = source.ReadInt64();
                break;
            case 8:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                value.reward_add_gold = source.ReadInt64();
                break;
            case 9:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                // Field 9 is read as a 32-bit integer, although the neighbouring amounts in fields
                // 6 to 8 use 64 bits.
                value.reward_dia = source.ReadInt32();
                break;
            case 10:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                // Fields 10, 11 and 12 are separate scalars, and nothing requires them to arrive
                // together. A message can set any subset of them, and the rest keep their earlier
                // values.
                value.reward_item_id = source.ReadInt32();
                break;
            case 11:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                value.reward_item_grade = source.ReadInt32();
                break;
            case 12:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                value.reward_item_count = source.ReadInt32();
                break;
            case 13:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                value.reward_starcard_db_id = source.ReadInt32();
                break;
            case 14:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                value.reward_starcard_stack_count = source.ReadInt32();
                break;
            case 15:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                value.tour_profit_poly = source.ReadInt64();
                break;
            case 16:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                value.tour_start_poly = source.ReadInt64();
                break;
            case 17:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                value.loan_poly = source.ReadInt64();
                break;
            case 18:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                // Fields 18 to 25 are eight separate 64-bit amounts. No relation between them is
                // checked, and each one simply replaces its member.
                value.extra_poly_line_monopoly_count = source.ReadInt64();
                break;
            case 19:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                value.extra_poly_resort_count = source.ReadInt64();
                break;
            case 20:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                value.extra_poly_global_tv_owner = source.ReadInt64();
                break;
            case 21:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                value.extra_poly_award_count = source.ReadInt64();
                break;
            case 22:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                value.extra_poly_game_bonus = source.ReadInt64();
                break;
            case 23:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                value.extra_poly_monopoly_3 = source.ReadInt64();
                break;
            case 24:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                value.extra_poly_monopoly_resort = source.ReadInt64();
                break;
            case 25:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                value.extra_poly_dome_6 = source.ReadInt64();
                break;
            // The braces give this case its own scope, so the names tmp and fieldNumber can be
            // declared again in cases 27 and 28.
            case 26: {
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                         // The elements are 64-bit. If WinnerList already holds items, new
                         // elements are appended after them rather than replacing them, so merging
                         // into a reused instance grows the list.
                         var tmp = value.WinnerList;
                         // When WinnerList is null, the elements are collected into a new list
                         // held in tmp.
                         if (tmp == null) {tmp = new global::System.Collections.Generic.List<long>(); }
                         // Repeated numbers can arrive in two encodings, and both are accepted.
                         // With any wire type other than String, each element has its own field
                         // header (unpacked). With String, one length-prefixed block holds all the
                         // elements (packed).
                         if (source.WireType != global::ProtoBuf.WireType.String) {
                int fieldNumber = source.FieldNumber;
                // The first element belongs to the header the outer loop already read, so the
                // do-while reads it before checking for more. TryReadFieldHeader then consumes the
                // next header only if it carries the same field number; otherwise it leaves the
                // header unread for the outer ReadFieldHeader. For example, headers 26, 26, 27
                // give two elements here, and 27 is handled on the next pass of the outer loop.
                do { tmp.Add(source.ReadInt64()); } while (source.TryReadFieldHeader(fieldNumber));
 } else { global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                // HasSubValue stays true while bytes of the block remain, and each element is
                // decoded as a varint. For example, the packed list 5, 300 arrives as key 0xD2
                // 0x01, length 3, then 0x05 and 0xAC 0x02.
                while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) { tmp.Add(source.ReadInt64()); }
 // EndSubItem must pair with the StartSubItem above. It checks that the block was read to its end
 // and restores the outer message's limit; skipping it would leave the reader confined to the
 // block.
 global::ProtoBuf.ProtoReader.EndSubItem(token, source); }
                break; }
            case 27: {
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                         // Same two-encoding handling as field 26, here for the 64-bit MoneyList.
                         var tmp = value.MoneyList;
                         if (tmp == null) {tmp = new global::System.Collections.Generic.List<long>(); }
                         if (source.WireType != global::ProtoBuf.WireType.String) {
                int fieldNumber = source.FieldNumber;
                // For example, three unpacked MoneyList elements with no other field between them
                // are all read in one pass of this do-while.
                do { tmp.Add(source.ReadInt64()); } while (source.TryReadFieldHeader(fieldNumber));
 } else { global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) { tmp.Add(source.ReadInt64()); }
 global::ProtoBuf.ProtoReader.EndSubItem(token, source); }
                break; }
            case 28: {
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                         // Same handling again, but ConcertList holds 32-bit integers, so both
                         // branches decode elements with ReadInt32.
                         var tmp = value.ConcertList;
                         if (tmp == null) {tmp = new global::System.Collections.Generic.List<int>(); }
                         if (source.WireType != global::ProtoBuf.WireType.String) {
                int fieldNumber = source.FieldNumber;
                do { tmp.Add(source.ReadInt32()); } while (source.TryReadFieldHeader(fieldNumber));
 } else { global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) { tmp.Add(source.ReadInt32()); }
 global::ProtoBuf.ProtoReader.EndSubItem(token, source); }
                break; }
            case 29:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                // Field 29 is stored as a plain int and is not mapped through an enum switch like
                // field 1, so any 32-bit value is accepted.
                value.endgametype = source.ReadInt32();
                break;
            case 30:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                value.trophy = source.ReadInt32();
                break;
            case 31:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                value.challenge_mode_play_count = source.ReadInt32();
                break;
            case 32:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                value.challenge_mode_lose_count = source.ReadInt32();
                break;
            case 33:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                value.challenge_mode_win_count = source.ReadInt32();
                break;
            case 34:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                // ReadBoolean treats any non-zero varint as true and zero as false.
                value.is_challenge_mode = source.ReadBoolean();
                break;
            case 35:
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                // Field 35 is the highest number decoded here. Any number above it, like any other
                // unlisted number, goes to the default branch.
                value.new_mail_count = source.ReadInt32();
                break;
            default:
                // The object is created here too, so the extension data always has an instance to
                // attach to, even when the first field of the input is unknown.
                if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                // An unrecognised field is not discarded but copied into the object's extension
                // data, so it stays on the object.
                source.AppendExtensionData(value);
                break;
            }
        // Runs only when no instance was passed in and the loop found no fields at all. An empty
        // input therefore yields a new object with constructor defaults rather than null.
        if (value == null) { value = new global::common.protocol.g2c.ntf_game_reward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes one ntf_join_stage as fields 1, 2 and 3 in ascending order, then its extension data.
    /// Fields 1 and 2 are left out when they hold their skip values, g2c_ntf_join_stage and zero,
    /// while field 3 is written every time. Only the fields and extension data are written; no
    /// length prefix or outer header for the message itself is produced here.
    /// </summary>
    private static void Write(global::common.protocol.g2c.ntf_join_stage value, global::ProtoBuf.ProtoWriter dest) {
        // Only the exact type is accepted. An instance of a derived type throws via
        // ThrowUnexpectedSubtype, since this method writes only the fields declared for
        // ntf_join_stage. value must not be null, because calling GetType on null throws a
        // NullReferenceException before anything is written.
        if (value.GetType() != typeof(global::common.protocol.g2c.ntf_join_stage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::common.protocol.g2c.ntf_join_stage), value.GetType());
        // g2c_ntf_join_stage is treated as this message's default and is not written, which saves the
        // bytes of field 1 in the usual case. The reading side must then treat a missing field 1
        // as g2c_ntf_join_stage, or the id is lost.
        if (value.msg_id != (global::common.protocol.message_id.g2c_ntf_join_stage)) {
            // The key for field 1 with wire type Variant is the single byte 8, which is 1 shifted
            // left by three bits, combined with wire type 0.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // Each listed member is written as a varint through WriteInt32. Members below 200 and
            // from 300 up are written by casting the member to int, so their wire number follows
            // the enum definition and must keep matching the numbers Read expects. For example,
            // g2c_rep_enter_room is written as 200, encoded as 0xC8 0x01.
            switch (value.msg_id)
            {
                case global::common.protocol.message_id.none:
                    // none is written explicitly as 0 when set, because only g2c_ntf_join_stage is
                    // skipped by the check above. Read maps that 0 back to none.
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.none)), dest);
                    break;
                case global::common.protocol.message_id.c2g_req_authentication:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.c2g_req_authentication)), dest);
                    break;
                case global::common.protocol.message_id.c2g_req_join_stage:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.c2g_req_join_stage)), dest);
                    break;
                case global::common.protocol.message_id.c2g_req_enter_room:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.c2g_req_enter_room)), dest);
                    break;
                case global::common.protocol.message_id.c2g_rep_player_action:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.c2g_rep_player_action)), dest);
                    break;
                case global::common.protocol.message_id.c2g_req_auto_play:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.c2g_req_auto_play)), dest);
                    break;
                case global::common.protocol.message_id.c2g_req_emoticon:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.c2g_req_emoticon)), dest);
                    break;
                case global::common.protocol.message_id.c2g_req_exit_game:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.c2g_req_exit_game)), dest);
                    break;
                case global::common.protocol.message_id.c2g_req_ping:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.c2g_req_ping)), dest);
                    break;
                case global::common.protocol.message_id.c2g_req_cheat_open:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.c2g_req_cheat_open)), dest);
                    break;
                case global::common.protocol.message_id.c2g_req_cheat_addcmd:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.c2g_req_cheat_addcmd)), dest);
                    break;
                case global::common.protocol.message_id.c2g_req_cheat_close:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.c2g_req_cheat_close)), dest);
                    break;
                case global::common.protocol.message_id.c2g_req_reenter_stage:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.c2g_req_reenter_stage)), dest);
                    break;
                case global::common.protocol.message_id.c2g_req_validate_stage:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.c2g_req_validate_stage)), dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_start_authentication:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.g2c_ntf_start_authentication)), dest);
                    break;
                case global::common.protocol.message_id.g2c_rep_authentication:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.g2c_rep_authentication)), dest);
                    break;
                case global::common.protocol.message_id.g2c_rep_validate_stage:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.g2c_rep_validate_stage)), dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_join_stage:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.g2c_ntf_join_stage)), dest);
                    break;
                case global::common.protocol.message_id.g2c_rep_join_stage:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.g2c_rep_join_stage)), dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_start_game_reenter:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.g2c_ntf_start_game_reenter)), dest);
                    break;
                case global::common.protocol.message_id.g2c_rep_reenter_stage:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.g2c_rep_reenter_stage)), dest);
                    break;
                case global::common.protocol.message_id.g2c_rep_enter_room:
                    // This literal must equal the number the reading side maps to g2c_rep_enter_room.
                    // The same holds for each literal from 200 to 260 below. If the enum's number
                    // is changed, these lines must change with it.
                    global::ProtoBuf.ProtoWriter.WriteInt32(200, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_enter_room:
                    global::ProtoBuf.ProtoWriter.WriteInt32(201, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_cheat_list:
                    global::ProtoBuf.ProtoWriter.WriteInt32(202, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_loading_wait:
                    global::ProtoBuf.ProtoWriter.WriteInt32(203, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_ready_game:
                    global::ProtoBuf.ProtoWriter.WriteInt32(204, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_show_all_player:
                    global::ProtoBuf.ProtoWriter.WriteInt32(205, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_select_player_turn_order:
                    global::ProtoBuf.ProtoWriter.WriteInt32(206, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result:
                    global::ProtoBuf.ProtoWriter.WriteInt32(207, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_start_game:
                    global::ProtoBuf.ProtoWriter.WriteInt32(208, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_user_bankruptcy:
                    global::ProtoBuf.ProtoWriter.WriteInt32(209, dest);
                    break;
                case global::common.protocol.message_id.g2c_req_player_action:
                    global::ProtoBuf.ProtoWriter.WriteInt32(210, dest);
                    break;
                case global::common.protocol.message_id.g2c_rep_player_action_result:
                    global::ProtoBuf.ProtoWriter.WriteInt32(211, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_player_action:
                    global::ProtoBuf.ProtoWriter.WriteInt32(212, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_player_action_result:
                    global::ProtoBuf.ProtoWriter.WriteInt32(213, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_auto_play:
                    global::ProtoBuf.ProtoWriter.WriteInt32(214, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_emoticon:
                    global::ProtoBuf.ProtoWriter.WriteInt32(215, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_exit_game:
                    global::ProtoBuf.ProtoWriter.WriteInt32(216, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_game_operation:
                    global::ProtoBuf.ProtoWriter.WriteInt32(217, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_game_reward:
                    global::ProtoBuf.ProtoWriter.WriteInt32(218, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_verify_gamestatus:
                    global::ProtoBuf.ProtoWriter.WriteInt32(219, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_system_message:
                    global::ProtoBuf.ProtoWriter.WriteInt32(220, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_system_message_cheat:
                    global::ProtoBuf.ProtoWriter.WriteInt32(221, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_system_message_error:
                    global::ProtoBuf.ProtoWriter.WriteInt32(222, dest);
                    break;
                case global::common.protocol.message_id.g2c_rep_pong:
                    global::ProtoBuf.ProtoWriter.WriteInt32(260, dest);
                    break;
                // From here on the numbers again come from casting the enum, as for the members
                // before 200. Renumbering one of these members changes its bytes on the wire.
                case global::common.protocol.message_id.c2m_req_authentication:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.c2m_req_authentication)), dest);
                    break;
                case global::common.protocol.message_id.c2m_req_join_match:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.c2m_req_join_match)), dest);
                    break;
                case global::common.protocol.message_id.c2m_req_cancel_match:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.c2m_req_cancel_match)), dest);
                    break;
                case global::common.protocol.message_id.m2c_ntf_start_authentication:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.m2c_ntf_start_authentication)), dest);
                    break;
                case global::common.protocol.message_id.m2c_rep_authentication:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.m2c_rep_authentication)), dest);
                    break;
                case global::common.protocol.message_id.m2c_rep_join_match:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.m2c_rep_join_match)), dest);
                    break;
                case global::common.protocol.message_id.m2c_rep_cancel_match:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.m2c_rep_cancel_match)), dest);
                    break;
                case global::common.protocol.message_id.m2c_ntf_cancel_match:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.m2c_ntf_cancel_match)), dest);
                    break;
                case global::common.protocol.message_id.m2c_ntf_succeed_match:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.m2c_ntf_succeed_match)), dest);
                    break;
                case global::common.protocol.message_id.local_internal_connected:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.local_internal_connected)), dest);
                    break;
                case global::common.protocol.message_id.local_internal_session_closed:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.local_internal_session_closed)), dest);
                    break;
                case global::common.protocol.message_id.local_internal_error_occurred:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.local_internal_error_occurred)), dest);
                    break;
                case global::common.protocol.message_id.client_internal_ntf_connect:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.client_internal_ntf_connect)), dest);
                    break;
                case global::common.protocol.message_id.client_internal_ntf_connected:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.client_internal_ntf_connected)), dest);
                    break;
                case global::common.protocol.message_id.client_internal_ntf_disconnected:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.client_internal_ntf_disconnected)), dest);
                    break;
                case global::common.protocol.message_id.client_internal_ntf_error:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(global::common.protocol.message_id.client_internal_ntf_error)), dest);
                    break;
                default:
                    // A msg_id that is not a listed member, for example a number cast into the
                    // enum, throws here. The header for field 1 was already written, so dest then
                    // holds an incomplete message.
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value.msg_id);
                    break;
            }
        }
        // A zero result is omitted entirely. For example, result 0 adds no bytes, while result 5
        // adds the key byte 16 and the byte 5. A negative result is written as a ten-byte varint,
        // because protobuf sign-extends int32 values to 64 bits.
        if (value.result != (default(int))) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.result, dest);
        }
        // stage_uid has no default check, so field 3 is written even when it is zero. For example,
        // stage_uid 0 gives the key byte 24 followed by 0x00.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(value.stage_uid, dest);
        // Extension data stored on the object, such as unknown fields kept by an earlier read, is
        // appended after the three known fields, so those fields come first in the output.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
}

#pragma warning restore CS1591, CS0612
