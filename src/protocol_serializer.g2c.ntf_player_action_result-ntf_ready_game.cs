/*
 * Converts two game-server notification messages to and from the protobuf wire format through
 * protobuf-net's reader and writer, as part of a partial serializer class. The reader methods loop
 * over field headers, create the target object on the first field seen, store known fields by
 * number and keep unknown ones as extension data. An empty message still yields a new default
 * object. The writer emits the ready-game fields by number, omitting msg_id and result when they
 * hold their default values, and nests each user entry as a length-delimited sub-message before
 * replaying any kept extension data. In both directions the message_id enum is translated case by
 * case against a fixed table of wire integers, and a value outside that table throws rather than
 * being passed through.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
public sealed partial class protocol_serializer : ProtoBuf.Meta.TypeModel
{
    #region Read methods
    /// <summary>
    /// Decodes fields into instance, which may be null or an existing object to merge into. Fields
    /// present in the stream overwrite the matching members and absent fields leave them unchanged.
    /// The returned object is the one that was filled, created here if instance was null.
    /// </summary>
    private static common.protocol.g2c.ntf_player_action_result Read(common.protocol.g2c.ntf_player_action_result instance, global::ProtoBuf.ProtoReader source)
    {
        // Holds the decoded enum between the inner switch and the assignment. It is declared once
        // for the whole loop, so a repeated field 1 simply overwrites msg_id with the last value
        // read.
        common.protocol.message_id tmp = default(common.protocol.message_id);
        int enumValue;
        int fieldNumber;
        // ReadFieldHeader returns 0 once the current message or enclosing sub-item has no more
        // bytes, which ends the loop. Each pass handles one field, and fields may arrive in any
        // order.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    // Every case repeats this null check because any field number can be the first
                    // one in the stream, and the object must exist before a member is stored.
                    if (instance == null)
                    {
                        // NoteObject registers the new object with the reader, protobuf-net's hook
                        // for object tracking, before any member is set on it.
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_player_action_result(), source);
                    }
                    // The wire integer is matched against an explicit table rather than cast, so
                    // only listed integers become enum members. For example, 213 maps to
                    // g2c_ntf_player_action_result and 20 maps to c2g_req_exit_game, while 7 or 21
                    // fall to the default case.
                    switch (enumValue = source.ReadInt32())
                    {
                        case 0: tmp = common.protocol.message_id.none; break;
                        case 1: tmp = common.protocol.message_id.c2g_req_authentication; break;
                        case 2: tmp = common.protocol.message_id.c2g_req_join_stage; break;
                        case 3: tmp = common.protocol.message_id.c2g_req_enter_room; break;
                        case 4: tmp = common.protocol.message_id.c2g_rep_player_action; break;
                        case 5: tmp = common.protocol.message_id.c2g_req_auto_play; break;
                        case 6: tmp = common.protocol.message_id.c2g_req_emoticon; break;
                        case 20: tmp = common.protocol.message_id.c2g_req_exit_game; break;
                        case 60: tmp = common.protocol.message_id.c2g_req_ping; break;
                        case 90: tmp = common.protocol.message_id.c2g_req_cheat_open; break;
                        case 91: tmp = common.protocol.message_id.c2g_req_cheat_addcmd; break;
                        case 92: tmp = common.protocol.message_id.c2g_req_cheat_close; break;
                        case 93: tmp = common.protocol.message_id.c2g_req_reenter_stage; break;
                        case 94: tmp = common.protocol.message_id.c2g_req_validate_stage; break;
                        case 100: tmp = common.protocol.message_id.g2c_ntf_start_authentication; break;
                        case 101: tmp = common.protocol.message_id.g2c_rep_authentication; break;
                        case 102: tmp = common.protocol.message_id.g2c_rep_validate_stage; break;
                        case 103: tmp = common.protocol.message_id.g2c_ntf_join_stage; break;
                        case 104: tmp = common.protocol.message_id.g2c_rep_join_stage; break;
                        case 105: tmp = common.protocol.message_id.g2c_ntf_start_game_reenter; break;
                        case 106: tmp = common.protocol.message_id.g2c_rep_reenter_stage; break;
                        case 200: tmp = common.protocol.message_id.g2c_rep_enter_room; break;
                        case 201: tmp = common.protocol.message_id.g2c_ntf_enter_room; break;
                        case 202: tmp = common.protocol.message_id.g2c_ntf_cheat_list; break;
                        case 203: tmp = common.protocol.message_id.g2c_ntf_loading_wait; break;
                        case 204: tmp = common.protocol.message_id.g2c_ntf_ready_game; break;
                        case 205: tmp = common.protocol.message_id.g2c_ntf_show_all_player; break;
                        case 206: tmp = common.protocol.message_id.g2c_ntf_select_player_turn_order; break;
                        case 207: tmp = common.protocol.message_id.g2c_ntf_select_player_turn_order_result; break;
                        case 208: tmp = common.protocol.message_id.g2c_ntf_start_game; break;
                        case 209: tmp = common.protocol.message_id.g2c_ntf_user_bankruptcy; break;
                        case 210: tmp = common.protocol.message_id.g2c_req_player_action; break;
                        case 211: tmp = common.protocol.message_id.g2c_rep_player_action_result; break;
                        case 212: tmp = common.protocol.message_id.g2c_ntf_player_action; break;
                        case 213: tmp = common.protocol.message_id.g2c_ntf_player_action_result; break;
                        case 214: tmp = common.protocol.message_id.g2c_ntf_auto_play; break;
                        case 215: tmp = common.protocol.message_id.g2c_ntf_emoticon; break;
                        case 216: tmp = common.protocol.message_id.g2c_ntf_exit_game; break;
                        case 217: tmp = common.protocol.message_id.g2c_ntf_game_operation; break;
                        case 218: tmp = common.protocol.message_id.g2c_ntf_game_reward; break;
                        case 219: tmp = common.protocol.message_id.g2c_ntf_verify_gamestatus; break;
                        case 220: tmp = common.protocol.message_id.g2c_ntf_system_message; break;
                        case 221: tmp = common.protocol.message_id.g2c_ntf_system_message_cheat; break;
                        case 222: tmp = common.protocol.message_id.g2c_ntf_system_message_error; break;
                        case 260: tmp = common.protocol.message_id.g2c_rep_pong; break;
                        case 300: tmp = common.protocol.message_id.c2m_req_authentication; break;
                        case 301: tmp = common.protocol.message_id.c2m_req_join_match; break;
                        case 302: tmp = common.protocol.message_id.c2m_req_cancel_match; break;
                        case 350: tmp = common.protocol.message_id.m2c_ntf_start_authentication; break;
                        case 351: tmp = common.protocol.message_id.m2c_rep_authentication; break;
                        case 352: tmp = common.protocol.message_id.m2c_rep_join_match; break;
                        case 353: tmp = common.protocol.message_id.m2c_rep_cancel_match; break;
                        case 354: tmp = common.protocol.message_id.m2c_ntf_cancel_match; break;
                        case 355: tmp = common.protocol.message_id.m2c_ntf_succeed_match; break;
                        case 1001: tmp = common.protocol.message_id.local_internal_connected; break;
                        case 1002: tmp = common.protocol.message_id.local_internal_session_closed; break;
                        case 1003: tmp = common.protocol.message_id.local_internal_error_occurred; break;
                        case 10001: tmp = common.protocol.message_id.client_internal_ntf_connect; break;
                        case 10002: tmp = common.protocol.message_id.client_internal_ntf_connected; break;
                        case 10003: tmp = common.protocol.message_id.client_internal_ntf_disconnected; break;
                        case 10009: tmp = common.protocol.message_id.client_internal_ntf_error; break;
                        // An integer absent from the table raises an enum exception through the
                        // reader instead of storing an undefined enum value.
                        default: source.ThrowEnumException(typeof(common.protocol.message_id), enumValue); break;
                    }
                    // Assigned only after the lookup. Because the default case raises an
                    // exception, an unmapped integer does not reach this line.
                    instance.msg_id = tmp;
                    break;
                case 2:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_player_action_result(), source);
                    }
                    // Read as a varint int32. A negative result arrives as a ten-byte
                    // sign-extended varint and decodes back to the same negative value.
                    instance.result = source.ReadInt32();
                    break;
                case 3:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_player_action_result(), source);
                    }
                    // Field 3 is a 64-bit varint, so user ids beyond the int32 range survive the
                    // round trip.
                    instance.user_id = source.ReadInt64();
                    break;
                case 4:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_player_action_result(), source);
                    }
                    // action_id uses the same plain int32 varint encoding as result.
                    instance.action_id = source.ReadInt32();
                    break;
                default:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_player_action_result(), source);
                    }
                    // Field numbers other than 1 to 4 are not dropped: AppendExtensionData stores
                    // their raw bytes on the instance, so such messages still deserialize and the
                    // extra fields can be written out again.
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        // An empty message never enters the loop body, so this check makes sure the result is
        // non-null: zero bytes decode to a freshly constructed object with its initial member
        // values.
        if (instance == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_player_action_result(), source);
        }
        return instance;
    }
    #endregion
    #region Write methods
    /// <summary>
    /// Encodes a ready-game notification into dest in field order 1 to 5, followed by any extension
    /// data kept from an earlier read.
    /// </summary>
    private static void Write(common.protocol.g2c.ntf_ready_game instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted, and a derived instance throws. This method writes only
        // this type's fields, so a subclass's extra data would otherwise be lost without notice.
        if (instance.GetType() != typeof(global::common.protocol.g2c.ntf_ready_game)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::common.protocol.g2c.ntf_ready_game), instance.GetType());
        {
            // Each field sits in its own brace block, so the local name value can be reused with a
            // different type per field. The block after the type check is not part of that if.
            common.protocol.message_id value = instance.msg_id;
            // The value g2c_ntf_ready_game counts as this field's default and is omitted entirely.
            // For a normal ready-game message, field 1 therefore never appears on the wire, and
            // the reader below does not assign msg_id at all.
            if (value != common.protocol.message_id.g2c_ntf_ready_game)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                // This mirrors the reader's table, with each member writing its fixed integer; for
                // example, g2c_ntf_loading_wait writes 203. A change to one table must be made in
                // the other, or round trips will decode the wrong member or throw.
                switch (value)
                {
                    case common.protocol.message_id.none: global::ProtoBuf.ProtoWriter.WriteInt32(0, dest); break;
                    case common.protocol.message_id.c2g_req_authentication: global::ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
                    case common.protocol.message_id.c2g_req_join_stage: global::ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
                    case common.protocol.message_id.c2g_req_enter_room: global::ProtoBuf.ProtoWriter.WriteInt32(3, dest); break;
                    case common.protocol.message_id.c2g_rep_player_action: global::ProtoBuf.ProtoWriter.WriteInt32(4, dest); break;
                    case common.protocol.message_id.c2g_req_auto_play: global::ProtoBuf.ProtoWriter.WriteInt32(5, dest); break;
                    case common.protocol.message_id.c2g_req_emoticon: global::ProtoBuf.ProtoWriter.WriteInt32(6, dest); break;
                    case common.protocol.message_id.c2g_req_exit_game: global::ProtoBuf.ProtoWriter.WriteInt32(20, dest); break;
                    case common.protocol.message_id.c2g_req_ping: global::ProtoBuf.ProtoWriter.WriteInt32(60, dest); break;
                    case common.protocol.message_id.c2g_req_cheat_open: global::ProtoBuf.ProtoWriter.WriteInt32(90, dest); break;
                    case common.protocol.message_id.c2g_req_cheat_addcmd: global::ProtoBuf.ProtoWriter.WriteInt32(91, dest); break;
                    case common.protocol.message_id.c2g_req_cheat_close: global::ProtoBuf.ProtoWriter.WriteInt32(92, dest); break;
                    case common.protocol.message_id.c2g_req_reenter_stage: global::ProtoBuf.ProtoWriter.WriteInt32(93, dest); break;
                    case common.protocol.message_id.c2g_req_validate_stage: global::ProtoBuf.ProtoWriter.WriteInt32(94, dest); break;
                    case common.protocol.message_id.g2c_ntf_start_authentication: global::ProtoBuf.ProtoWriter.WriteInt32(100, dest); break;
                    case common.protocol.message_id.g2c_rep_authentication: global::ProtoBuf.ProtoWriter.WriteInt32(101, dest); break;
                    case common.protocol.message_id.g2c_rep_validate_stage: global::ProtoBuf.ProtoWriter.WriteInt32(102, dest); break;
                    case common.protocol.message_id.g2c_ntf_join_stage: global::ProtoBuf.ProtoWriter.WriteInt32(103, dest); break;
                    case common.protocol.message_id.g2c_rep_join_stage: global::ProtoBuf.ProtoWriter.WriteInt32(104, dest); break;
                    case common.protocol.message_id.g2c_ntf_start_game_reenter: global::ProtoBuf.ProtoWriter.WriteInt32(105, dest); break;
                    case common.protocol.message_id.g2c_rep_reenter_stage: global::ProtoBuf.ProtoWriter.WriteInt32(106, dest); break;
                    case common.protocol.message_id.g2c_rep_enter_room: global::ProtoBuf.ProtoWriter.WriteInt32(200, dest); break;
                    case common.protocol.message_id.g2c_ntf_enter_room: global::ProtoBuf.ProtoWriter.WriteInt32(201, dest); break;
                    case common.protocol.message_id.g2c_ntf_cheat_list: global::ProtoBuf.ProtoWriter.WriteInt32(202, dest); break;
                    case common.protocol.message_id.g2c_ntf_loading_wait: global::ProtoBuf.ProtoWriter.WriteInt32(203, dest); break;
                    case common.protocol.message_id.g2c_ntf_ready_game: global::ProtoBuf.ProtoWriter.WriteInt32(204, dest); break;
                    case common.protocol.message_id.g2c_ntf_show_all_player: global::ProtoBuf.ProtoWriter.WriteInt32(205, dest); break;
                    case common.protocol.message_id.g2c_ntf_select_player_turn_order: global::ProtoBuf.ProtoWriter.WriteInt32(206, dest); break;
                    case common.protocol.message_id.g2c_ntf_select_player_turn_order_result: global::ProtoBuf.ProtoWriter.WriteInt32(207, dest); break;
                    case common.protocol.message_id.g2c_ntf_start_game: global::ProtoBuf.ProtoWriter.WriteInt32(208, dest); break;
                    case common.protocol.message_id.g2c_ntf_user_bankruptcy: global::ProtoBuf.ProtoWriter.WriteInt32(209, dest); break;
                    case common.protocol.message_id.g2c_req_player_action: global::ProtoBuf.ProtoWriter.WriteInt32(210, dest); break;
                    case common.protocol.message_id.g2c_rep_player_action_result: global::ProtoBuf.ProtoWriter.WriteInt32(211, dest); break;
                    case common.protocol.message_id.g2c_ntf_player_action: global::ProtoBuf.ProtoWriter.WriteInt32(212, dest); break;
                    case common.protocol.message_id.g2c_ntf_player_action_result: global::ProtoBuf.ProtoWriter.WriteInt32(213, dest); break;
                    case common.protocol.message_id.g2c_ntf_auto_play: global::ProtoBuf.ProtoWriter.WriteInt32(214, dest); break;
                    case common.protocol.message_id.g2c_ntf_emoticon: global::ProtoBuf.ProtoWriter.WriteInt32(215, dest); break;
                    case common.protocol.message_id.g2c_ntf_exit_game: global::ProtoBuf.ProtoWriter.WriteInt32(216, dest); break;
                    case common.protocol.message_id.g2c_ntf_game_operation: global::ProtoBuf.ProtoWriter.WriteInt32(217, dest); break;
                    case common.protocol.message_id.g2c_ntf_game_reward: global::ProtoBuf.ProtoWriter.WriteInt32(218, dest); break;
                    case common.protocol.message_id.g2c_ntf_verify_gamestatus: global::ProtoBuf.ProtoWriter.WriteInt32(219, dest); break;
                    case common.protocol.message_id.g2c_ntf_system_message: global::ProtoBuf.ProtoWriter.WriteInt32(220, dest); break;
                    case common.protocol.message_id.g2c_ntf_system_message_cheat: global::ProtoBuf.ProtoWriter.WriteInt32(221, dest); break;
                    case common.protocol.message_id.g2c_ntf_system_message_error: global::ProtoBuf.ProtoWriter.WriteInt32(222, dest); break;
                    case common.protocol.message_id.g2c_rep_pong: global::ProtoBuf.ProtoWriter.WriteInt32(260, dest); break;
                    case common.protocol.message_id.c2m_req_authentication: global::ProtoBuf.ProtoWriter.WriteInt32(300, dest); break;
                    case common.protocol.message_id.c2m_req_join_match: global::ProtoBuf.ProtoWriter.WriteInt32(301, dest); break;
                    case common.protocol.message_id.c2m_req_cancel_match: global::ProtoBuf.ProtoWriter.WriteInt32(302, dest); break;
                    case common.protocol.message_id.m2c_ntf_start_authentication: global::ProtoBuf.ProtoWriter.WriteInt32(350, dest); break;
                    case common.protocol.message_id.m2c_rep_authentication: global::ProtoBuf.ProtoWriter.WriteInt32(351, dest); break;
                    case common.protocol.message_id.m2c_rep_join_match: global::ProtoBuf.ProtoWriter.WriteInt32(352, dest); break;
                    case common.protocol.message_id.m2c_rep_cancel_match: global::ProtoBuf.ProtoWriter.WriteInt32(353, dest); break;
                    case common.protocol.message_id.m2c_ntf_cancel_match: global::ProtoBuf.ProtoWriter.WriteInt32(354, dest); break;
                    case common.protocol.message_id.m2c_ntf_succeed_match: global::ProtoBuf.ProtoWriter.WriteInt32(355, dest); break;
                    case common.protocol.message_id.local_internal_connected: global::ProtoBuf.ProtoWriter.WriteInt32(1001, dest); break;
                    case common.protocol.message_id.local_internal_session_closed: global::ProtoBuf.ProtoWriter.WriteInt32(1002, dest); break;
                    case common.protocol.message_id.local_internal_error_occurred: global::ProtoBuf.ProtoWriter.WriteInt32(1003, dest); break;
                    case common.protocol.message_id.client_internal_ntf_connect: global::ProtoBuf.ProtoWriter.WriteInt32(10001, dest); break;
                    case common.protocol.message_id.client_internal_ntf_connected: global::ProtoBuf.ProtoWriter.WriteInt32(10002, dest); break;
                    case common.protocol.message_id.client_internal_ntf_disconnected: global::ProtoBuf.ProtoWriter.WriteInt32(10003, dest); break;
                    case common.protocol.message_id.client_internal_ntf_error: global::ProtoBuf.ProtoWriter.WriteInt32(10009, dest); break;
                    // A message_id value that is not listed, such as an arbitrary integer cast to
                    // the enum, throws through the writer instead of emitting a number the reader
                    // would reject.
                    default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
                }
            }
        }
        {
            int value = instance.result;
            // A zero result is omitted. The reader then sees no field 2 and keeps result at its
            // existing value rather than setting 0 explicitly.
            if (value != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            }
        }
        {
            // For the repeated field 3, each user is written as its own field entry with its own
            // header rather than as a packed block, since nested messages cannot be packed.
            var list = instance.all_users;
            // A null list writes nothing, which on the wire looks the same as an empty list.
            if (list != null)
            {
                var arr = list;
                // The count is taken once before the loop, so the list must not change while it is
                // being written.
                var len_ = arr.Count;
                for (int indx_ = 0; indx_ < len_; ++indx_)
                {
                    var item = arr[indx_];
                    // WireType.String is protobuf's length-delimited type. It is required here
                    // because each user is a nested message whose byte length precedes its body.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem returns a token marking where the nested body begins.
                    // EndSubItem must receive that same token after the body is written so the
                    // writer can record the length, and the pairs must nest in order.
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    // Overload resolution picks the user_info writer in this partial class, so
                    // each user's fields land inside the open sub-item.
                    Write(item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
            }
        }
        {
            int value = instance.map_index;
            // map_index has no default check and is written even when 0, so field 4 appears in
            // every message this method produces.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
        }
        {
            bool value = instance.is_team_game;
            // is_team_game is also written unconditionally, with false encoded as varint 0 and
            // true as 1.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(value, dest);
        }
        // Emits the raw unknown fields kept by a previous read after the known ones, so a message
        // that is read and then written back still carries them.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    #endregion
    #region Read methods
    /// <summary>
    /// Uses the same field loop as the action-result reader, with fields 1 and 2 decoded
    /// identically and field 3 holding a repeated list of nested users.
    /// </summary>
    private static common.protocol.g2c.ntf_ready_game Read(common.protocol.g2c.ntf_ready_game instance, global::ProtoBuf.ProtoReader source)
    {
        common.protocol.message_id tmp = default(common.protocol.message_id);
        int enumValue;
        int fieldNumber;
        // Repeated field 3 is consumed by the inner do-while below, so the outer loop sees only
        // the header that follows the last consecutive user entry.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_ready_game(), source);
                    }
                    // This is the same table as in the action-result reader; for example, 204
                    // decodes to g2c_ntf_ready_game, the value the writer omits.
                    switch (enumValue = source.ReadInt32())
                    {
                        case 0: tmp = common.protocol.message_id.none; break;
                        case 1: tmp = common.protocol.message_id.c2g_req_authentication; break;
                        case 2: tmp = common.protocol.message_id.c2g_req_join_stage; break;
                        case 3: tmp = common.protocol.message_id.c2g_req_enter_room; break;
                        case 4: tmp = common.protocol.message_id.c2g_rep_player_action; break;
                        case 5: tmp = common.protocol.message_id.c2g_req_auto_play; break;
                        case 6: tmp = common.protocol.message_id.c2g_req_emoticon; break;
                        case 20: tmp = common.protocol.message_id.c2g_req_exit_game; break;
                        case 60: tmp = common.protocol.message_id.c2g_req_ping; break;
                        case 90: tmp = common.protocol.message_id.c2g_req_cheat_open; break;
                        case 91: tmp = common.protocol.message_id.c2g_req_cheat_addcmd; break;
                        case 92: tmp = common.protocol.message_id.c2g_req_cheat_close; break;
                        case 93: tmp = common.protocol.message_id.c2g_req_reenter_stage; break;
                        case 94: tmp = common.protocol.message_id.c2g_req_validate_stage; break;
                        case 100: tmp = common.protocol.message_id.g2c_ntf_start_authentication; break;
                        case 101: tmp = common.protocol.message_id.g2c_rep_authentication; break;
                        case 102: tmp = common.protocol.message_id.g2c_rep_validate_stage; break;
                        case 103: tmp = common.protocol.message_id.g2c_ntf_join_stage; break;
                        case 104: tmp = common.protocol.message_id.g2c_rep_join_stage; break;
                        case 105: tmp = common.protocol.message_id.g2c_ntf_start_game_reenter; break;
                        case 106: tmp = common.protocol.message_id.g2c_rep_reenter_stage; break;
                        case 200: tmp = common.protocol.message_id.g2c_rep_enter_room; break;
                        case 201: tmp = common.protocol.message_id.g2c_ntf_enter_room; break;
                        case 202: tmp = common.protocol.message_id.g2c_ntf_cheat_list; break;
                        case 203: tmp = common.protocol.message_id.g2c_ntf_loading_wait; break;
                        case 204: tmp = common.protocol.message_id.g2c_ntf_ready_game; break;
                        case 205: tmp = common.protocol.message_id.g2c_ntf_show_all_player; break;
                        case 206: tmp = common.protocol.message_id.g2c_ntf_select_player_turn_order; break;
                        case 207: tmp = common.protocol.message_id.g2c_ntf_select_player_turn_order_result; break;
                        case 208: tmp = common.protocol.message_id.g2c_ntf_start_game; break;
                        case 209: tmp = common.protocol.message_id.g2c_ntf_user_bankruptcy; break;
                        case 210: tmp = common.protocol.message_id.g2c_req_player_action; break;
                        case 211: tmp = common.protocol.message_id.g2c_rep_player_action_result; break;
                        case 212: tmp = common.protocol.message_id.g2c_ntf_player_action; break;
                        case 213: tmp = common.protocol.message_id.g2c_ntf_player_action_result; break;
                        case 214: tmp = common.protocol.message_id.g2c_ntf_auto_play; break;
                        case 215: tmp = common.protocol.message_id.g2c_ntf_emoticon; break;
                        case 216: tmp = common.protocol.message_id.g2c_ntf_exit_game; break;
                        case 217: tmp = common.protocol.message_id.g2c_ntf_game_operation; break;
                        case 218: tmp = common.protocol.message_id.g2c_ntf_game_reward; break;
                        case 219: tmp = common.protocol.message_id.g2c_ntf_verify_gamestatus; break;
                        case 220: tmp = common.protocol.message_id.g2c_ntf_system_message; break;
                        case 221: tmp = common.protocol.message_id.g2c_ntf_system_message_cheat; break;
                        case 222: tmp = common.protocol.message_id.g2c_ntf_system_message_error; break;
                        case 260: tmp = common.protocol.message_id.g2c_rep_pong; break;
                        case 300: tmp = common.protocol.message_id.c2m_req_authentication; break;
                        case 301: tmp = common.protocol.message_id.c2m_req_join_match; break;
                        case 302: tmp = common.protocol.message_id.c2m_req_cancel_match; break;
                        case 350: tmp = common.protocol.message_id.m2c_ntf_start_authentication; break;
                        case 351: tmp = common.protocol.message_id.m2c_rep_authentication; break;
                        case 352: tmp = common.protocol.message_id.m2c_rep_join_match; break;
                        case 353: tmp = common.protocol.message_id.m2c_rep_cancel_match; break;
                        case 354: tmp = common.protocol.message_id.m2c_ntf_cancel_match; break;
                        case 355: tmp = common.protocol.message_id.m2c_ntf_succeed_match; break;
                        case 1001: tmp = common.protocol.message_id.local_internal_connected; break;
                        case 1002: tmp = common.protocol.message_id.local_internal_session_closed; break;
                        case 1003: tmp = common.protocol.message_id.local_internal_error_occurred; break;
                        case 10001: tmp = common.protocol.message_id.client_internal_ntf_connect; break;
                        case 10002: tmp = common.protocol.message_id.client_internal_ntf_connected; break;
                        case 10003: tmp = common.protocol.message_id.client_internal_ntf_disconnected; break;
                        case 10009: tmp = common.protocol.message_id.client_internal_ntf_error; break;
                        // Unmapped integers raise an enum exception here as well.
                        default: source.ThrowEnumException(typeof(common.protocol.message_id), enumValue); break;
                    }
                    // Reached only when field 1 is actually present. When the writer omitted
                    // g2c_ntf_ready_game, msg_id is left as it was.
                    instance.msg_id = tmp;
                    break;
                case 2:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_ready_game(), source);
                    }
                    // A result of 0 normally never arrives here, because the writer omits it.
                    instance.result = source.ReadInt32();
                    break;
                case 3:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_ready_game(), source);
                    }
                    // Starts from the instance's existing list. When merging into an instance that
                    // already holds users, the decoded users are added after the existing ones.
                    var list = instance.all_users;
                    if (list == null)
                    {
                        list = new System.Collections.Generic.List<common.dto.user_info>();
                    }
                    // Remembers the current field number, 3, so that TryReadFieldHeader below can
                    // check whether the next header repeats it.
                    int field = source.FieldNumber;
                    // A do-while is used because the outer loop has already read the header for
                    // the first item. The body must therefore run at least once.
                    do
                    {
                        // Enters the length-delimited body. The token bounds the nested read, so
                        // the user reader's own field loop stops at the end of this user instead
                        // of consuming the parent's remaining fields.
                        var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing a typed null selects the user_info overload and makes it create
                        // a new object for each item, so entries are never merged into one
                        // another.
                        var item = Read((common.dto.user_info)null, source);
                        // EndSubItem with the matching token moves the reader past the end of the
                        // sub-message. Without it, the reader would stay inside the nested bounds
                        // and the next header read would be wrong.
                        global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                        list.Add(item);
                    } while (source.TryReadFieldHeader(field));
                    break;
                case 4:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_ready_game(), source);
                    }
                    // The writer above always emits field 4, so map_index is set on every message
                    // it produced, including the value 0.
                    instance.map_index = source.ReadInt32();
                    break;
                case 5:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_ready_game(), source);
                    }
                    // Decodes the varint as a bool, which the writer always emits.
                    instance.is_team_game = source.ReadBoolean();
                    break;
                default:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_ready_game(), source);
                    }
                    // Unknown fields, such as a field 6, are kept for the writer's
                    // AppendExtensionData call rather than skipped.
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        // A zero-length message, such as an empty sub-item, still yields a new object instead of
        // null.
        if (instance == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_ready_game(), source);
        }
        return instance;
    }
    #endregion
}
