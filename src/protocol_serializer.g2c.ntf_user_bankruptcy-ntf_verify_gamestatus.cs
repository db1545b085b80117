/*
 * Converts two game-to-client notification messages, the user-bankruptcy notice and the
 * game-status verification notice, to and from the protobuf wire format with protobuf-net's
 * ProtoWriter and ProtoReader. Each Write method checks that the runtime type is exact, then emits
 * fields in ascending field-number order and finishes with any preserved extension data. The
 * bankruptcy Read loops over incoming field headers, creates the instance lazily on the first
 * field, and turns wire numbers back into message_id members. The msg_id switch in each Write and
 * the one in Read are hand-kept copies of the same name-to-number table, so all three must change
 * together.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class protocol_serializer : TypeModel {
    /// <summary>
    /// Encodes a ntf_user_bankruptcy as fields 1 to 4. It relies on the caller having opened the
    /// enclosing message or stream, and writes nothing before field 1. A null instance fails at the
    /// GetType call before any bytes are written.
    /// </summary>
    private static void Write(common.protocol.g2c.ntf_user_bankruptcy instance, ProtoWriter writer) {
        // Only the exact declared type is accepted. A subclass would have its extra members
        // silently dropped by this field-by-field encoder, so a mismatch throws here before any
        // output is produced.
        if(instance.GetType() != typeof(common.protocol.g2c.ntf_user_bankruptcy)) ThrowUnexpectedSubtype(typeof(common.protocol.g2c.ntf_user_bankruptcy), instance.GetType());

        #region msg_id
        // msg_id is left out of the output when it equals this message's own id. A reader that
        // sees no field 1 therefore keeps whatever msg_id the new instance starts with, so that
        // starting value must match g2c_ntf_user_bankruptcy for a round trip to keep its meaning.
        if(instance.msg_id != common.protocol.message_id.g2c_ntf_user_bankruptcy) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // Each enum member is mapped explicitly to its wire number rather than cast, so the
            // encoding does not depend on the enum's underlying values. For example,
            // g2c_ntf_verify_gamestatus is written as the varint 219. The same table appears in
            // reverse in Read, and the two must stay in step.
            switch(instance.msg_id) {
                case common.protocol.message_id.none:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case common.protocol.message_id.c2g_req_authentication:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case common.protocol.message_id.c2g_req_join_stage:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case common.protocol.message_id.c2g_req_enter_room:
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                case common.protocol.message_id.c2g_rep_player_action:
                    ProtoWriter.WriteInt32(4, writer);
                    break;
                case common.protocol.message_id.c2g_req_auto_play:
                    ProtoWriter.WriteInt32(5, writer);
                    break;
                case common.protocol.message_id.c2g_req_emoticon:
                    ProtoWriter.WriteInt32(6, writer);
                    break;
                case common.protocol.message_id.c2g_req_exit_game:
                    ProtoWriter.WriteInt32(20, writer);
                    break;
                case common.protocol.message_id.c2g_req_ping:
                    ProtoWriter.WriteInt32(60, writer);
                    break;
                case common.protocol.message_id.c2g_req_cheat_open:
                    ProtoWriter.WriteInt32(90, writer);
                    break;
                case common.protocol.message_id.c2g_req_cheat_addcmd:
                    ProtoWriter.WriteInt32(91, writer);
                    break;
                case common.protocol.message_id.c2g_req_cheat_close:
                    ProtoWriter.WriteInt32(92, writer);
                    break;
                case common.protocol.message_id.c2g_req_reenter_stage:
                    ProtoWriter.WriteInt32(93, writer);
                    break;
                case common.protocol.message_id.c2g_req_validate_stage:
                    ProtoWriter.WriteInt32(94, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_start_authentication:
                    ProtoWriter.WriteInt32(100, writer);
                    break;
                case common.protocol.message_id.g2c_rep_authentication:
                    ProtoWriter.WriteInt32(101, writer);
                    break;
                case common.protocol.message_id.g2c_rep_validate_stage:
                    ProtoWriter.WriteInt32(102, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_join_stage:
                    ProtoWriter.WriteInt32(103, writer);
                    break;
                case common.protocol.message_id.g2c_rep_join_stage:
                    ProtoWriter.WriteInt32(104, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_start_game_reenter:
                    ProtoWriter.WriteInt32(105, writer);
                    break;
                case common.protocol.message_id.g2c_rep_reenter_stage:
                    ProtoWriter.WriteInt32(106, writer);
                    break;
                case common.protocol.message_id.g2c_rep_enter_room:
                    ProtoWriter.WriteInt32(200, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_enter_room:
                    ProtoWriter.WriteInt32(201, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_cheat_list:
                    ProtoWriter.WriteInt32(202, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_loading_wait:
                    ProtoWriter.WriteInt32(203, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_ready_game:
                    ProtoWriter.WriteInt32(204, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_show_all_player:
                    ProtoWriter.WriteInt32(205, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_select_player_turn_order:
                    ProtoWriter.WriteInt32(206, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_select_player_turn_order_result:
                    ProtoWriter.WriteInt32(207, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_start_game:
                    ProtoWriter.WriteInt32(208, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_user_bankruptcy:
                    ProtoWriter.WriteInt32(209, writer);
                    break;
                case common.protocol.message_id.g2c_req_player_action:
                    ProtoWriter.WriteInt32(210, writer);
                    break;
                case common.protocol.message_id.g2c_rep_player_action_result:
                    ProtoWriter.WriteInt32(211, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_player_action:
                    ProtoWriter.WriteInt32(212, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_player_action_result:
                    ProtoWriter.WriteInt32(213, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_auto_play:
                    ProtoWriter.WriteInt32(214, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_emoticon:
                    ProtoWriter.WriteInt32(215, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_exit_game:
                    ProtoWriter.WriteInt32(216, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_game_operation:
                    ProtoWriter.WriteInt32(217, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_game_reward:
                    ProtoWriter.WriteInt32(218, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_verify_gamestatus:
                    ProtoWriter.WriteInt32(219, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_system_message:
                    ProtoWriter.WriteInt32(220, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_system_message_cheat:
                    ProtoWriter.WriteInt32(221, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_system_message_error:
                    ProtoWriter.WriteInt32(222, writer);
                    break;
                case common.protocol.message_id.g2c_rep_pong:
                    ProtoWriter.WriteInt32(260, writer);
                    break;
                case common.protocol.message_id.c2m_req_authentication:
                    ProtoWriter.WriteInt32(300, writer);
                    break;
                case common.protocol.message_id.c2m_req_join_match:
                    ProtoWriter.WriteInt32(301, writer);
                    break;
                case common.protocol.message_id.c2m_req_cancel_match:
                    ProtoWriter.WriteInt32(302, writer);
                    break;
                case common.protocol.message_id.m2c_ntf_start_authentication:
                    ProtoWriter.WriteInt32(350, writer);
                    break;
                case common.protocol.message_id.m2c_rep_authentication:
                    ProtoWriter.WriteInt32(351, writer);
                    break;
                case common.protocol.message_id.m2c_rep_join_match:
                    ProtoWriter.WriteInt32(352, writer);
                    break;
                case common.protocol.message_id.m2c_rep_cancel_match:
                    ProtoWriter.WriteInt32(353, writer);
                    break;
                case common.protocol.message_id.m2c_ntf_cancel_match:
                    ProtoWriter.WriteInt32(354, writer);
                    break;
                case common.protocol.message_id.m2c_ntf_succeed_match:
                    ProtoWriter.WriteInt32(355, writer);
                    break;
                case common.protocol.message_id.local_internal_connected:
                    ProtoWriter.WriteInt32(1001, writer);
                    break;
                case common.protocol.message_id.local_internal_session_closed:
                    ProtoWriter.WriteInt32(1002, writer);
                    break;
                case common.protocol.message_id.local_internal_error_occurred:
                    ProtoWriter.WriteInt32(1003, writer);
                    break;
                case common.protocol.message_id.client_internal_ntf_connect:
                    ProtoWriter.WriteInt32(10001, writer);
                    break;
                case common.protocol.message_id.client_internal_ntf_connected:
                    ProtoWriter.WriteInt32(10002, writer);
                    break;
                case common.protocol.message_id.client_internal_ntf_disconnected:
                    ProtoWriter.WriteInt32(10003, writer);
                    break;
                case common.protocol.message_id.client_internal_ntf_error:
                    ProtoWriter.WriteInt32(10009, writer);
                    break;
                // A msg_id outside this table, such as a member added to the enum without a case
                // here or an out-of-range cast value, raises an enum exception. The field header
                // for field 1 has already been emitted at that point, so the writer's output is
                // incomplete.
                default:
                    ProtoWriter.ThrowEnumException(writer, instance.msg_id);
                    break;
            }
        }
        #endregion
        #region result
        // result follows the usual default-omission rule, so a zero result produces no bytes. For
        // example, result = 0 writes nothing, while result = 3 writes the header for field 2
        // followed by the varint 3.
        int result = instance.result;
        if (result != (default(int))) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(result, writer);
        }
        #endregion
        #region user_id
        // Unlike result, user_id is written even when it is zero, so field 3 is always present in
        // the output. The value goes out as a plain int64 varint, not zigzag, so a negative id
        // takes the full ten varint bytes.
        long userId = instance.user_id;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt64(userId, writer);
        #endregion
        #region own_block_list
        // A null list and an empty list both produce no field 4 at all, so a reader cannot tell
        // them apart.
        System.Collections.Generic.List<int> ownBlockList = instance.own_block_list;
        if (ownBlockList != null) {
            // The list's own struct enumerator is used and disposed in finally. If the list is
            // modified while it is being written, List<T>'s enumerator throws
            // InvalidOperationException out of MoveNext.
            System.Collections.Generic.List<int>.Enumerator enumerator = ownBlockList.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    int block = enumerator.Current;
                    // Elements are written unpacked, each with its own field 4 header. For
                    // example, the list [7, 12] becomes header 4, varint 7, header 4, varint 12,
                    // and element order is kept.
                    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(block, writer);
                }
            } finally {
                ((IDisposable)enumerator).Dispose();
            }
        }
        #endregion
        // Any unknown fields that were captured when the instance was read are written back out
        // after the known fields. This lets a message with fields this code does not know pass
        // through intact.
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Decodes a ntf_user_bankruptcy from the reader, either filling the instance passed in or
    /// creating one when it is null. Fields present on the wire overwrite the matching members one
    /// at a time. Members whose fields are absent keep their current values, so a reused instance
    /// keeps its old data for those members.
    /// </summary>
    private static common.protocol.g2c.ntf_user_bankruptcy Read(common.protocol.g2c.ntf_user_bankruptcy instance, ProtoReader reader) {
        int fieldNumber;
        // ReadFieldHeader returns zero at the end of the current message or sub-item, which ends
        // the loop. Fields are handled in whatever order they arrive, and a field that repeats is
        // simply read again.
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch(fieldNumber) {
                #region msg_id
                case 1:
                    // The instance is created only when the first field arrives, and NoteObject
                    // registers it with the reader before its members are filled in. Every case
                    // repeats this check because any field may come first.
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_user_bankruptcy(), reader);
                    }
                    // msgId starts at the enum default, but every valid wire value overwrites it
                    // in the switch below. The default branch throws instead of falling through,
                    // so the default is never stored.
                    common.protocol.message_id msgId = default(common.protocol.message_id);
                    int enumValue = reader.ReadInt32();
                    // This switch is the reverse of the table in Write. For example, the varint
                    // 209 becomes g2c_ntf_user_bankruptcy. Any wire number that has no case is
                    // rejected rather than cast into the enum.
                    switch(enumValue) {
                        case 0:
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
                        // An unknown wire number, such as one sent by a peer with a newer enum,
                        // throws here. The message is not kept as unknown data, so the whole Read
                        // fails.
                        default:
                            reader.ThrowEnumException(typeof(common.protocol.message_id), enumValue);
                            break;
                    }
                    // msg_id is assigned only when field 1 is actually on the wire. Because Write
                    // leaves the field out for this message's own id, that value normally arrives
                    // through the instance's starting value instead of through this line.
                    instance.msg_id = msgId;
                    continue;
                #endregion
                #region result
                case 2:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_user_bankruptcy(), reader);
                    }
                    // result is read as a varint int32 whenever field 2 appears. A zero result is
                    // never sent, so an absent field leaves the member at its current value.
                    int result = reader.ReadInt32();
                    instance.result = result;
                    continue;
                #endregion
                #region user_id
                case 3:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_user_bankruptcy(), reader);
                    }
                    // user_id is read as a plain int64 varint, which mirrors WriteInt64 in Write.
                    // A repeated field 3 overwrites the earlier value, so the last one on the wire
                    // wins.
                    long userId = reader.ReadInt64();
                    instance.user_id = userId;
                    continue;
                #endregion
                #region own_block_list
                case 4:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_user_bankruptcy(), reader);
                    }
                    // Items are appended to the existing list when there is one. Reading into an
                    // instance that already holds [1] and then receiving 2 and 3 gives [1, 2, 3]
                    // rather than replacing the old contents.
                    System.Collections.Generic.List<int> ownBlockList = instance.own_block_list;
                    if (ownBlockList == null) {
                        ownBlockList = new System.Collections.Generic.List<int>();
                    }
                    // A length-delimited field 4 holds the packed form, in which all values share
                    // one header. StartSubItem limits reading to that length, and HasSubValue
                    // returns false at its end. For example, bytes holding 7 and 12 add two items
                    // from a single header.
                    if(reader.WireType == WireType.String) {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                                ownBlockList.Add(reader.ReadInt32());
                        ProtoReader.EndSubItem(token, reader);
                    } else {
                        // The unpacked form, which this class's Write produces, has one header per
                        // value. After reading the first value, TryReadFieldHeader consumes the
                        // next header only if it is also field 4, so consecutive items are read in
                        // one pass. A different field number is left for the outer loop.
                        int listField = reader.FieldNumber;
                        do {
                                ownBlockList.Add(reader.ReadInt32());
                        } while(reader.TryReadFieldHeader(listField));
                    }
                    continue;
                #endregion
                // Field numbers this reader does not know are stored on the instance as extension
                // data rather than thrown away. AppendExtensionData in Write replays them later.
                default:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_user_bankruptcy(), reader);
                    }
                    reader.AppendExtensionData(instance);
                    continue;
            }
        // An empty message skips the loop body entirely, so the instance is created here. A fresh
        // instance is returned even when no bytes were read, and the method never returns null.
        if (instance == null) {
            ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_user_bankruptcy(), reader);
        }
        return instance;
    }
    /// <summary>
    /// Encodes a ntf_verify_gamestatus as fields 1 to 5. Its msg_id and result handling matches the
    /// bankruptcy Write, with this message's own id as the value that is left out of the output.
    /// </summary>
    private static void Write(common.protocol.g2c.ntf_verify_gamestatus instance, ProtoWriter writer) {
        // The exact-type check throws for any subclass, because a subclass's extra members would
        // not be encoded.
        if(instance.GetType() != typeof(common.protocol.g2c.ntf_verify_gamestatus)) ThrowUnexpectedSubtype(typeof(common.protocol.g2c.ntf_verify_gamestatus), instance.GetType());

        #region msg_id
        // Field 1 is left out when msg_id equals g2c_ntf_verify_gamestatus, so receivers depend on
        // the instance's starting value to recover it.
        if(instance.msg_id != common.protocol.message_id.g2c_ntf_verify_gamestatus) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch(instance.msg_id) {
                case common.protocol.message_id.none:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case common.protocol.message_id.c2g_req_authentication:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case common.protocol.message_id.c2g_req_join_stage:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case common.protocol.message_id.c2g_req_enter_room:
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                case common.protocol.message_id.c2g_rep_player_action:
                    ProtoWriter.WriteInt32(4, writer);
                    break;
                case common.protocol.message_id.c2g_req_auto_play:
                    ProtoWriter.WriteInt32(5, writer);
                    break;
                case common.protocol.message_id.c2g_req_emoticon:
                    ProtoWriter.WriteInt32(6, writer);
                    break;
                case common.protocol.message_id.c2g_req_exit_game:
                    ProtoWriter.WriteInt32(20, writer);
                    break;
                case common.protocol.message_id.c2g_req_ping:
                    ProtoWriter.WriteInt32(60, writer);
                    break;
                case common.protocol.message_id.c2g_req_cheat_open:
                    ProtoWriter.WriteInt32(90, writer);
                    break;
                case common.protocol.message_id.c2g_req_cheat_addcmd:
                    ProtoWriter.WriteInt32(91, writer);
                    break;
                case common.protocol.message_id.c2g_req_cheat_close:
                    ProtoWriter.WriteInt32(92, writer);
                    break;
                case common.protocol.message_id.c2g_req_reenter_stage:
                    ProtoWriter.WriteInt32(93, writer);
                    break;
                case common.protocol.message_id.c2g_req_validate_stage:
                    ProtoWriter.WriteInt32(94, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_start_authentication:
                    ProtoWriter.WriteInt32(100, writer);
                    break;
                case common.protocol.message_id.g2c_rep_authentication:
                    ProtoWriter.WriteInt32(101, writer);
                    break;
                case common.protocol.message_id.g2c_rep_validate_stage:
                    ProtoWriter.WriteInt32(102, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_join_stage:
                    ProtoWriter.WriteInt32(103, writer);
                    break;
                case common.protocol.message_id.g2c_rep_join_stage:
                    ProtoWriter.WriteInt32(104, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_start_game_reenter:
                    ProtoWriter.WriteInt32(105, writer);
                    break;
                case common.protocol.message_id.g2c_rep_reenter_stage:
                    ProtoWriter.WriteInt32(106, writer);
                    break;
                case common.protocol.message_id.g2c_rep_enter_room:
                    ProtoWriter.WriteInt32(200, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_enter_room:
                    ProtoWriter.WriteInt32(201, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_cheat_list:
                    ProtoWriter.WriteInt32(202, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_loading_wait:
                    ProtoWriter.WriteInt32(203, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_ready_game:
                    ProtoWriter.WriteInt32(204, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_show_all_player:
                    ProtoWriter.WriteInt32(205, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_select_player_turn_order:
                    ProtoWriter.WriteInt32(206, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_select_player_turn_order_result:
                    ProtoWriter.WriteInt32(207, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_start_game:
                    ProtoWriter.WriteInt32(208, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_user_bankruptcy:
                    ProtoWriter.WriteInt32(209, writer);
                    break;
                case common.protocol.message_id.g2c_req_player_action:
                    ProtoWriter.WriteInt32(210, writer);
                    break;
                case common.protocol.message_id.g2c_rep_player_action_result:
                    ProtoWriter.WriteInt32(211, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_player_action:
                    ProtoWriter.WriteInt32(212, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_player_action_result:
                    ProtoWriter.WriteInt32(213, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_auto_play:
                    ProtoWriter.WriteInt32(214, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_emoticon:
                    ProtoWriter.WriteInt32(215, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_exit_game:
                    ProtoWriter.WriteInt32(216, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_game_operation:
                    ProtoWriter.WriteInt32(217, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_game_reward:
                    ProtoWriter.WriteInt32(218, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_verify_gamestatus:
                    ProtoWriter.WriteInt32(219, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_system_message:
                    ProtoWriter.WriteInt32(220, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_system_message_cheat:
                    ProtoWriter.WriteInt32(221, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_system_message_error:
                    ProtoWriter.WriteInt32(222, writer);
                    break;
                case common.protocol.message_id.g2c_rep_pong:
                    ProtoWriter.WriteInt32(260, writer);
                    break;
                case common.protocol.message_id.c2m_req_authentication:
                    ProtoWriter.WriteInt32(300, writer);
                    break;
                case common.protocol.message_id.c2m_req_join_match:
                    ProtoWriter.WriteInt32(301, writer);
                    break;
                case common.protocol.message_id.c2m_req_cancel_match:
                    ProtoWriter.WriteInt32(302, writer);
                    break;
                case common.protocol.message_id.m2c_ntf_start_authentication:
                    ProtoWriter.WriteInt32(350, writer);
                    break;
                case common.protocol.message_id.m2c_rep_authentication:
                    ProtoWriter.WriteInt32(351, writer);
                    break;
                case common.protocol.message_id.m2c_rep_join_match:
                    ProtoWriter.WriteInt32(352, writer);
                    break;
                case common.protocol.message_id.m2c_rep_cancel_match:
                    ProtoWriter.WriteInt32(353, writer);
                    break;
                case common.protocol.message_id.m2c_ntf_cancel_match:
                    ProtoWriter.WriteInt32(354, writer);
                    break;
                case common.protocol.message_id.m2c_ntf_succeed_match:
                    ProtoWriter.WriteInt32(355, writer);
                    break;
                case common.protocol.message_id.local_internal_connected:
                    ProtoWriter.WriteInt32(1001, writer);
                    break;
                case common.protocol.message_id.local_internal_session_closed:
                    ProtoWriter.WriteInt32(1002, writer);
                    break;
                case common.protocol.message_id.local_internal_error_occurred:
                    ProtoWriter.WriteInt32(1003, writer);
                    break;
                case common.protocol.message_id.client_internal_ntf_connect:
                    ProtoWriter.WriteInt32(10001, writer);
                    break;
                case common.protocol.message_id.client_internal_ntf_connected:
                    ProtoWriter.WriteInt32(10002, writer);
                    break;
                case common.protocol.message_id.client_internal_ntf_disconnected:
                    ProtoWriter.WriteInt32(10003, writer);
                    break;
                case common.protocol.message_id.client_internal_ntf_error:
                    ProtoWriter.WriteInt32(10009, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, instance.msg_id);
                    break;
            }
        }
        #endregion
        #region result
        // A zero result is not written, just as in the bankruptcy message. Any nonzero value is
        // written as an int32 varint under field 2.
        int result = instance.result;
        if (result != (default(int))) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(result, writer);
        }
        #endregion
        #region game_current_time_utc
        // The time is always written, even when it is zero, as an int64 varint under field 3. The
        // code does not check its unit or range.
        long gameCurrentTimeUtc = instance.game_current_time_utc;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt64(gameCurrentTimeUtc, writer);
        #endregion
        #region game_status
        // A null game_status writes no field 4 at all. A non-null one is written as a nested,
        // length-delimited message.
        common.dto.game_status gameStatus = instance.game_status;
        if(gameStatus != null) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            // StartSubItem opens the length-prefixed region, and the game_status overload of Write
            // fills it. EndSubItem then closes it so the length prefix covers exactly those bytes.
            // All three calls must run in this order for the framing to be correct.
            SubItemToken token = ProtoWriter.StartSubItem(gameStatus, writer);
            Write(gameStatus, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        #endregion
        #region opt_sequence_id
        // opt_sequence_id is always written, even when it is zero, as an int32 varint under field
        // 5. Negative values take ten bytes because the encoding is not zigzag.
        int optSequenceId = instance.opt_sequence_id;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(optSequenceId, writer);
        #endregion
        // Unknown fields that were preserved on the instance are written last, after field 5, so
        // the known fields keep their numeric order.
        ProtoWriter.AppendExtensionData(instance, writer);
    }
}
