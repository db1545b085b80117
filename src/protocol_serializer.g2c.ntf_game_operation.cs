/*
 * Converts common.protocol.g2c.ntf_game_operation to and from the protobuf wire format, as one
 * static Write/Read pair inside the protocol_serializer type model. Write emits field 1 (msg_id,
 * mapped through a fixed enum-to-number table), field 2 (result) and field 3 (game_operation, as a
 * length-prefixed sub-message), leaving out each one when it holds its default, and then adds any
 * unknown fields kept from an earlier read. Read loops over field headers, maps field 1 back
 * through a mirror table, hands field 3 to the Read overload for the nested type, and keeps any
 * other field as extension data. The two tables must list the same pairs, or a round trip throws
 * or changes the id.
 */
using global::System;
using global::System.Runtime.Serialization;
using global::ProtoBuf;
using global::ProtoBuf.Meta;

public sealed partial class protocol_serializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes the fields in ascending order, 1, 2, 3, then the kept extension data. Protobuf
    /// readers accept fields in any order, but this order keeps the output stable. The method
    /// writes no outer length or tag, because the caller owns any sub-item framing.
    /// </summary>
    private static void Write(global::common.protocol.g2c.ntf_game_operation obj, ProtoWriter writer) {
        // The check is an exact type match, so an instance of any derived type throws here instead
        // of being written as the base message with its extra data silently lost.
        if (obj.GetType() != typeof(global::common.protocol.g2c.ntf_game_operation)) TypeModel.ThrowUnexpectedSubtype(typeof(global::common.protocol.g2c.ntf_game_operation), obj.GetType());
        {
            var value = obj.msg_id;
            // The type's own id is treated as the default and left off the wire, so a reader that
            // finds no field 1 is expected to assume g2c_ntf_game_operation; changing the type's
            // default id without changing this check breaks round trips.
            if (value != global::common.protocol.message_id.g2c_ntf_game_operation)
            {
                // The id is written as its listed wire number, not the enum's underlying value.
                // For example, g2c_ntf_show_all_player goes out as 205 and c2m_req_cancel_match as 302, so the table must
                // stay identical in Read.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                // Each listed enum member maps to exactly one number, and Read holds the inverse
                // mapping. The numbers leave gaps, for example 6 is followed by 20 and 222 by 260,
                // so a new member needs a case both here and in Read.
                switch (value)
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
                    // A msg_id with no case, such as an integer cast to message_id that matches no
                    // listed member, throws after the field header has already been written. The
                    // writer is then left holding a partial field.
                    default: ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        {
            var value = obj.result;
            // A zero result is left off the wire. Read only assigns result when field 2 is
            // present, so on an empty stream the new object keeps whatever value it starts with.
            if (value != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                // Protobuf int32 fields use varint encoding, so a negative result takes ten bytes
                // on the wire, and a small positive one, such as 3, takes one byte.
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            var value = obj.game_operation;
            // A null game_operation writes nothing. Read only assigns the property when a field 3
            // is present and yields an object, so null survives a round trip.
            if(value != null)
            {
                // WireType.String marks a length-delimited payload, which is how protobuf carries
                // nested messages as well as text and bytes.
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                // The token from StartSubItem must reach the matching EndSubItem on the same
                // writer, which then fills in the sub-message's length prefix. If Write throws in
                // between, the writer is left mid-item.
                var token = ProtoWriter.StartSubItem(value, writer);
                // Overload resolution sends this call to the Write method for the declared type of
                // game_operation, not back to this method.
                Write(value, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Unknown fields that Read kept on this object are written back after the known ones. This
        // lets a message from a newer schema pass through this code without losing data.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// obj is either null, in which case the object is created on the first field, or an existing
    /// instance that the stream's fields are merged into. The loop runs until ReadFieldHeader
    /// returns 0, meaning the end of the current sub-item or the end of the stream.
    /// </summary>
    private static global::common.protocol.g2c.ntf_game_operation Read(global::common.protocol.g2c.ntf_game_operation obj, ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: {
                    // Every case repeats this lazy creation, so an instance is built only once a
                    // field arrives. NoteObject registers it with the reader for protobuf-net's
                    // object tracking before any nested read can refer to it.
                    if (obj == null) {
                        obj = new global::common.protocol.g2c.ntf_game_operation();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    // Seeding tmp with the current value has no effect on the result, because
                    // every non-throwing case below overwrites it.
                    var tmp = obj.msg_id;
                    var raw = reader.ReadInt32();
                    // Inverse of the Write table. For example, a raw value of 217 becomes
                    // g2c_ntf_game_operation and 10009 becomes client_internal_ntf_error.
                    switch (raw)
                    {
                        case 0: tmp = global::common.protocol.message_id.none; break;
                        case 1: tmp = global::common.protocol.message_id.c2g_req_authentication; break;
                        case 2: tmp = global::common.protocol.message_id.c2g_req_join_stage; break;
                        case 3: tmp = global::common.protocol.message_id.c2g_req_enter_room; break;
                        case 4: tmp = global::common.protocol.message_id.c2g_rep_player_action; break;
                        case 5: tmp = global::common.protocol.message_id.c2g_req_auto_play; break;
                        case 6: tmp = global::common.protocol.message_id.c2g_req_emoticon; break;
                        case 20: tmp = global::common.protocol.message_id.c2g_req_exit_game; break;
                        case 60: tmp = global::common.protocol.message_id.c2g_req_ping; break;
                        case 90: tmp = global::common.protocol.message_id.c2g_req_cheat_open; break;
                        case 91: tmp = global::common.protocol.message_id.c2g_req_cheat_addcmd; break;
                        case 92: tmp = global::common.protocol.message_id.c2g_req_cheat_close; break;
                        case 93: tmp = global::common.protocol.message_id.c2g_req_reenter_stage; break;
                        case 94: tmp = global::common.protocol.message_id.c2g_req_validate_stage; break;
                        case 100: tmp = global::common.protocol.message_id.g2c_ntf_start_authentication; break;
                        case 101: tmp = global::common.protocol.message_id.g2c_rep_authentication; break;
                        case 102: tmp = global::common.protocol.message_id.g2c_rep_validate_stage; break;
                        case 103: tmp = global::common.protocol.message_id.g2c_ntf_join_stage; break;
                        case 104: tmp = global::common.protocol.message_id.g2c_rep_join_stage; break;
                        case 105: tmp = global::common.protocol.message_id.g2c_ntf_start_game_reenter; break;
                        case 106: tmp = global::common.protocol.message_id.g2c_rep_reenter_stage; break;
                        case 200: tmp = global::common.protocol.message_id.g2c_rep_enter_room; break;
                        case 201: tmp = global::common.protocol.message_id.g2c_ntf_enter_room; break;
                        case 202: tmp = global::common.protocol.message_id.g2c_ntf_cheat_list; break;
                        case 203: tmp = global::common.protocol.message_id.g2c_ntf_loading_wait; break;
                        case 204: tmp = global::common.protocol.message_id.g2c_ntf_ready_game; break;
                        case 205: tmp = global::common.protocol.message_id.g2c_ntf_show_all_player; break;
                        case 206: tmp = global::common.protocol.message_id.g2c_ntf_select_player_turn_order; break;
                        case 207: tmp = global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result; break;
                        case 208: tmp = global::common.protocol.message_id.g2c_ntf_start_game; break;
                        case 209: tmp = global::common.protocol.message_id.g2c_ntf_user_bankruptcy; break;
                        case 210: tmp = global::common.protocol.message_id.g2c_req_player_action; break;
                        case 211: tmp = global::common.protocol.message_id.g2c_rep_player_action_result; break;
                        case 212: tmp = global::common.protocol.message_id.g2c_ntf_player_action; break;
                        case 213: tmp = global::common.protocol.message_id.g2c_ntf_player_action_result; break;
                        case 214: tmp = global::common.protocol.message_id.g2c_ntf_auto_play; break;
                        case 215: tmp = global::common.protocol.message_id.g2c_ntf_emoticon; break;
                        case 216: tmp = global::common.protocol.message_id.g2c_ntf_exit_game; break;
                        case 217: tmp = global::common.protocol.message_id.g2c_ntf_game_operation; break;
                        case 218: tmp = global::common.protocol.message_id.g2c_ntf_game_reward; break;
                        case 219: tmp = global::common.protocol.message_id.g2c_ntf_verify_gamestatus; break;
                        case 220: tmp = global::common.protocol.message_id.g2c_ntf_system_message; break;
                        case 221: tmp = global::common.protocol.message_id.g2c_ntf_system_message_cheat; break;
                        case 222: tmp = global::common.protocol.message_id.g2c_ntf_system_message_error; break;
                        case 260: tmp = global::common.protocol.message_id.g2c_rep_pong; break;
                        case 300: tmp = global::common.protocol.message_id.c2m_req_authentication; break;
                        case 301: tmp = global::common.protocol.message_id.c2m_req_join_match; break;
                        case 302: tmp = global::common.protocol.message_id.c2m_req_cancel_match; break;
                        case 350: tmp = global::common.protocol.message_id.m2c_ntf_start_authentication; break;
                        case 351: tmp = global::common.protocol.message_id.m2c_rep_authentication; break;
                        case 352: tmp = global::common.protocol.message_id.m2c_rep_join_match; break;
                        case 353: tmp = global::common.protocol.message_id.m2c_rep_cancel_match; break;
                        case 354: tmp = global::common.protocol.message_id.m2c_ntf_cancel_match; break;
                        case 355: tmp = global::common.protocol.message_id.m2c_ntf_succeed_match; break;
                        case 1001: tmp = global::common.protocol.message_id.local_internal_connected; break;
                        case 1002: tmp = global::common.protocol.message_id.local_internal_session_closed; break;
                        case 1003: tmp = global::common.protocol.message_id.local_internal_error_occurred; break;
                        case 10001: tmp = global::common.protocol.message_id.client_internal_ntf_connect; break;
                        case 10002: tmp = global::common.protocol.message_id.client_internal_ntf_connected; break;
                        case 10003: tmp = global::common.protocol.message_id.client_internal_ntf_disconnected; break;
                        case 10009: tmp = global::common.protocol.message_id.client_internal_ntf_error; break;
                        // A number with no mapping, such as 7 or 223, throws rather than being
                        // stored as an unnamed enum value. Any obj passed in may already have
                        // fields changed by earlier iterations when this happens.
                        default: reader.ThrowEnumException(typeof(global::common.protocol.message_id), raw); break;
                    }
                    obj.msg_id = tmp;
                    // continue and the break in the default case both return to the while loop.
                    // Neither of them ends the read.
                    continue;
                }
                case 2: {
                    if (obj == null) {
                        obj = new global::common.protocol.g2c.ntf_game_operation();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    // If field 2 appears more than once, each read overwrites the last, so the
                    // final value wins, as protobuf specifies for scalar fields.
                    var tmp = reader.ReadInt32();
                    obj.result = tmp;
                    continue;
                }
                case 3: {
                    if (obj == null) {
                        obj = new global::common.protocol.g2c.ntf_game_operation();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    // The current game_operation is passed in so the nested Read merges into it.
                    // Two field 3 occurrences therefore combine into one object instead of the
                    // second one replacing the first.
                    var tmp = obj.game_operation;
                    // StartSubItem reads the length prefix and limits the nested Read to that many
                    // bytes. EndSubItem then checks that the nested Read consumed them all and
                    // restores the outer limit.
                    var token = ProtoReader.StartSubItem(reader);
                    tmp = Read(tmp, reader);
                    ProtoReader.EndSubItem(token, reader);
                    // The null check keeps an existing game_operation from being overwritten with
                    // null.
                    if (tmp != null) obj.game_operation = tmp;
                    continue;
                }
                default: {
                    if (obj == null) {
                        obj = new global::common.protocol.g2c.ntf_game_operation();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    // An unrecognized field number is handed to the object's extension storage,
                    // which also moves the reader past the field's payload. Without that step the
                    // loop would read the payload bytes as the next header.
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // An empty input still yields an object: every field keeps its default, and msg_id is
        // treated as g2c_ntf_game_operation by the rule in Write.
        if (obj == null) {
            obj = new global::common.protocol.g2c.ntf_game_operation();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

}
