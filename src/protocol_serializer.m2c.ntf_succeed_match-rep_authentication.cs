/*
 * Converts two message classes, ntf_succeed_match and rep_authentication, to and from protocol
 * buffer wire format using protobuf-net's ProtoWriter and ProtoReader. Each Write method checks
 * the exact runtime type, then emits the known fields in ascending field number. It leaves out a
 * field whose value matches its default, and finishes by re-emitting any unknown fields stored on
 * the instance. Read walks field headers in whatever order they arrive, creates the target object
 * lazily, and stores unknown field numbers as extension data so that a later Write sends them back
 * out. The message_id-to-number table is repeated in both Write switches and, reversed, in Read,
 * so every copy must be edited together.
 */
using System;

public sealed partial class protocol_serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes one ntf_succeed_match into dest as fields 1 to 5 in order, then any stored extension
    /// data. Fields 1 to 3 are dropped at their defaults: own id, zero and null. Port and stage_uid
    /// are written on every call, so even the smallest output carries fields 4 and 5. With port 0,
    /// stage_uid 0 and no extension data that is 0x20 0x00 0x28 0x00, four bytes.
    /// </summary>
    private static void Write(common.protocol.m2c.ntf_succeed_match instance, ProtoBuf.ProtoWriter dest)
    {
        // GetType is called on instance before anything is written, so a null instance fails here
        // with NullReferenceException and dest is left untouched.
        Type type = instance.GetType();
        // Only the exact class passes. An object of a derived class is rejected through
        // ThrowUnexpectedSubtype instead of being written as though it were the base type.
        if (type != typeof (common.protocol.m2c.ntf_succeed_match))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (common.protocol.m2c.ntf_succeed_match), type);
        // Field 1 is left out when msg_id equals m2c_ntf_succeed_match. A reader that sees no field 1 keeps
        // whatever msg_id the instance already holds, so the sender and receiver must agree on
        // that default. Changing the compared value changes which messages carry the field on the
        // wire.
        common.protocol.message_id msgId = instance.msg_id;
        if (msgId != common.protocol.message_id.m2c_ntf_succeed_match)
        {
            // Field 1 uses the varint wire type, so its header is the single byte 0x08 (1 << 3 |
            // 0), and the mapped number follows as a varint.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            // Each member is translated to a fixed wire number by this table. The numbers on the
            // wire are set here, case by case, and the reverse table in Read must map each number
            // back to the same member.
            switch (msgId)
            {
                case common.protocol.message_id.none:
                    // none is not the skipped default for this message, so an instance whose
                    // msg_id is none still writes field 1 as 0x08 0x00.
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
                    // The wire numbers are sparse and grouped: single digits, then 20, 60 and 90
                    // to 94, then the hundreds. A number that is not listed in Read has no member
                    // and is refused there.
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
                    // The 200 range starts here. Numbers from 128 up need two varint bytes, so 200
                    // goes out as 0xC8 0x01.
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
                    ProtoBuf.ProtoWriter.WriteInt32(260, dest);
                    break;
                case common.protocol.message_id.c2m_req_authentication:
                    // The 300 and 350 ranges follow. For example, 300 encodes as 0xAC 0x02.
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
                    // The local_internal members are mapped the same way as the others. Nothing in
                    // this method limits which members msg_id may hold, as long as they appear in
                    // the table.
                    ProtoBuf.ProtoWriter.WriteInt32(1001, dest);
                    break;
                case common.protocol.message_id.local_internal_session_closed:
                    ProtoBuf.ProtoWriter.WriteInt32(1002, dest);
                    break;
                case common.protocol.message_id.local_internal_error_occurred:
                    ProtoBuf.ProtoWriter.WriteInt32(1003, dest);
                    break;
                case common.protocol.message_id.client_internal_ntf_connect:
                    // Larger numbers just take more varint bytes. 10001 is written as 0x91 0x4E,
                    // because 10001 = 78 * 128 + 17.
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
                default:
                    // A value with no case, such as an integer cast into the enum, lands here.
                    // Field 1's header has already gone to dest at this point, and the writer and
                    // value are handed to ThrowEnumException.
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, msgId);
                    break;
            }
        }
        // result is left out only when it is exactly 0, so a value of 1 becomes 0x10 0x01. A
        // negative value is sign-extended under standard protobuf int32 varint rules and takes ten
        // bytes after the header.
        int result = instance.result;
        if (result != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(result, dest);
        }
        string ip = instance.ip;
        // Only null suppresses field 3. An empty string still gets header 0x1A (3 << 3 | 2) and a
        // zero length, so a reader can tell empty apart from absent.
        if (ip != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            // The text is written length-prefixed. A nine-character ASCII value becomes the length
            // byte 0x09 followed by nine bytes.
            ProtoBuf.ProtoWriter.WriteString(ip, dest);
        }
        // port is written even when it is 0, unlike result. Every encoded message therefore
        // carries field 4, and Read always assigns port on a round trip.
        int port = instance.port;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        // The varint grows with the value. For example, 65535 is written as 0xFF 0xFF 0x03 after
        // the 0x20 header.
        ProtoBuf.ProtoWriter.WriteInt32(port, dest);
        // stage_uid is always written as a 64-bit varint, up to ten bytes for large values. Read
        // takes it back with ReadInt64, and the two widths must stay matched.
        long stageUid = instance.stage_uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(stageUid, dest);
        // Unknown fields that Read stored through its default branch are written again here, after
        // field 5. An instance that was read and then written keeps fields this code does not
        // name.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0 or less and merges each value into instance,
    /// which may be null or an existing object. Fields may come in any order, and a repeated field
    /// is assigned again, so the last value wins. For example, 0x10 0x05 0x10 0x07 leaves result at
    /// 7. Every path out of the loop returns a non-null object.
    /// </summary>
    private static common.protocol.m2c.ntf_succeed_match Read(common.protocol.m2c.ntf_succeed_match instance, ProtoBuf.ProtoReader source)
    {
        // msgId starts at none, and each mapped case overwrites it before it reaches the instance.
        // When field 1 never appears, instance.msg_id is not touched.
        common.protocol.message_id msgId = common.protocol.message_id.none;
        int fieldNumber;
        // A header of 0 or less ends the loop, which happens at the end of the input. Any other
        // field number goes through the switch and then back here through continue.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    // This null check and creation repeat in every case. The object is made by
                    // whichever field arrives first, and NoteObject receives it before any value
                    // is stored in it.
                    if (instance == null)
                    {
                        common.protocol.m2c.ntf_succeed_match created = new common.protocol.m2c.ntf_succeed_match();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // The raw varint is read as an int. For example, 0xE3 0x02 gives 355 (2 * 128
                    // + 99), which the switch turns into m2c_ntf_succeed_match.
                    int rawMsgId = source.ReadInt32();
                    // This switch is the reverse of the tables in both Write methods. A number
                    // missing here makes any message carrying it fail to decode, even if a writer
                    // can produce it.
                    switch (rawMsgId)
                    {
                        case 0:
                            // Zero maps to none. A message that explicitly sends 0x08 0x00
                            // therefore replaces whatever msg_id the instance held.
                            msgId = common.protocol.message_id.none;
                            break;
                        case 1:
                            msgId = common.protocol.message_id.c2g_req_authentication;
                            break;
                        case 2:
                            msgId = common.protocol.message_id.c2g_req_join_stage;
                            break;
                        case 3:
                            msgId = common.protocol.message_id.c2g_req_enter_room;
                            break;
                        case 4:
                            msgId = common.protocol.message_id.c2g_rep_player_action;
                            break;
                        case 5:
                            msgId = common.protocol.message_id.c2g_req_auto_play;
                            break;
                        case 6:
                            msgId = common.protocol.message_id.c2g_req_emoticon;
                            break;
                        case 20:
                            msgId = common.protocol.message_id.c2g_req_exit_game;
                            break;
                        // Gaps between numbers, such as 7 to 19 or 21 to 59, have no case and go
                        // to the default branch.
                        case 60:
                            msgId = common.protocol.message_id.c2g_req_ping;
                            break;
                        case 90:
                            msgId = common.protocol.message_id.c2g_req_cheat_open;
                            break;
                        case 91:
                            msgId = common.protocol.message_id.c2g_req_cheat_addcmd;
                            break;
                        case 92:
                            msgId = common.protocol.message_id.c2g_req_cheat_close;
                            break;
                        case 93:
                            msgId = common.protocol.message_id.c2g_req_reenter_stage;
                            break;
                        case 94:
                            msgId = common.protocol.message_id.c2g_req_validate_stage;
                            break;
                        case 100:
                            msgId = common.protocol.message_id.g2c_ntf_start_authentication;
                            break;
                        case 101:
                            msgId = common.protocol.message_id.g2c_rep_authentication;
                            break;
                        case 102:
                            msgId = common.protocol.message_id.g2c_rep_validate_stage;
                            break;
                        case 103:
                            msgId = common.protocol.message_id.g2c_ntf_join_stage;
                            break;
                        case 104:
                            msgId = common.protocol.message_id.g2c_rep_join_stage;
                            break;
                        case 105:
                            msgId = common.protocol.message_id.g2c_ntf_start_game_reenter;
                            break;
                        case 106:
                            msgId = common.protocol.message_id.g2c_rep_reenter_stage;
                            break;
                        case 200:
                            msgId = common.protocol.message_id.g2c_rep_enter_room;
                            break;
                        case 201:
                            msgId = common.protocol.message_id.g2c_ntf_enter_room;
                            break;
                        case 202:
                            msgId = common.protocol.message_id.g2c_ntf_cheat_list;
                            break;
                        case 203:
                            msgId = common.protocol.message_id.g2c_ntf_loading_wait;
                            break;
                        case 204:
                            msgId = common.protocol.message_id.g2c_ntf_ready_game;
                            break;
                        case 205:
                            msgId = common.protocol.message_id.g2c_ntf_show_all_player;
                            break;
                        case 206:
                            msgId = common.protocol.message_id.g2c_ntf_select_player_turn_order;
                            break;
                        case 207:
                            msgId = common.protocol.message_id.g2c_ntf_select_player_turn_order_result;
                            break;
                        case 208:
                            msgId = common.protocol.message_id.g2c_ntf_start_game;
                            break;
                        case 209:
                            msgId = common.protocol.message_id.g2c_ntf_user_bankruptcy;
                            break;
                        case 210:
                            msgId = common.protocol.message_id.g2c_req_player_action;
                            break;
                        case 211:
                            msgId = common.protocol.message_id.g2c_rep_player_action_result;
                            break;
                        case 212:
                            msgId = common.protocol.message_id.g2c_ntf_player_action;
                            break;
                        case 213:
                            msgId = common.protocol.message_id.g2c_ntf_player_action_result;
                            break;
                        case 214:
                            msgId = common.protocol.message_id.g2c_ntf_auto_play;
                            break;
                        case 215:
                            msgId = common.protocol.message_id.g2c_ntf_emoticon;
                            break;
                        case 216:
                            msgId = common.protocol.message_id.g2c_ntf_exit_game;
                            break;
                        case 217:
                            msgId = common.protocol.message_id.g2c_ntf_game_operation;
                            break;
                        case 218:
                            msgId = common.protocol.message_id.g2c_ntf_game_reward;
                            break;
                        case 219:
                            msgId = common.protocol.message_id.g2c_ntf_verify_gamestatus;
                            break;
                        case 220:
                            msgId = common.protocol.message_id.g2c_ntf_system_message;
                            break;
                        case 221:
                            msgId = common.protocol.message_id.g2c_ntf_system_message_cheat;
                            break;
                        case 222:
                            msgId = common.protocol.message_id.g2c_ntf_system_message_error;
                            break;
                        case 260:
                            msgId = common.protocol.message_id.g2c_rep_pong;
                            break;
                        case 300:
                            msgId = common.protocol.message_id.c2m_req_authentication;
                            break;
                        case 301:
                            msgId = common.protocol.message_id.c2m_req_join_match;
                            break;
                        case 302:
                            msgId = common.protocol.message_id.c2m_req_cancel_match;
                            break;
                        case 350:
                            msgId = common.protocol.message_id.m2c_ntf_start_authentication;
                            break;
                        case 351:
                            msgId = common.protocol.message_id.m2c_rep_authentication;
                            break;
                        case 352:
                            msgId = common.protocol.message_id.m2c_rep_join_match;
                            break;
                        case 353:
                            msgId = common.protocol.message_id.m2c_rep_cancel_match;
                            break;
                        case 354:
                            msgId = common.protocol.message_id.m2c_ntf_cancel_match;
                            break;
                        // 355 decodes to m2c_ntf_succeed_match, which Write never sends for this message type.
                        // A peer that does send it still gets the value applied here.
                        case 355:
                            msgId = common.protocol.message_id.m2c_ntf_succeed_match;
                            break;
                        case 1001:
                            msgId = common.protocol.message_id.local_internal_connected;
                            break;
                        case 1002:
                            msgId = common.protocol.message_id.local_internal_session_closed;
                            break;
                        case 1003:
                            msgId = common.protocol.message_id.local_internal_error_occurred;
                            break;
                        case 10001:
                            msgId = common.protocol.message_id.client_internal_ntf_connect;
                            break;
                        case 10002:
                            msgId = common.protocol.message_id.client_internal_ntf_connected;
                            break;
                        case 10003:
                            msgId = common.protocol.message_id.client_internal_ntf_disconnected;
                            break;
                        case 10009:
                            msgId = common.protocol.message_id.client_internal_ntf_error;
                            break;
                        default:
                            // Unlisted numbers such as 7 or 356 end up here. The enum type and raw
                            // value go to ThrowEnumException, and instance.msg_id has not been
                            // changed at this point.
                            source.ThrowEnumException(typeof (common.protocol.message_id), rawMsgId);
                            break;
                    }
                    // The member is stored only after the switch completes. There is no null guard
                    // here, unlike the ip field, because the enum is a value type.
                    instance.msg_id = msgId;
                    continue;
                case 2:
                    if (instance == null)
                    {
                        common.protocol.m2c.ntf_succeed_match created = new common.protocol.m2c.ntf_succeed_match();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // result is assigned exactly as read, including 0. A writer following Write
                    // never sends 0 for field 2, but an explicit 0 still overwrites an earlier
                    // value on a passed-in instance.
                    int resultValue = source.ReadInt32();
                    instance.result = resultValue;
                    continue;
                case 3:
                    if (instance == null)
                    {
                        common.protocol.m2c.ntf_succeed_match created = new common.protocol.m2c.ntf_succeed_match();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string ipValue = source.ReadString();
                    // If ReadString yields null, ip keeps its previous value. An empty string does
                    // replace it, because only null is filtered.
                    if (ipValue != null)
                    {
                        instance.ip = ipValue;
                    }
                    continue;
                case 4:
                    if (instance == null)
                    {
                        common.protocol.m2c.ntf_succeed_match created = new common.protocol.m2c.ntf_succeed_match();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // port is read as a 32-bit int to match WriteInt32. Since Write always emits
                    // field 4, every round-tripped message reaches this case.
                    int portValue = source.ReadInt32();
                    instance.port = portValue;
                    continue;
                case 5:
                    if (instance == null)
                    {
                        common.protocol.m2c.ntf_succeed_match created = new common.protocol.m2c.ntf_succeed_match();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // The 64-bit read matches the WriteInt64 used for field 5, and the two widths
                    // must change together.
                    long stageUidValue = source.ReadInt64();
                    instance.stage_uid = stageUidValue;
                    continue;
                default:
                    // Any field number outside 1 to 5, for example field 6, also forces the object
                    // to exist. That object is needed to hold the stored data.
                    if (instance == null)
                    {
                        common.protocol.m2c.ntf_succeed_match created = new common.protocol.m2c.ntf_succeed_match();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // AppendExtensionData keeps the unknown field on the instance instead of
                    // discarding it. The matching call in Write emits it again after the known
                    // fields.
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // instance is still null here only when no field was read, for example on empty input. A
        // fresh object with constructor values is returned instead of null.
        if (instance == null)
        {
            common.protocol.m2c.ntf_succeed_match created = new common.protocol.m2c.ntf_succeed_match();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// Writes rep_authentication: field 1 msg_id unless it equals m2c_rep_authentication, field 2
    /// result unless 0, field 3 auth_token unless null, then extension data. Every field here is
    /// optional, so a default reply with no extension data produces zero bytes. Field 3 holds
    /// auth_token here but ip in ntf_succeed_match, so only the message type being read tells the
    /// two apart.
    /// </summary>
    private static void Write(common.protocol.m2c.rep_authentication instance, ProtoBuf.ProtoWriter dest)
    {
        // As in the other Write method, a null instance throws on this GetType call before
        // anything is written.
        Type type = instance.GetType();
        // Derived types are refused through ThrowUnexpectedSubtype, so only the exact class is
        // serialized by this method.
        if (type != typeof (common.protocol.m2c.rep_authentication))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (common.protocol.m2c.rep_authentication), type);
        common.protocol.message_id msgId = instance.msg_id;
        // Here field 1 is skipped when msg_id is m2c_rep_authentication, which is this
        // message's own id. A normal reply therefore sends no type field, and the reader must
        // default msg_id to that same value. This default differs from the one used for
        // ntf_succeed_match.
        if (msgId != common.protocol.message_id.m2c_rep_authentication)
        {
            // The same varint header 0x08 is used for field 1, followed by the mapped number.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            // This is the same mapping as in the ntf_succeed_match writer, case for case. Here
            // m2c_ntf_succeed_match is not the skipped default and is written as 355, or 0xE3
            // 0x02.
            switch (msgId)
            {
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
                default:
                    // Values with no case reach ThrowEnumException after field 1's header has
                    // already been written to dest.
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, msgId);
                    break;
            }
        }
        int result = instance.result;
        // The same rule as in the other message applies. A result of 0 sends nothing, and a reader
        // that sees no field 2 leaves result as the instance already holds it.
        if (result != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(result, dest);
        }
        string authToken = instance.auth_token;
        // Only null suppresses the token. An empty string is written with header 0x1A and length
        // 0, while a 32-character ASCII token becomes 0x1A, 0x20, then 32 bytes.
        if (authToken != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(authToken, dest);
        }
        // Unknown fields held on the instance are appended after field 3, so data stored there
        // from an earlier read is not lost when the reply is written again.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
