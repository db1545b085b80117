/*
 * Converts two game notification messages between objects and protobuf wire data using explicit
 * per-field switches inside the shared serializer model. Each Read method loops over field headers
 * and creates the target object the first time any field arrives, or at the end if none did. It
 * stores each known field and keeps unknown fields as the object's extension data. The message id
 * enum travels as explicit integers mapped through a value table, so Read and Write tables must
 * agree value for value. The single Write method emits msg_id only when it differs from one fixed
 * member and result only when non-zero, then re-emits the preserved extension data.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

public sealed partial class protocol_serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Deserializes one ntf_select_player_turn_order_result, merging into obj when the caller
    /// passes an existing instance and otherwise building a new one. Fields may arrive in any order
    /// and any number of times: a later scalar overwrites an earlier one, while user_order values
    /// are appended. The result is non-null even for an empty message.
    /// </summary>
    private static global::common.protocol.g2c.ntf_select_player_turn_order_result Read(global::common.protocol.g2c.ntf_select_player_turn_order_result obj, ProtoReader reader)
    {
        // Holds the decoded enum only between the switch and the assignment below. Its default is
        // never stored on obj by itself, so when field 1 is missing obj.msg_id keeps whatever
        // value the object already had.
        global::common.protocol.message_id msgId = default(global::common.protocol.message_id);
        int field;
        // ReadFieldHeader yields the next field number and returns zero at the end of the current
        // message, which ends the loop. Each pass handles exactly one header, so a field repeated
        // on the wire is processed again by the same case.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            // Field 1 carries msg_id as a varint integer and is decoded through an explicit value
            // table rather than a numeric cast.
            case 1:
            {
                // Each case creates the instance on first use, so a null obj is replaced by a
                // fresh one the moment any field is seen. NoteObject registers it with the reader
                // before any field is stored on it.
                if (obj == null)
                {
                    global::common.protocol.g2c.ntf_select_player_turn_order_result instance = new global::common.protocol.g2c.ntf_select_player_turn_order_result();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                // The wire value is a plain int32. The switch below accepts only sparse listed
                // numbers: 0 to 6, 20, 60, 90 to 94, 100 to 106, 200 to 222, 260, 300 to 302, 350
                // to 355, 1001 to 1003, 10001 to 10003 and 10009.
                int value = reader.ReadInt32();
                // Example: a value of 207 selects g2c_ntf_select_player_turn_order_result and 260
                // selects g2c_rep_pong. A value of 7 or 107 falls through to the default case.
                switch (value)
                {
                case 0:
                    msgId = global::common.protocol.message_id.none;
                    break;
                case 1:
                    msgId = global::common.protocol.message_id.c2g_req_authentication;
                    break;
                case 2:
                    msgId = global::common.protocol.message_id.c2g_req_join_stage;
                    break;
                case 3:
                    msgId = global::common.protocol.message_id.c2g_req_enter_room;
                    break;
                case 4:
                    msgId = global::common.protocol.message_id.c2g_rep_player_action;
                    break;
                case 5:
                    msgId = global::common.protocol.message_id.c2g_req_auto_play;
                    break;
                case 6:
                    msgId = global::common.protocol.message_id.c2g_req_emoticon;
                    break;
                case 20:
                    msgId = global::common.protocol.message_id.c2g_req_exit_game;
                    break;
                case 60:
                    msgId = global::common.protocol.message_id.c2g_req_ping;
                    break;
                case 90:
                    msgId = global::common.protocol.message_id.c2g_req_cheat_open;
                    break;
                case 91:
                    msgId = global::common.protocol.message_id.c2g_req_cheat_addcmd;
                    break;
                case 92:
                    msgId = global::common.protocol.message_id.c2g_req_cheat_close;
                    break;
                case 93:
                    msgId = global::common.protocol.message_id.c2g_req_reenter_stage;
                    break;
                case 94:
                    msgId = global::common.protocol.message_id.c2g_req_validate_stage;
                    break;
                case 100:
                    msgId = global::common.protocol.message_id.g2c_ntf_start_authentication;
                    break;
                case 101:
                    msgId = global::common.protocol.message_id.g2c_rep_authentication;
                    break;
                case 102:
                    msgId = global::common.protocol.message_id.g2c_rep_validate_stage;
                    break;
                case 103:
                    msgId = global::common.protocol.message_id.g2c_ntf_join_stage;
                    break;
                case 104:
                    msgId = global::common.protocol.message_id.g2c_rep_join_stage;
                    break;
                case 105:
                    msgId = global::common.protocol.message_id.g2c_ntf_start_game_reenter;
                    break;
                case 106:
                    msgId = global::common.protocol.message_id.g2c_rep_reenter_stage;
                    break;
                case 200:
                    msgId = global::common.protocol.message_id.g2c_rep_enter_room;
                    break;
                case 201:
                    msgId = global::common.protocol.message_id.g2c_ntf_enter_room;
                    break;
                case 202:
                    msgId = global::common.protocol.message_id.g2c_ntf_cheat_list;
                    break;
                case 203:
                    msgId = global::common.protocol.message_id.g2c_ntf_loading_wait;
                    break;
                case 204:
                    msgId = global::common.protocol.message_id.g2c_ntf_ready_game;
                    break;
                case 205:
                    msgId = global::common.protocol.message_id.g2c_ntf_show_all_player;
                    break;
                case 206:
                    msgId = global::common.protocol.message_id.g2c_ntf_select_player_turn_order;
                    break;
                case 207:
                    msgId = global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result;
                    break;
                case 208:
                    msgId = global::common.protocol.message_id.g2c_ntf_start_game;
                    break;
                case 209:
                    msgId = global::common.protocol.message_id.g2c_ntf_user_bankruptcy;
                    break;
                case 210:
                    msgId = global::common.protocol.message_id.g2c_req_player_action;
                    break;
                case 211:
                    msgId = global::common.protocol.message_id.g2c_rep_player_action_result;
                    break;
                case 212:
                    msgId = global::common.protocol.message_id.g2c_ntf_player_action;
                    break;
                case 213:
                    msgId = global::common.protocol.message_id.g2c_ntf_player_action_result;
                    break;
                case 214:
                    msgId = global::common.protocol.message_id.g2c_ntf_auto_play;
                    break;
                case 215:
                    msgId = global::common.protocol.message_id.g2c_ntf_emoticon;
                    break;
                case 216:
                    msgId = global::common.protocol.message_id.g2c_ntf_exit_game;
                    break;
                case 217:
                    msgId = global::common.protocol.message_id.g2c_ntf_game_operation;
                    break;
                case 218:
                    msgId = global::common.protocol.message_id.g2c_ntf_game_reward;
                    break;
                case 219:
                    msgId = global::common.protocol.message_id.g2c_ntf_verify_gamestatus;
                    break;
                case 220:
                    msgId = global::common.protocol.message_id.g2c_ntf_system_message;
                    break;
                case 221:
                    msgId = global::common.protocol.message_id.g2c_ntf_system_message_cheat;
                    break;
                case 222:
                    msgId = global::common.protocol.message_id.g2c_ntf_system_message_error;
                    break;
                case 260:
                    msgId = global::common.protocol.message_id.g2c_rep_pong;
                    break;
                case 300:
                    msgId = global::common.protocol.message_id.c2m_req_authentication;
                    break;
                case 301:
                    msgId = global::common.protocol.message_id.c2m_req_join_match;
                    break;
                case 302:
                    msgId = global::common.protocol.message_id.c2m_req_cancel_match;
                    break;
                case 350:
                    msgId = global::common.protocol.message_id.m2c_ntf_start_authentication;
                    break;
                case 351:
                    msgId = global::common.protocol.message_id.m2c_rep_authentication;
                    break;
                case 352:
                    msgId = global::common.protocol.message_id.m2c_rep_join_match;
                    break;
                case 353:
                    msgId = global::common.protocol.message_id.m2c_rep_cancel_match;
                    break;
                case 354:
                    msgId = global::common.protocol.message_id.m2c_ntf_cancel_match;
                    break;
                case 355:
                    msgId = global::common.protocol.message_id.m2c_ntf_succeed_match;
                    break;
                case 1001:
                    msgId = global::common.protocol.message_id.local_internal_connected;
                    break;
                case 1002:
                    msgId = global::common.protocol.message_id.local_internal_session_closed;
                    break;
                case 1003:
                    msgId = global::common.protocol.message_id.local_internal_error_occurred;
                    break;
                case 10001:
                    msgId = global::common.protocol.message_id.client_internal_ntf_connect;
                    break;
                case 10002:
                    msgId = global::common.protocol.message_id.client_internal_ntf_connected;
                    break;
                case 10003:
                    msgId = global::common.protocol.message_id.client_internal_ntf_disconnected;
                    break;
                case 10009:
                    msgId = global::common.protocol.message_id.client_internal_ntf_error;
                    break;
                // Any number outside the table throws through the reader, so an unknown id aborts
                // the whole read instead of being kept as a raw value. Adding an enum member
                // therefore needs a new case here and in every matching Write table.
                default:
                    reader.ThrowEnumException(typeof(global::common.protocol.message_id), value);
                    break;
                }
                // The assignment happens only after a successful mapping, so obj never holds a
                // partially decoded id.
                obj.msg_id = msgId;
                break;
            }
            // Field 2, result, is read as a signed int32 varint; a repeated occurrence simply
            // replaces the earlier value.
            case 2:
            {
                // Same lazy creation as in field 1. It is needed here because field 2 may be the
                // first or the only field in the message.
                if (obj == null)
                {
                    global::common.protocol.g2c.ntf_select_player_turn_order_result instance = new global::common.protocol.g2c.ntf_select_player_turn_order_result();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                int result = reader.ReadInt32();
                obj.result = result;
                break;
            }
            // Field 3 is the repeated int64 list user_order. Protobuf allows two encodings for it:
            // one header per element, or a single length-delimited block of packed varints. Both
            // are accepted here.
            case 3:
            {
                if (obj == null)
                {
                    global::common.protocol.g2c.ntf_select_player_turn_order_result instance = new global::common.protocol.g2c.ntf_select_player_turn_order_result();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                // Values are added to the list instance already held on obj. Several occurrences
                // of field 3, in either encoding, therefore accumulate in arrival order rather
                // than replacing one another.
                List<long> user_order = obj.user_order;
                if (user_order == null)
                {
                    user_order = new List<long>();
                }
                // Any wire type other than length-delimited is treated as the unpacked form.
                // Example: bytes 0x18 0x05 0x18 0x09 (field 3, varint, twice) give two adds, 5 and
                // then 9.
                if (reader.WireType != WireType.String)
                {
                    // Remembers the field number so the loop below can keep consuming consecutive
                    // headers for the same field without going back to the outer switch.
                    int tag = reader.FieldNumber;
                    // TryReadFieldHeader advances past the next header only when it carries this
                    // same field number. Otherwise it leaves that header in place for the outer
                    // while loop, which then dispatches it normally.
                    do
                    {
                        // Reads the element under the current header as a full int64.
                        user_order.Add(reader.ReadInt64());
                    }
                    while (reader.TryReadFieldHeader(tag));
                    // Leaves the case here, so the packed branch below runs only for
                    // length-delimited data.
                    break;
                }
                // Packed form: header 0x1A (field 3, length-delimited), then a byte length, then
                // varints. For example, 0x1A 0x02 0x05 0x09 gives 5 and 9. StartSubItem confines
                // reading to that length and returns a token that EndSubItem must receive.
                SubItemToken token = ProtoReader.StartSubItem(reader);
                // HasSubValue reports whether bytes remain inside the block. Each value in the
                // block is a bare varint read as an int64, with no per-element header.
                while (ProtoReader.HasSubValue(WireType.Variant, reader))
                {
                    user_order.Add(reader.ReadInt64());
                }
                // Pairs with StartSubItem. The reader returns to the enclosing message's limits
                // only after this call, so decoding any later field depends on it.
                ProtoReader.EndSubItem(token, reader);
                break;
            }
            default:
            {
                // Lazy creation again, since an unknown field may be the first one in the message
                // and extension data needs an object to hold it.
                if (obj == null)
                {
                    global::common.protocol.g2c.ntf_select_player_turn_order_result instance = new global::common.protocol.g2c.ntf_select_player_turn_order_result();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                // Any field number other than 1 to 3 is not dropped. AppendExtensionData keeps the
                // raw field on obj's extension data instead of failing the read.
                reader.AppendExtensionData(obj);
                break;
            }
            }
        }
        // An empty input never enters a case, so the instance is created here to keep the return
        // value non-null.
        if (obj == null)
        {
            global::common.protocol.g2c.ntf_select_player_turn_order_result instance = new global::common.protocol.g2c.ntf_select_player_turn_order_result();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
        }
        return obj;
    }

    /// <summary>
    /// Serializes one ntf_show_all_player as fields 1 and 2 in that order, then any preserved
    /// extension fields. Values equal to their defaults are left out. A reader that sees no such
    /// field therefore keeps the object's own values for it.
    /// </summary>
    private static void Write(global::common.protocol.g2c.ntf_show_all_player obj, ProtoWriter writer)
    {
        // Only the exact declared type is accepted; an instance of a subclass throws, because this
        // method would write none of the subclass's extra members.
        if (obj.GetType() != typeof(global::common.protocol.g2c.ntf_show_all_player))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::common.protocol.g2c.ntf_show_all_player), obj.GetType());
        }
        // g2c_ntf_show_all_player is treated as the default and is not written at all; any other
        // id, including none, produces field 1. Example: msg_id none writes header 0x08 then 0x00,
        // while g2c_ntf_show_all_player writes nothing for this field.
        global::common.protocol.message_id msg_id = obj.msg_id;
        if (msg_id != global::common.protocol.message_id.g2c_ntf_show_all_player)
        {
            // Writes the field-1 header as a varint; the mapped number written by the switch must
            // follow it directly.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // Maps each enum member to the same number that Read expects for it, for example
            // g2c_rep_pong to 260 and client_internal_ntf_error to 10009. This keeps the writer
            // and reader tables in step.
            switch (msg_id)
            {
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
            default:
                // A value that is not a listed member, such as an arbitrary integer cast to
                // message_id, throws instead of writing an unknown number.
                ProtoWriter.ThrowEnumException(writer, msg_id);
                break;
            }
        }
        // result is omitted when zero, so a reader that receives no field 2 keeps the object's own
        // result. A negative result is still written as a varint, which standard protobuf encodes
        // in ten bytes for an int32.
        int result = obj.result;
        if (result != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(result, writer);
        }
        // Re-emits the unknown fields that a Read stored through AppendExtensionData, placed after
        // the known fields. Fields this serializer does not understand therefore survive a read
        // followed by a write.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Deserializes ntf_show_all_player with the same merge and lazy-creation rules as the reader
    /// above, but knows only fields 1 and 2. Field 3 or any other number is kept as extension data.
    /// </summary>
    private static global::common.protocol.g2c.ntf_show_all_player Read(global::common.protocol.g2c.ntf_show_all_player obj, ProtoReader reader)
    {
        // As above, msg_id is assigned only when field 1 arrives. Write omits
        // g2c_ntf_show_all_player, so such a message decodes to whatever msg_id the new or
        // passed-in object already has.
        global::common.protocol.message_id msgId = default(global::common.protocol.message_id);
        int field;
        // Loops until ReadFieldHeader returns zero at the end of the message; repeated fields are
        // handled again by their case.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            case 1:
            {
                // The instance appears on the first field of any kind and is registered with
                // NoteObject right away, before any value is stored on it.
                if (obj == null)
                {
                    global::common.protocol.g2c.ntf_show_all_player instance = new global::common.protocol.g2c.ntf_show_all_player();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                // Uses the same value table as the other reader and the writer above. 205 maps to
                // g2c_ntf_show_all_player, while numbers in the gaps, such as 223 or 1000, throw.
                int value = reader.ReadInt32();
                switch (value)
                {
                case 0:
                    msgId = global::common.protocol.message_id.none;
                    break;
                case 1:
                    msgId = global::common.protocol.message_id.c2g_req_authentication;
                    break;
                case 2:
                    msgId = global::common.protocol.message_id.c2g_req_join_stage;
                    break;
                case 3:
                    msgId = global::common.protocol.message_id.c2g_req_enter_room;
                    break;
                case 4:
                    msgId = global::common.protocol.message_id.c2g_rep_player_action;
                    break;
                case 5:
                    msgId = global::common.protocol.message_id.c2g_req_auto_play;
                    break;
                case 6:
                    msgId = global::common.protocol.message_id.c2g_req_emoticon;
                    break;
                case 20:
                    msgId = global::common.protocol.message_id.c2g_req_exit_game;
                    break;
                case 60:
                    msgId = global::common.protocol.message_id.c2g_req_ping;
                    break;
                case 90:
                    msgId = global::common.protocol.message_id.c2g_req_cheat_open;
                    break;
                case 91:
                    msgId = global::common.protocol.message_id.c2g_req_cheat_addcmd;
                    break;
                case 92:
                    msgId = global::common.protocol.message_id.c2g_req_cheat_close;
                    break;
                case 93:
                    msgId = global::common.protocol.message_id.c2g_req_reenter_stage;
                    break;
                case 94:
                    msgId = global::common.protocol.message_id.c2g_req_validate_stage;
                    break;
                case 100:
                    msgId = global::common.protocol.message_id.g2c_ntf_start_authentication;
                    break;
                case 101:
                    msgId = global::common.protocol.message_id.g2c_rep_authentication;
                    break;
                case 102:
                    msgId = global::common.protocol.message_id.g2c_rep_validate_stage;
                    break;
                case 103:
                    msgId = global::common.protocol.message_id.g2c_ntf_join_stage;
                    break;
                case 104:
                    msgId = global::common.protocol.message_id.g2c_rep_join_stage;
                    break;
                case 105:
                    msgId = global::common.protocol.message_id.g2c_ntf_start_game_reenter;
                    break;
                case 106:
                    msgId = global::common.protocol.message_id.g2c_rep_reenter_stage;
                    break;
                case 200:
                    msgId = global::common.protocol.message_id.g2c_rep_enter_room;
                    break;
                case 201:
                    msgId = global::common.protocol.message_id.g2c_ntf_enter_room;
                    break;
                case 202:
                    msgId = global::common.protocol.message_id.g2c_ntf_cheat_list;
                    break;
                case 203:
                    msgId = global::common.protocol.message_id.g2c_ntf_loading_wait;
                    break;
                case 204:
                    msgId = global::common.protocol.message_id.g2c_ntf_ready_game;
                    break;
                case 205:
                    msgId = global::common.protocol.message_id.g2c_ntf_show_all_player;
                    break;
                case 206:
                    msgId = global::common.protocol.message_id.g2c_ntf_select_player_turn_order;
                    break;
                case 207:
                    msgId = global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result;
                    break;
                case 208:
                    msgId = global::common.protocol.message_id.g2c_ntf_start_game;
                    break;
                case 209:
                    msgId = global::common.protocol.message_id.g2c_ntf_user_bankruptcy;
                    break;
                case 210:
                    msgId = global::common.protocol.message_id.g2c_req_player_action;
                    break;
                case 211:
                    msgId = global::common.protocol.message_id.g2c_rep_player_action_result;
                    break;
                case 212:
                    msgId = global::common.protocol.message_id.g2c_ntf_player_action;
                    break;
                case 213:
                    msgId = global::common.protocol.message_id.g2c_ntf_player_action_result;
                    break;
                case 214:
                    msgId = global::common.protocol.message_id.g2c_ntf_auto_play;
                    break;
                case 215:
                    msgId = global::common.protocol.message_id.g2c_ntf_emoticon;
                    break;
                case 216:
                    msgId = global::common.protocol.message_id.g2c_ntf_exit_game;
                    break;
                case 217:
                    msgId = global::common.protocol.message_id.g2c_ntf_game_operation;
                    break;
                case 218:
                    msgId = global::common.protocol.message_id.g2c_ntf_game_reward;
                    break;
                case 219:
                    msgId = global::common.protocol.message_id.g2c_ntf_verify_gamestatus;
                    break;
                case 220:
                    msgId = global::common.protocol.message_id.g2c_ntf_system_message;
                    break;
                case 221:
                    msgId = global::common.protocol.message_id.g2c_ntf_system_message_cheat;
                    break;
                case 222:
                    msgId = global::common.protocol.message_id.g2c_ntf_system_message_error;
                    break;
                case 260:
                    msgId = global::common.protocol.message_id.g2c_rep_pong;
                    break;
                case 300:
                    msgId = global::common.protocol.message_id.c2m_req_authentication;
                    break;
                case 301:
                    msgId = global::common.protocol.message_id.c2m_req_join_match;
                    break;
                case 302:
                    msgId = global::common.protocol.message_id.c2m_req_cancel_match;
                    break;
                case 350:
                    msgId = global::common.protocol.message_id.m2c_ntf_start_authentication;
                    break;
                case 351:
                    msgId = global::common.protocol.message_id.m2c_rep_authentication;
                    break;
                case 352:
                    msgId = global::common.protocol.message_id.m2c_rep_join_match;
                    break;
                case 353:
                    msgId = global::common.protocol.message_id.m2c_rep_cancel_match;
                    break;
                case 354:
                    msgId = global::common.protocol.message_id.m2c_ntf_cancel_match;
                    break;
                case 355:
                    msgId = global::common.protocol.message_id.m2c_ntf_succeed_match;
                    break;
                case 1001:
                    msgId = global::common.protocol.message_id.local_internal_connected;
                    break;
                case 1002:
                    msgId = global::common.protocol.message_id.local_internal_session_closed;
                    break;
                case 1003:
                    msgId = global::common.protocol.message_id.local_internal_error_occurred;
                    break;
                case 10001:
                    msgId = global::common.protocol.message_id.client_internal_ntf_connect;
                    break;
                case 10002:
                    msgId = global::common.protocol.message_id.client_internal_ntf_connected;
                    break;
                case 10003:
                    msgId = global::common.protocol.message_id.client_internal_ntf_disconnected;
                    break;
                case 10009:
                    msgId = global::common.protocol.message_id.client_internal_ntf_error;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::common.protocol.message_id), value);
                    break;
                }
                // Stored only after the number maps to a member, so a throwing value leaves msg_id
                // untouched.
                obj.msg_id = msgId;
                break;
            }
            case 2:
            {
                if (obj == null)
                {
                    global::common.protocol.g2c.ntf_show_all_player instance = new global::common.protocol.g2c.ntf_show_all_player();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                // An explicit zero is stored like any other value, even though Write never sends
                // one; a later occurrence of field 2 overwrites an earlier one.
                int result = reader.ReadInt32();
                obj.result = result;
                break;
            }
            default:
            {
                if (obj == null)
                {
                    global::common.protocol.g2c.ntf_show_all_player instance = new global::common.protocol.g2c.ntf_show_all_player();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                // Unknown field numbers go into obj's extension data. The Write above appends them
                // back after fields 1 and 2.
                reader.AppendExtensionData(obj);
                break;
            }
            }
        }
        // Guarantees a non-null result for an empty message, creating and registering the instance
        // only if no field did so.
        if (obj == null)
        {
            global::common.protocol.g2c.ntf_show_all_player instance = new global::common.protocol.g2c.ntf_show_all_player();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
        }
        return obj;
    }
}
