/*
 * Serializes and deserializes two game-server notification messages with protobuf-net's low-level
 * ProtoWriter and ProtoReader, inside the partial protocol_serializer TypeModel. Each Write emits
 * fields in ascending number order: msg_id (1) as a varint enum number, then result (2), user_id
 * (3) and action_id (4). For ntf_player_action it also emits the repeated user_choice_list (5),
 * and each Write ends with any unknown fields kept from earlier reads. The Read for
 * ntf_player_action walks field headers until the message ends, creates the target object when it
 * first needs one and registers it with the reader, and stores unrecognized fields as extension
 * data so a later Write can emit them again. The message_id enum is translated through explicit
 * switch tables in both directions, so the number each member gets on the wire is fixed here and
 * must agree between the writers and the reader.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class protocol_serializer : TypeModel {
    /// <summary>
    /// Writes one ntf_player_action to writer. obj must be non-null, because obj.GetType() is
    /// called before anything else. msg_id and result are left out when they hold the value skipped
    /// for them, so those cost no bytes. user_id and action_id are written even when zero, so a
    /// decoder always finds fields 3 and 4 in this message.
    /// </summary>
    private static void Write(global::common.protocol.g2c.ntf_player_action obj, global::ProtoBuf.ProtoWriter writer) {
        // Only the exact type passes this check. Any subclass instance makes
        // ThrowUnexpectedSubtype throw before a byte is written, because this method knows only
        // these five fields and the extension data.
        if (obj.GetType() != typeof(global::common.protocol.g2c.ntf_player_action)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::common.protocol.g2c.ntf_player_action), obj.GetType());
        // msg_id
        {
            global::common.protocol.message_id msgId = obj.msg_id;
            // Field 1 is omitted when msg_id equals g2c_ntf_player_action (212). Read does not
            // assign msg_id when field 1 is absent, so the value comes back only if the object
            // Read fills already holds it.
            if (msgId != global::common.protocol.message_id.g2c_ntf_player_action) {
                // Field 1 uses the varint wire type, and its header byte is 0x08. For example,
                // c2g_req_ping is sent as 0x08 followed by the single varint byte 0x3C (60).
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                // Each enum member maps to a fixed wire number. The numbers come in separate runs
                // with gaps: 0–6, 20, 60, 90–94, 100–106, 200–222, 260, 300–302, 350–355,
                // 1001–1003 and 10001–10003 plus 10009. Read holds the same pairs in reverse, so a
                // new member needs a case with the same number in every table.
                switch (msgId) {
                    // none is sent as 0. It is still written as an explicit field, because only
                    // this message's own kind is skipped, so msg_id none costs the two bytes 0x08
                    // 0x00.
                    case global::common.protocol.message_id.none:
                        ProtoWriter.WriteInt32(0, writer);
                        break;
                    case global::common.protocol.message_id.c2g_req_authentication:
                        ProtoWriter.WriteInt32(1, writer);
                        break;
                    case global::common.protocol.message_id.c2g_req_join_stage:
                        ProtoWriter.WriteInt32(2, writer);
                        break;
                    case global::common.protocol.message_id.c2g_req_enter_room:
                        ProtoWriter.WriteInt32(3, writer);
                        break;
                    case global::common.protocol.message_id.c2g_rep_player_action:
                        ProtoWriter.WriteInt32(4, writer);
                        break;
                    case global::common.protocol.message_id.c2g_req_auto_play:
                        ProtoWriter.WriteInt32(5, writer);
                        break;
                    case global::common.protocol.message_id.c2g_req_emoticon:
                        ProtoWriter.WriteInt32(6, writer);
                        break;
                    case global::common.protocol.message_id.c2g_req_exit_game:
                        ProtoWriter.WriteInt32(20, writer);
                        break;
                    case global::common.protocol.message_id.c2g_req_ping:
                        ProtoWriter.WriteInt32(60, writer);
                        break;
                    case global::common.protocol.message_id.c2g_req_cheat_open:
                        ProtoWriter.WriteInt32(90, writer);
                        break;
                    case global::common.protocol.message_id.c2g_req_cheat_addcmd:
                        ProtoWriter.WriteInt32(91, writer);
                        break;
                    case global::common.protocol.message_id.c2g_req_cheat_close:
                        ProtoWriter.WriteInt32(92, writer);
                        break;
                    case global::common.protocol.message_id.c2g_req_reenter_stage:
                        ProtoWriter.WriteInt32(93, writer);
                        break;
                    case global::common.protocol.message_id.c2g_req_validate_stage:
                        ProtoWriter.WriteInt32(94, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_start_authentication:
                        ProtoWriter.WriteInt32(100, writer);
                        break;
                    case global::common.protocol.message_id.g2c_rep_authentication:
                        ProtoWriter.WriteInt32(101, writer);
                        break;
                    case global::common.protocol.message_id.g2c_rep_validate_stage:
                        ProtoWriter.WriteInt32(102, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_join_stage:
                        ProtoWriter.WriteInt32(103, writer);
                        break;
                    case global::common.protocol.message_id.g2c_rep_join_stage:
                        ProtoWriter.WriteInt32(104, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_start_game_reenter:
                        ProtoWriter.WriteInt32(105, writer);
                        break;
                    case global::common.protocol.message_id.g2c_rep_reenter_stage:
                        ProtoWriter.WriteInt32(106, writer);
                        break;
                    // From here on the wire numbers exceed 127, so each takes two varint bytes.
                    // For example, 200 is encoded as 0xC8 0x01.
                    case global::common.protocol.message_id.g2c_rep_enter_room:
                        ProtoWriter.WriteInt32(200, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_enter_room:
                        ProtoWriter.WriteInt32(201, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_cheat_list:
                        ProtoWriter.WriteInt32(202, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_loading_wait:
                        ProtoWriter.WriteInt32(203, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_ready_game:
                        ProtoWriter.WriteInt32(204, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_show_all_player:
                        ProtoWriter.WriteInt32(205, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_select_player_turn_order:
                        ProtoWriter.WriteInt32(206, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result:
                        ProtoWriter.WriteInt32(207, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_start_game:
                        ProtoWriter.WriteInt32(208, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_user_bankruptcy:
                        ProtoWriter.WriteInt32(209, writer);
                        break;
                    case global::common.protocol.message_id.g2c_req_player_action:
                        ProtoWriter.WriteInt32(210, writer);
                        break;
                    case global::common.protocol.message_id.g2c_rep_player_action_result:
                        ProtoWriter.WriteInt32(211, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_player_action:
                        ProtoWriter.WriteInt32(212, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_player_action_result:
                        ProtoWriter.WriteInt32(213, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_auto_play:
                        ProtoWriter.WriteInt32(214, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_emoticon:
                        ProtoWriter.WriteInt32(215, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_exit_game:
                        ProtoWriter.WriteInt32(216, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_game_operation:
                        ProtoWriter.WriteInt32(217, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_game_reward:
                        ProtoWriter.WriteInt32(218, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_verify_gamestatus:
                        ProtoWriter.WriteInt32(219, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_system_message:
                        ProtoWriter.WriteInt32(220, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_system_message_cheat:
                        ProtoWriter.WriteInt32(221, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_system_message_error:
                        ProtoWriter.WriteInt32(222, writer);
                        break;
                    case global::common.protocol.message_id.g2c_rep_pong:
                        ProtoWriter.WriteInt32(260, writer);
                        break;
                    case global::common.protocol.message_id.c2m_req_authentication:
                        ProtoWriter.WriteInt32(300, writer);
                        break;
                    case global::common.protocol.message_id.c2m_req_join_match:
                        ProtoWriter.WriteInt32(301, writer);
                        break;
                    case global::common.protocol.message_id.c2m_req_cancel_match:
                        ProtoWriter.WriteInt32(302, writer);
                        break;
                    case global::common.protocol.message_id.m2c_ntf_start_authentication:
                        ProtoWriter.WriteInt32(350, writer);
                        break;
                    case global::common.protocol.message_id.m2c_rep_authentication:
                        ProtoWriter.WriteInt32(351, writer);
                        break;
                    case global::common.protocol.message_id.m2c_rep_join_match:
                        ProtoWriter.WriteInt32(352, writer);
                        break;
                    case global::common.protocol.message_id.m2c_rep_cancel_match:
                        ProtoWriter.WriteInt32(353, writer);
                        break;
                    case global::common.protocol.message_id.m2c_ntf_cancel_match:
                        ProtoWriter.WriteInt32(354, writer);
                        break;
                    case global::common.protocol.message_id.m2c_ntf_succeed_match:
                        ProtoWriter.WriteInt32(355, writer);
                        break;
                    // The 1001–1003 and 10001–10009 values also fit in two varint bytes. For
                    // example, 10009 becomes 0x99 0x4E, because 10009 = 78 × 128 + 25.
                    case global::common.protocol.message_id.local_internal_connected:
                        ProtoWriter.WriteInt32(1001, writer);
                        break;
                    case global::common.protocol.message_id.local_internal_session_closed:
                        ProtoWriter.WriteInt32(1002, writer);
                        break;
                    case global::common.protocol.message_id.local_internal_error_occurred:
                        ProtoWriter.WriteInt32(1003, writer);
                        break;
                    case global::common.protocol.message_id.client_internal_ntf_connect:
                        ProtoWriter.WriteInt32(10001, writer);
                        break;
                    case global::common.protocol.message_id.client_internal_ntf_connected:
                        ProtoWriter.WriteInt32(10002, writer);
                        break;
                    case global::common.protocol.message_id.client_internal_ntf_disconnected:
                        ProtoWriter.WriteInt32(10003, writer);
                        break;
                    case global::common.protocol.message_id.client_internal_ntf_error:
                        ProtoWriter.WriteInt32(10009, writer);
                        break;
                    // Any value without a case here reaches ThrowEnumException and aborts the
                    // write. The field 1 header has already gone into the writer at that point.
                    default:
                        global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, msgId);
                        break;
                }
            }
        }
        // result is written only when it is non-zero, and any other value, negative included, gets
        // header 0x10. When field 2 is absent, Read leaves result at whatever the target object
        // already holds.
        int result = obj.result;
        if (result != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        }
        // user_id has no default check and is always emitted under header 0x18, so an id of 0
        // still costs the two bytes 0x18 0x00. Plain (non-zigzag) varint encoding is used, so a
        // negative id takes ten bytes.
        long userId = obj.user_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(userId, writer);
        // action_id is always emitted under header 0x20. For example, an action_id of 5 encodes as
        // 0x20 0x05.
        int actionId = obj.action_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(actionId, writer);
        {
            // A null list writes nothing, and so does an empty list. Both produce the same bytes,
            // so the reader cannot tell them apart.
            global::System.Collections.Generic.List<long> choices = obj.user_choice_list;
            if (choices != null) {
                global::System.Collections.Generic.List<long> items = choices;
                // The List<long> struct enumerator is used directly. Changing the list from
                // elsewhere while it is being written makes MoveNext throw
                // InvalidOperationException.
                global::System.Collections.Generic.List<long>.Enumerator enumerator = items.GetEnumerator();
                while (enumerator.MoveNext()) {
                    long choice = enumerator.Current;
                    // Each element gets its own field-5 header (the unpacked form), and element
                    // order is kept. For example, the list [7, 9] becomes 0x28 0x07 0x28 0x09.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt64(choice, writer);
                }
            }
        }
        // Unknown fields captured by Read's default branch are written after the known ones. A
        // message read and written again by this code therefore still carries the fields it does
        // not understand.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads one ntf_player_action from reader. It merges into obj when one is given, creates a new
    /// instance otherwise, and always returns a non-null object. Fields may arrive in any order and
    /// may repeat. For scalars the last occurrence wins, and field 5 values are appended to the
    /// list held by obj.
    /// </summary>
    private static global::common.protocol.g2c.ntf_player_action Read(global::common.protocol.g2c.ntf_player_action obj, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current message, which ends the loop. A
        // positive result is the field number of the next value, and the reader's WireType then
        // describes how that value is encoded.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    // Every case creates the object on first use and registers it with NoteObject
                    // before reading its value. The guard is repeated in each case because any
                    // field, or an unknown one, may come first.
                    if (obj == null) { global::common.protocol.g2c.ntf_player_action created = new global::common.protocol.g2c.ntf_player_action(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    // The raw number is read as Int32 and mapped back through the same pairs Write
                    // uses. For example, 213 becomes g2c_ntf_player_action_result.
                    int rawMsgId = reader.ReadInt32();
                    switch (rawMsgId) {
                        case 0:
                            // Wire value 0 gives none. Write omits only the message's own kind, so
                            // a 0 here comes from an explicit none in the stream.
                            obj.msg_id = global::common.protocol.message_id.none;
                            break;
                        case 1:
                            obj.msg_id = global::common.protocol.message_id.c2g_req_authentication;
                            break;
                        case 2:
                            obj.msg_id = global::common.protocol.message_id.c2g_req_join_stage;
                            break;
                        case 3:
                            obj.msg_id = global::common.protocol.message_id.c2g_req_enter_room;
                            break;
                        case 4:
                            obj.msg_id = global::common.protocol.message_id.c2g_rep_player_action;
                            break;
                        case 5:
                            obj.msg_id = global::common.protocol.message_id.c2g_req_auto_play;
                            break;
                        case 6:
                            obj.msg_id = global::common.protocol.message_id.c2g_req_emoticon;
                            break;
                        case 20:
                            obj.msg_id = global::common.protocol.message_id.c2g_req_exit_game;
                            break;
                        case 60:
                            obj.msg_id = global::common.protocol.message_id.c2g_req_ping;
                            break;
                        case 90:
                            obj.msg_id = global::common.protocol.message_id.c2g_req_cheat_open;
                            break;
                        case 91:
                            obj.msg_id = global::common.protocol.message_id.c2g_req_cheat_addcmd;
                            break;
                        case 92:
                            obj.msg_id = global::common.protocol.message_id.c2g_req_cheat_close;
                            break;
                        case 93:
                            obj.msg_id = global::common.protocol.message_id.c2g_req_reenter_stage;
                            break;
                        case 94:
                            obj.msg_id = global::common.protocol.message_id.c2g_req_validate_stage;
                            break;
                        case 100:
                            obj.msg_id = global::common.protocol.message_id.g2c_ntf_start_authentication;
                            break;
                        case 101:
                            obj.msg_id = global::common.protocol.message_id.g2c_rep_authentication;
                            break;
                        case 102:
                            obj.msg_id = global::common.protocol.message_id.g2c_rep_validate_stage;
                            break;
                        case 103:
                            obj.msg_id = global::common.protocol.message_id.g2c_ntf_join_stage;
                            break;
                        case 104:
                            obj.msg_id = global::common.protocol.message_id.g2c_rep_join_stage;
                            break;
                        case 105:
                            obj.msg_id = global::common.protocol.message_id.g2c_ntf_start_game_reenter;
                            break;
                        case 106:
                            obj.msg_id = global::common.protocol.message_id.g2c_rep_reenter_stage;
                            break;
                        case 200:
                            obj.msg_id = global::common.protocol.message_id.g2c_rep_enter_room;
                            break;
                        case 201:
                            obj.msg_id = global::common.protocol.message_id.g2c_ntf_enter_room;
                            break;
                        case 202:
                            obj.msg_id = global::common.protocol.message_id.g2c_ntf_cheat_list;
                            break;
                        case 203:
                            obj.msg_id = global::common.protocol.message_id.g2c_ntf_loading_wait;
                            break;
                        case 204:
                            obj.msg_id = global::common.protocol.message_id.g2c_ntf_ready_game;
                            break;
                        case 205:
                            obj.msg_id = global::common.protocol.message_id.g2c_ntf_show_all_player;
                            break;
                        case 206:
                            obj.msg_id = global::common.protocol.message_id.g2c_ntf_select_player_turn_order;
                            break;
                        case 207:
                            obj.msg_id = global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result;
                            break;
                        case 208:
                            obj.msg_id = global::common.protocol.message_id.g2c_ntf_start_game;
                            break;
                        case 209:
                            obj.msg_id = global::common.protocol.message_id.g2c_ntf_user_bankruptcy;
                            break;
                        case 210:
                            obj.msg_id = global::common.protocol.message_id.g2c_req_player_action;
                            break;
                        case 211:
                            obj.msg_id = global::common.protocol.message_id.g2c_rep_player_action_result;
                            break;
                        case 212:
                            obj.msg_id = global::common.protocol.message_id.g2c_ntf_player_action;
                            break;
                        case 213:
                            obj.msg_id = global::common.protocol.message_id.g2c_ntf_player_action_result;
                            break;
                        case 214:
                            obj.msg_id = global::common.protocol.message_id.g2c_ntf_auto_play;
                            break;
                        case 215:
                            obj.msg_id = global::common.protocol.message_id.g2c_ntf_emoticon;
                            break;
                        case 216:
                            obj.msg_id = global::common.protocol.message_id.g2c_ntf_exit_game;
                            break;
                        case 217:
                            obj.msg_id = global::common.protocol.message_id.g2c_ntf_game_operation;
                            break;
                        case 218:
                            obj.msg_id = global::common.protocol.message_id.g2c_ntf_game_reward;
                            break;
                        case 219:
                            obj.msg_id = global::common.protocol.message_id.g2c_ntf_verify_gamestatus;
                            break;
                        case 220:
                            obj.msg_id = global::common.protocol.message_id.g2c_ntf_system_message;
                            break;
                        case 221:
                            obj.msg_id = global::common.protocol.message_id.g2c_ntf_system_message_cheat;
                            break;
                        case 222:
                            obj.msg_id = global::common.protocol.message_id.g2c_ntf_system_message_error;
                            break;
                        case 260:
                            obj.msg_id = global::common.protocol.message_id.g2c_rep_pong;
                            break;
                        case 300:
                            obj.msg_id = global::common.protocol.message_id.c2m_req_authentication;
                            break;
                        case 301:
                            obj.msg_id = global::common.protocol.message_id.c2m_req_join_match;
                            break;
                        case 302:
                            obj.msg_id = global::common.protocol.message_id.c2m_req_cancel_match;
                            break;
                        case 350:
                            obj.msg_id = global::common.protocol.message_id.m2c_ntf_start_authentication;
                            break;
                        case 351:
                            obj.msg_id = global::common.protocol.message_id.m2c_rep_authentication;
                            break;
                        case 352:
                            obj.msg_id = global::common.protocol.message_id.m2c_rep_join_match;
                            break;
                        case 353:
                            obj.msg_id = global::common.protocol.message_id.m2c_rep_cancel_match;
                            break;
                        case 354:
                            obj.msg_id = global::common.protocol.message_id.m2c_ntf_cancel_match;
                            break;
                        case 355:
                            obj.msg_id = global::common.protocol.message_id.m2c_ntf_succeed_match;
                            break;
                        case 1001:
                            obj.msg_id = global::common.protocol.message_id.local_internal_connected;
                            break;
                        case 1002:
                            obj.msg_id = global::common.protocol.message_id.local_internal_session_closed;
                            break;
                        case 1003:
                            obj.msg_id = global::common.protocol.message_id.local_internal_error_occurred;
                            break;
                        case 10001:
                            obj.msg_id = global::common.protocol.message_id.client_internal_ntf_connect;
                            break;
                        case 10002:
                            obj.msg_id = global::common.protocol.message_id.client_internal_ntf_connected;
                            break;
                        case 10003:
                            obj.msg_id = global::common.protocol.message_id.client_internal_ntf_disconnected;
                            break;
                        case 10009:
                            obj.msg_id = global::common.protocol.message_id.client_internal_ntf_error;
                            break;
                        default:
                            // A number without a case, such as 7 or 107, throws through
                            // ThrowEnumException rather than being stored as an unnamed enum
                            // value.
                            reader.ThrowEnumException(typeof(global::common.protocol.message_id), rawMsgId);
                            break;
                    }
                    break;
                }
                case 2: {
                    if (obj == null) { global::common.protocol.g2c.ntf_player_action created = new global::common.protocol.g2c.ntf_player_action(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    // Field 2 overwrites result. If it appears twice, the second value is kept.
                    obj.result = reader.ReadInt32();
                    break;
                }
                case 3: {
                    if (obj == null) { global::common.protocol.g2c.ntf_player_action created = new global::common.protocol.g2c.ntf_player_action(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    // user_id is replaced, not combined. When obj was passed in already holding an
                    // id, the value from the stream takes its place.
                    obj.user_id = reader.ReadInt64();
                    break;
                }
                case 4: {
                    if (obj == null) { global::common.protocol.g2c.ntf_player_action created = new global::common.protocol.g2c.ntf_player_action(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    // action_id is read as Int32 and, like the other scalars, the last occurrence
                    // in the stream wins.
                    obj.action_id = reader.ReadInt32();
                    break;
                }
                case 5: {
                    if (obj == null) { global::common.protocol.g2c.ntf_player_action created = new global::common.protocol.g2c.ntf_player_action(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    // Values are appended to the list taken from obj. Reading into an object that
                    // already holds choices keeps the old entries ahead of the new ones.
                    global::System.Collections.Generic.List<long> choices = obj.user_choice_list;
                    if (choices == null) { choices = new global::System.Collections.Generic.List<long>(); }
                    // Field 5 is accepted in two forms. The unpacked form uses the varint wire
                    // type with one header per value, as Write emits it. The packed form uses the
                    // length-delimited wire type, reported as String.
                    if (reader.WireType != global::ProtoBuf.WireType.String) {
                        // The field number is saved so TryReadFieldHeader consumes following
                        // headers only while they repeat field 5. For 0x28 0x07 0x28 0x09 the loop
                        // adds 7 and 9, then stops at the next different header and leaves it for
                        // the outer loop.
                        int field = reader.FieldNumber;
                        do {
                            choices.Add(reader.ReadInt64());
                        }
                        while (reader.TryReadFieldHeader(field));
                        // This break leaves the switch case, not the do-while, so the packed path
                        // below is skipped for unpacked input.
                        break;
                    }
                    // For the packed form, StartSubItem limits reading to the declared length, and
                    // HasSubValue turns false at that limit. For example, the payload 0x2A 0x02
                    // 0x07 0x09 adds 7 and 9.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
                        choices.Add(reader.ReadInt64());
                    }
                    // EndSubItem must receive the token returned by StartSubItem. It closes the
                    // length-limited region and returns the reader to the enclosing message before
                    // the outer loop asks for the next header.
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    break;
                }
                // Every field number other than 1 to 5 lands here, including numbers a newer
                // sender may add.
                default: {
                    if (obj == null) { global::common.protocol.g2c.ntf_player_action created = new global::common.protocol.g2c.ntf_player_action(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    // Unknown fields are stored as extension data on obj rather than dropped. This
                    // is what lets AppendExtensionData in Write emit them again.
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // An empty input never enters the loop, so this line creates and registers a default
        // object. The method therefore never returns null, and on empty input every member keeps
        // its constructed value.
        if (obj == null) { global::common.protocol.g2c.ntf_player_action created = new global::common.protocol.g2c.ntf_player_action(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
        return obj;
    }

    /// <summary>
    /// Writes one ntf_player_action_result. It uses the same order and encoding as the
    /// ntf_player_action writer for fields 1 to 4 and extension data, but emits no field 5. obj
    /// must be non-null, because GetType() is called on it first.
    /// </summary>
    private static void Write(global::common.protocol.g2c.ntf_player_action_result obj, global::ProtoBuf.ProtoWriter writer) {
        // Subclass instances are rejected with ThrowUnexpectedSubtype before any output, so only
        // the exact message type reaches the field writes below.
        if (obj.GetType() != typeof(global::common.protocol.g2c.ntf_player_action_result)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::common.protocol.g2c.ntf_player_action_result), obj.GetType());
        // msg_id
        {
            global::common.protocol.message_id msgId = obj.msg_id;
            // The value skipped here is this message's own kind, g2c_ntf_player_action_result (213),
            // not g2c_ntf_player_action. Copying this block from the other writer without changing
            // that comparison would make the field appear on every message.
            if (msgId != global::common.protocol.message_id.g2c_ntf_player_action_result) {
                // Because this kind's own number is skipped, msg_id is written for every other
                // kind. For example, g2c_ntf_player_action goes out as 0x08 0xD4 0x01.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                // This table must stay identical to the one in the other writer and to the reverse
                // table in Read. A number changed in one place only makes the message decode to a
                // different kind, or to an exception.
                switch (msgId) {
                    case global::common.protocol.message_id.none:
                        ProtoWriter.WriteInt32(0, writer);
                        break;
                    case global::common.protocol.message_id.c2g_req_authentication:
                        ProtoWriter.WriteInt32(1, writer);
                        break;
                    case global::common.protocol.message_id.c2g_req_join_stage:
                        ProtoWriter.WriteInt32(2, writer);
                        break;
                    case global::common.protocol.message_id.c2g_req_enter_room:
                        ProtoWriter.WriteInt32(3, writer);
                        break;
                    case global::common.protocol.message_id.c2g_rep_player_action:
                        ProtoWriter.WriteInt32(4, writer);
                        break;
                    case global::common.protocol.message_id.c2g_req_auto_play:
                        ProtoWriter.WriteInt32(5, writer);
                        break;
                    case global::common.protocol.message_id.c2g_req_emoticon:
                        ProtoWriter.WriteInt32(6, writer);
                        break;
                    case global::common.protocol.message_id.c2g_req_exit_game:
                        ProtoWriter.WriteInt32(20, writer);
                        break;
                    case global::common.protocol.message_id.c2g_req_ping:
                        ProtoWriter.WriteInt32(60, writer);
                        break;
                    case global::common.protocol.message_id.c2g_req_cheat_open:
                        ProtoWriter.WriteInt32(90, writer);
                        break;
                    case global::common.protocol.message_id.c2g_req_cheat_addcmd:
                        ProtoWriter.WriteInt32(91, writer);
                        break;
                    case global::common.protocol.message_id.c2g_req_cheat_close:
                        ProtoWriter.WriteInt32(92, writer);
                        break;
                    case global::common.protocol.message_id.c2g_req_reenter_stage:
                        ProtoWriter.WriteInt32(93, writer);
                        break;
                    case global::common.protocol.message_id.c2g_req_validate_stage:
                        ProtoWriter.WriteInt32(94, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_start_authentication:
                        ProtoWriter.WriteInt32(100, writer);
                        break;
                    case global::common.protocol.message_id.g2c_rep_authentication:
                        ProtoWriter.WriteInt32(101, writer);
                        break;
                    case global::common.protocol.message_id.g2c_rep_validate_stage:
                        ProtoWriter.WriteInt32(102, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_join_stage:
                        ProtoWriter.WriteInt32(103, writer);
                        break;
                    case global::common.protocol.message_id.g2c_rep_join_stage:
                        ProtoWriter.WriteInt32(104, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_start_game_reenter:
                        ProtoWriter.WriteInt32(105, writer);
                        break;
                    case global::common.protocol.message_id.g2c_rep_reenter_stage:
                        ProtoWriter.WriteInt32(106, writer);
                        break;
                    case global::common.protocol.message_id.g2c_rep_enter_room:
                        ProtoWriter.WriteInt32(200, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_enter_room:
                        ProtoWriter.WriteInt32(201, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_cheat_list:
                        ProtoWriter.WriteInt32(202, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_loading_wait:
                        ProtoWriter.WriteInt32(203, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_ready_game:
                        ProtoWriter.WriteInt32(204, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_show_all_player:
                        ProtoWriter.WriteInt32(205, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_select_player_turn_order:
                        ProtoWriter.WriteInt32(206, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result:
                        ProtoWriter.WriteInt32(207, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_start_game:
                        ProtoWriter.WriteInt32(208, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_user_bankruptcy:
                        ProtoWriter.WriteInt32(209, writer);
                        break;
                    case global::common.protocol.message_id.g2c_req_player_action:
                        ProtoWriter.WriteInt32(210, writer);
                        break;
                    case global::common.protocol.message_id.g2c_rep_player_action_result:
                        ProtoWriter.WriteInt32(211, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_player_action:
                        ProtoWriter.WriteInt32(212, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_player_action_result:
                        ProtoWriter.WriteInt32(213, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_auto_play:
                        ProtoWriter.WriteInt32(214, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_emoticon:
                        ProtoWriter.WriteInt32(215, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_exit_game:
                        ProtoWriter.WriteInt32(216, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_game_operation:
                        ProtoWriter.WriteInt32(217, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_game_reward:
                        ProtoWriter.WriteInt32(218, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_verify_gamestatus:
                        ProtoWriter.WriteInt32(219, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_system_message:
                        ProtoWriter.WriteInt32(220, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_system_message_cheat:
                        ProtoWriter.WriteInt32(221, writer);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_system_message_error:
                        ProtoWriter.WriteInt32(222, writer);
                        break;
                    case global::common.protocol.message_id.g2c_rep_pong:
                        ProtoWriter.WriteInt32(260, writer);
                        break;
                    case global::common.protocol.message_id.c2m_req_authentication:
                        ProtoWriter.WriteInt32(300, writer);
                        break;
                    case global::common.protocol.message_id.c2m_req_join_match:
                        ProtoWriter.WriteInt32(301, writer);
                        break;
                    case global::common.protocol.message_id.c2m_req_cancel_match:
                        ProtoWriter.WriteInt32(302, writer);
                        break;
                    case global::common.protocol.message_id.m2c_ntf_start_authentication:
                        ProtoWriter.WriteInt32(350, writer);
                        break;
                    case global::common.protocol.message_id.m2c_rep_authentication:
                        ProtoWriter.WriteInt32(351, writer);
                        break;
                    case global::common.protocol.message_id.m2c_rep_join_match:
                        ProtoWriter.WriteInt32(352, writer);
                        break;
                    case global::common.protocol.message_id.m2c_rep_cancel_match:
                        ProtoWriter.WriteInt32(353, writer);
                        break;
                    case global::common.protocol.message_id.m2c_ntf_cancel_match:
                        ProtoWriter.WriteInt32(354, writer);
                        break;
                    case global::common.protocol.message_id.m2c_ntf_succeed_match:
                        ProtoWriter.WriteInt32(355, writer);
                        break;
                    case global::common.protocol.message_id.local_internal_connected:
                        ProtoWriter.WriteInt32(1001, writer);
                        break;
                    case global::common.protocol.message_id.local_internal_session_closed:
                        ProtoWriter.WriteInt32(1002, writer);
                        break;
                    case global::common.protocol.message_id.local_internal_error_occurred:
                        ProtoWriter.WriteInt32(1003, writer);
                        break;
                    case global::common.protocol.message_id.client_internal_ntf_connect:
                        ProtoWriter.WriteInt32(10001, writer);
                        break;
                    case global::common.protocol.message_id.client_internal_ntf_connected:
                        ProtoWriter.WriteInt32(10002, writer);
                        break;
                    case global::common.protocol.message_id.client_internal_ntf_disconnected:
                        ProtoWriter.WriteInt32(10003, writer);
                        break;
                    case global::common.protocol.message_id.client_internal_ntf_error:
                        ProtoWriter.WriteInt32(10009, writer);
                        break;
                    // An unlisted value throws here, so no later field of this message is written.
                    default:
                        global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, msgId);
                        break;
                }
            }
        }
        // Zero leaves no bytes. Any other value is written as a plain varint after header 0x10,
        // and a negative result takes ten bytes.
        int result = obj.result;
        if (result != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        }
        // user_id is always emitted under header 0x18, so an id of 0 still costs two bytes.
        long userId = obj.user_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(userId, writer);
        // action_id is always emitted under header 0x20, even when it is zero.
        int actionId = obj.action_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(actionId, writer);
        // Extension data follows the four known fields, so unknown fields held by obj are written
        // last.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
