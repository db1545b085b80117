/*
 * Reads two game-server-to-client messages from protobuf-net streams and writes one of them, as
 * part of a partial TypeModel class. Each Read walks the incoming field headers in a loop. It
 * creates the target object lazily on the first field and registers it with NoteObject. It then
 * maps each field number to a member and stores unrecognized fields as extension data. Field 1 of
 * both messages is a message_id enum carried through an explicit table of wire numbers (0 to 6,
 * 20, 60, 90 to 94, 100 to 106, 200 to 222, 260, 300 to 302, 350 to 355, 1001 to 1003 and 10001 to
 * 10009), so the Read and Write tables must agree number for number. Write emits fields in
 * ascending number order and omits msg_id when it is g2c_ntf_cheat_list, result when it is zero
 * and lists when they are null. It ends by writing back stored extension data.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class protocol_serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills instance from the fields in source and returns it, or fills a new object when instance
    /// is null. Passing an existing object merges into it: any field absent from the input keeps
    /// the value the object already holds. Fields may arrive in any order because the loop handles
    /// each header as it comes. A repeated scalar field overwrites the earlier value.
    /// </summary>
    private static common.protocol.g2c.ntf_auto_play Read(common.protocol.g2c.ntf_auto_play instance, ProtoBuf.ProtoReader source)
    {
        // Holds the mapped enum before it is stored. Every branch of the inner switch assigns it,
        // including the default branch after ThrowEnumException, so it is definitely assigned at
        // the store below.
        common.protocol.message_id msg_id;
    int num;
    // ReadFieldHeader returns the next field number, or zero when the message or stream ends, and
    // zero ends the loop. For example, input holding fields 1 and 4 runs the body twice and then
    // stops.
    while ((num = source.ReadFieldHeader()) > 0)
    {
        switch (num)
        {
            case 1:
                // The object is created only when the first field arrives, and NoteObject
                // registers it with the reader before any value is read into it. Every case
                // repeats this null check because any field may be the first one seen.
                if (instance == null) ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_auto_play(), source);
                // The enum travels as a varint integer, and the switch below turns that number
                // into a message_id member by exact match, not by arithmetic.
                int value = source.ReadInt32();
                // Wire numbers come in sparse groups. For example, 214 becomes g2c_ntf_auto_play
                // and 10009 becomes client_internal_ntf_error. Gaps such as 7, 107 or 10004 match
                // no case and fall to the default branch.
                switch (value)
                {
                    case 0: msg_id = common.protocol.message_id.none; break;
                    case 1: msg_id = common.protocol.message_id.c2g_req_authentication; break;
                    case 2: msg_id = common.protocol.message_id.c2g_req_join_stage; break;
                    case 3: msg_id = common.protocol.message_id.c2g_req_enter_room; break;
                    case 4: msg_id = common.protocol.message_id.c2g_rep_player_action; break;
                    case 5: msg_id = common.protocol.message_id.c2g_req_auto_play; break;
                    case 6: msg_id = common.protocol.message_id.c2g_req_emoticon; break;
                    case 20: msg_id = common.protocol.message_id.c2g_req_exit_game; break;
                    case 60: msg_id = common.protocol.message_id.c2g_req_ping; break;
                    case 90: msg_id = common.protocol.message_id.c2g_req_cheat_open; break;
                    case 91: msg_id = common.protocol.message_id.c2g_req_cheat_addcmd; break;
                    case 92: msg_id = common.protocol.message_id.c2g_req_cheat_close; break;
                    case 93: msg_id = common.protocol.message_id.c2g_req_reenter_stage; break;
                    case 94: msg_id = common.protocol.message_id.c2g_req_validate_stage; break;
                    case 100: msg_id = common.protocol.message_id.g2c_ntf_start_authentication; break;
                    case 101: msg_id = common.protocol.message_id.g2c_rep_authentication; break;
                    case 102: msg_id = common.protocol.message_id.g2c_rep_validate_stage; break;
                    case 103: msg_id = common.protocol.message_id.g2c_ntf_join_stage; break;
                    case 104: msg_id = common.protocol.message_id.g2c_rep_join_stage; break;
                    case 105: msg_id = common.protocol.message_id.g2c_ntf_start_game_reenter; break;
                    case 106: msg_id = common.protocol.message_id.g2c_rep_reenter_stage; break;
                    case 200: msg_id = common.protocol.message_id.g2c_rep_enter_room; break;
                    case 201: msg_id = common.protocol.message_id.g2c_ntf_enter_room; break;
                    case 202: msg_id = common.protocol.message_id.g2c_ntf_cheat_list; break;
                    case 203: msg_id = common.protocol.message_id.g2c_ntf_loading_wait; break;
                    case 204: msg_id = common.protocol.message_id.g2c_ntf_ready_game; break;
                    case 205: msg_id = common.protocol.message_id.g2c_ntf_show_all_player; break;
                    case 206: msg_id = common.protocol.message_id.g2c_ntf_select_player_turn_order; break;
                    case 207: msg_id = common.protocol.message_id.g2c_ntf_select_player_turn_order_result; break;
                    case 208: msg_id = common.protocol.message_id.g2c_ntf_start_game; break;
                    case 209: msg_id = common.protocol.message_id.g2c_ntf_user_bankruptcy; break;
                    case 210: msg_id = common.protocol.message_id.g2c_req_player_action; break;
                    case 211: msg_id = common.protocol.message_id.g2c_rep_player_action_result; break;
                    case 212: msg_id = common.protocol.message_id.g2c_ntf_player_action; break;
                    case 213: msg_id = common.protocol.message_id.g2c_ntf_player_action_result; break;
                    case 214: msg_id = common.protocol.message_id.g2c_ntf_auto_play; break;
                    case 215: msg_id = common.protocol.message_id.g2c_ntf_emoticon; break;
                    case 216: msg_id = common.protocol.message_id.g2c_ntf_exit_game; break;
                    case 217: msg_id = common.protocol.message_id.g2c_ntf_game_operation; break;
                    case 218: msg_id = common.protocol.message_id.g2c_ntf_game_reward; break;
                    case 219: msg_id = common.protocol.message_id.g2c_ntf_verify_gamestatus; break;
                    case 220: msg_id = common.protocol.message_id.g2c_ntf_system_message; break;
                    case 221: msg_id = common.protocol.message_id.g2c_ntf_system_message_cheat; break;
                    case 222: msg_id = common.protocol.message_id.g2c_ntf_system_message_error; break;
                    case 260: msg_id = common.protocol.message_id.g2c_rep_pong; break;
                    case 300: msg_id = common.protocol.message_id.c2m_req_authentication; break;
                    case 301: msg_id = common.protocol.message_id.c2m_req_join_match; break;
                    case 302: msg_id = common.protocol.message_id.c2m_req_cancel_match; break;
                    case 350: msg_id = common.protocol.message_id.m2c_ntf_start_authentication; break;
                    case 351: msg_id = common.protocol.message_id.m2c_rep_authentication; break;
                    case 352: msg_id = common.protocol.message_id.m2c_rep_join_match; break;
                    case 353: msg_id = common.protocol.message_id.m2c_rep_cancel_match; break;
                    case 354: msg_id = common.protocol.message_id.m2c_ntf_cancel_match; break;
                    case 355: msg_id = common.protocol.message_id.m2c_ntf_succeed_match; break;
                    case 1001: msg_id = common.protocol.message_id.local_internal_connected; break;
                    case 1002: msg_id = common.protocol.message_id.local_internal_session_closed; break;
                    case 1003: msg_id = common.protocol.message_id.local_internal_error_occurred; break;
                    case 10001: msg_id = common.protocol.message_id.client_internal_ntf_connect; break;
                    case 10002: msg_id = common.protocol.message_id.client_internal_ntf_connected; break;
                    case 10003: msg_id = common.protocol.message_id.client_internal_ntf_disconnected; break;
                    case 10009: msg_id = common.protocol.message_id.client_internal_ntf_error; break;
                    // A number outside the table is passed to ThrowEnumException together with the
                    // raw value. The assignment after that call gives msg_id a value on this path
                    // so the store below compiles.
                    default: source.ThrowEnumException(typeof(common.protocol.message_id), value); msg_id = default; break;
                }
                // The enum is stored once per occurrence, so if field 1 appears twice, the last
                // value wins.
                instance.msg_id = msg_id;
                break;
            case 2:
                if (instance == null) ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_auto_play(), source);
                // result is a plain int32 varint. If a sender leaves it out, this line never runs
                // and the instance keeps its existing or initial value.
                instance.result = source.ReadInt32();
                break;
            case 3:
                if (instance == null) ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_auto_play(), source);
                // user_id is read as a 64-bit varint, so ids larger than the int range arrive
                // intact.
                instance.user_id = source.ReadInt64();
                break;
            case 4:
                if (instance == null) ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_auto_play(), source);
                // bAuto is read as a boolean from a varint field.
                instance.bAuto = source.ReadBoolean();
                break;
            default:
                if (instance == null) ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_auto_play(), source);
                // Any field number other than 1 to 4 is not dropped. AppendExtensionData stores it
                // with the instance, so it stays attached to the object rather than being lost.
                source.AppendExtensionData(instance);
                break;
        }
    }
    // An input with no fields at all still yields a new object. When called with null, this method
    // therefore returns a non-null object whenever it completes.
    if (instance == null) ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_auto_play(), source);
    return instance;
    }
    /// <summary>
    /// Writes instance to dest in ascending field order: msg_id as field 1, result as field 2, each
    /// command string as field 3, each example string as field 4, then any extension data. instance
    /// must not be null, because GetType is called on it first.
    /// </summary>
    private static void Write(common.protocol.g2c.ntf_cheat_list instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact ntf_cheat_list type is accepted. An instance of a derived class is
        // rejected through ThrowUnexpectedSubtype, because this writer emits only the members
        // listed here.
        if (instance.GetType() != (object)typeof(common.protocol.g2c.ntf_cheat_list)) TypeModel.ThrowUnexpectedSubtype(typeof(common.protocol.g2c.ntf_cheat_list), instance.GetType());
        // A msg_id equal to g2c_ntf_cheat_list writes no field 1 at all, so a reader that sees no field
        // 1 leaves msg_id as the new object's own value. Any other id is written as its fixed wire
        // number, for example c2g_req_cheat_open as 90 and client_internal_ntf_error as 10009.
        if (instance.msg_id != common.protocol.message_id.g2c_ntf_cheat_list) switch (instance.msg_id)
        {
            // none is still written explicitly as field 1 with value 0. Only g2c_ntf_cheat_list is
            // left out, so a decoded none is set by the reader rather than left to the object's
            // own value.
            case common.protocol.message_id.none:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(0, dest);
                break;
            // Each number written here must equal the number the Read switch maps back. Changing
            // one side alone makes a round trip return a different member or throw. For example,
            // c2g_req_authentication goes out as 1 and comes back as c2g_req_authentication only
            // while both tables say 1.
            case common.protocol.message_id.c2g_req_authentication:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(1, dest);
                break;
            case common.protocol.message_id.c2g_req_join_stage:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(2, dest);
                break;
            case common.protocol.message_id.c2g_req_enter_room:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(3, dest);
                break;
            case common.protocol.message_id.c2g_rep_player_action:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(4, dest);
                break;
            case common.protocol.message_id.c2g_req_auto_play:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(5, dest);
                break;
            case common.protocol.message_id.c2g_req_emoticon:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(6, dest);
                break;
            case common.protocol.message_id.c2g_req_exit_game:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(20, dest);
                break;
            case common.protocol.message_id.c2g_req_ping:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(60, dest);
                break;
            case common.protocol.message_id.c2g_req_cheat_open:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(90, dest);
                break;
            case common.protocol.message_id.c2g_req_cheat_addcmd:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(91, dest);
                break;
            case common.protocol.message_id.c2g_req_cheat_close:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(92, dest);
                break;
            case common.protocol.message_id.c2g_req_reenter_stage:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(93, dest);
                break;
            case common.protocol.message_id.c2g_req_validate_stage:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(94, dest);
                break;
            // The gateway-to-client group starts at 100 and a second block starts at 200. A value
            // such as 208 fits in two varint bytes, because any value from 128 to 16383 needs
            // exactly two.
            case common.protocol.message_id.g2c_ntf_start_authentication:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(100, dest);
                break;
            case common.protocol.message_id.g2c_rep_authentication:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(101, dest);
                break;
            case common.protocol.message_id.g2c_rep_validate_stage:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(102, dest);
                break;
            case common.protocol.message_id.g2c_ntf_join_stage:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(103, dest);
                break;
            case common.protocol.message_id.g2c_rep_join_stage:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(104, dest);
                break;
            case common.protocol.message_id.g2c_ntf_start_game_reenter:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(105, dest);
                break;
            case common.protocol.message_id.g2c_rep_reenter_stage:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(106, dest);
                break;
            case common.protocol.message_id.g2c_rep_enter_room:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(200, dest);
                break;
            case common.protocol.message_id.g2c_ntf_enter_room:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(201, dest);
                break;
            case common.protocol.message_id.g2c_ntf_cheat_list:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(202, dest);
                break;
            case common.protocol.message_id.g2c_ntf_loading_wait:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(203, dest);
                break;
            case common.protocol.message_id.g2c_ntf_ready_game:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(204, dest);
                break;
            case common.protocol.message_id.g2c_ntf_show_all_player:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(205, dest);
                break;
            case common.protocol.message_id.g2c_ntf_select_player_turn_order:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(206, dest);
                break;
            case common.protocol.message_id.g2c_ntf_select_player_turn_order_result:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(207, dest);
                break;
            case common.protocol.message_id.g2c_ntf_start_game:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(208, dest);
                break;
            case common.protocol.message_id.g2c_ntf_user_bankruptcy:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(209, dest);
                break;
            case common.protocol.message_id.g2c_req_player_action:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(210, dest);
                break;
            case common.protocol.message_id.g2c_rep_player_action_result:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(211, dest);
                break;
            case common.protocol.message_id.g2c_ntf_player_action:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(212, dest);
                break;
            case common.protocol.message_id.g2c_ntf_player_action_result:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(213, dest);
                break;
            case common.protocol.message_id.g2c_ntf_auto_play:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(214, dest);
                break;
            case common.protocol.message_id.g2c_ntf_emoticon:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(215, dest);
                break;
            case common.protocol.message_id.g2c_ntf_exit_game:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(216, dest);
                break;
            case common.protocol.message_id.g2c_ntf_game_operation:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(217, dest);
                break;
            case common.protocol.message_id.g2c_ntf_game_reward:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(218, dest);
                break;
            case common.protocol.message_id.g2c_ntf_verify_gamestatus:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(219, dest);
                break;
            case common.protocol.message_id.g2c_ntf_system_message:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(220, dest);
                break;
            case common.protocol.message_id.g2c_ntf_system_message_cheat:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(221, dest);
                break;
            case common.protocol.message_id.g2c_ntf_system_message_error:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(222, dest);
                break;
            case common.protocol.message_id.g2c_rep_pong:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(260, dest);
                break;
            case common.protocol.message_id.c2m_req_authentication:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(300, dest);
                break;
            case common.protocol.message_id.c2m_req_join_match:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(301, dest);
                break;
            case common.protocol.message_id.c2m_req_cancel_match:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(302, dest);
                break;
            case common.protocol.message_id.m2c_ntf_start_authentication:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(350, dest);
                break;
            case common.protocol.message_id.m2c_rep_authentication:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(351, dest);
                break;
            case common.protocol.message_id.m2c_rep_join_match:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(352, dest);
                break;
            case common.protocol.message_id.m2c_rep_cancel_match:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(353, dest);
                break;
            case common.protocol.message_id.m2c_ntf_cancel_match:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(354, dest);
                break;
            case common.protocol.message_id.m2c_ntf_succeed_match:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(355, dest);
                break;
            // The local_internal and client_internal ids are encoded like every other id. 10009,
            // for instance, still fits in two varint bytes, since it is below 16384.
            case common.protocol.message_id.local_internal_connected:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(1001, dest);
                break;
            case common.protocol.message_id.local_internal_session_closed:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(1002, dest);
                break;
            case common.protocol.message_id.local_internal_error_occurred:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(1003, dest);
                break;
            case common.protocol.message_id.client_internal_ntf_connect:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(10001, dest);
                break;
            case common.protocol.message_id.client_internal_ntf_connected:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(10002, dest);
                break;
            case common.protocol.message_id.client_internal_ntf_disconnected:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(10003, dest);
                break;
            case common.protocol.message_id.client_internal_ntf_error:
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(10009, dest);
                break;
            default:
                // Any msg_id not listed in the cases, such as an integer cast to message_id that
                // matches no member, reaches ThrowEnumException before any bytes for field 1 are
                // written.
                ProtoWriter.ThrowEnumException(dest, instance.msg_id);
                break;
        }
        // result is written only when it is nonzero. A zero result puts no bytes on the wire, so
        // the reader leaves result at whatever the target object already holds.
        if(instance.result != 0)
        {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            // Negative results are still written as an int32 varint. Under the protobuf encoding,
            // a negative int32 takes ten bytes.
            ProtoWriter.WriteInt32(instance.result, dest);
        }
        // A null list writes nothing, and so does an empty one, so the two look the same on the
        // wire. Each string gets its own field-3 header, in list order, so the reader gets them
        // back in the same order. A list of three commands produces three separate field-3
        // entries.
        if(instance.all_cheat_commands != null) { foreach (var item in instance.all_cheat_commands)
        {
            // The String wire type is length-delimited: a varint length followed by the UTF-8
            // bytes of item.
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(item, dest);
        } } if(instance.all_cheat_examples != null) { foreach (var item in instance.all_cheat_examples)
        {
            // Examples follow all the commands as repeated field 4. After this loop,
            // AppendExtensionData writes back any unknown fields stored on the object during an
            // earlier read, so they come after the known fields.
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(item, dest);
        } } ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Uses the same lazy-create and merge pattern as the ntf_auto_play reader, with one
    /// difference. Fields 3 and 4 are repeated strings, and each run of consecutive same-numbered
    /// entries is consumed in a single inner loop. The loop stops at the first header with a
    /// different number.
    /// </summary>
    private static common.protocol.g2c.ntf_cheat_list Read(common.protocol.g2c.ntf_cheat_list instance, ProtoBuf.ProtoReader source)
    {
        common.protocol.message_id msg_id;
    int num;
    // Reading ends when ReadFieldHeader returns zero at the end of the message.
    while ((num = source.ReadFieldHeader()) > 0)
    {
        switch (num)
        {
            case 1:
                // The object is created and registered on whichever field comes first, exactly as
                // in the other reader.
                if (instance == null) ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_cheat_list(), source);
                int value = source.ReadInt32();
                // Uses the same wire-number table as Write above. For example, 202 still maps to
                // g2c_ntf_cheat_list here if input carries it, even though Write never emits that
                // value for this type.
                switch (value)
                {
                    case 0: msg_id = common.protocol.message_id.none; break;
                    case 1: msg_id = common.protocol.message_id.c2g_req_authentication; break;
                    case 2: msg_id = common.protocol.message_id.c2g_req_join_stage; break;
                    case 3: msg_id = common.protocol.message_id.c2g_req_enter_room; break;
                    case 4: msg_id = common.protocol.message_id.c2g_rep_player_action; break;
                    case 5: msg_id = common.protocol.message_id.c2g_req_auto_play; break;
                    case 6: msg_id = common.protocol.message_id.c2g_req_emoticon; break;
                    case 20: msg_id = common.protocol.message_id.c2g_req_exit_game; break;
                    case 60: msg_id = common.protocol.message_id.c2g_req_ping; break;
                    case 90: msg_id = common.protocol.message_id.c2g_req_cheat_open; break;
                    case 91: msg_id = common.protocol.message_id.c2g_req_cheat_addcmd; break;
                    case 92: msg_id = common.protocol.message_id.c2g_req_cheat_close; break;
                    case 93: msg_id = common.protocol.message_id.c2g_req_reenter_stage; break;
                    case 94: msg_id = common.protocol.message_id.c2g_req_validate_stage; break;
                    case 100: msg_id = common.protocol.message_id.g2c_ntf_start_authentication; break;
                    case 101: msg_id = common.protocol.message_id.g2c_rep_authentication; break;
                    case 102: msg_id = common.protocol.message_id.g2c_rep_validate_stage; break;
                    case 103: msg_id = common.protocol.message_id.g2c_ntf_join_stage; break;
                    case 104: msg_id = common.protocol.message_id.g2c_rep_join_stage; break;
                    case 105: msg_id = common.protocol.message_id.g2c_ntf_start_game_reenter; break;
                    case 106: msg_id = common.protocol.message_id.g2c_rep_reenter_stage; break;
                    case 200: msg_id = common.protocol.message_id.g2c_rep_enter_room; break;
                    case 201: msg_id = common.protocol.message_id.g2c_ntf_enter_room; break;
                    case 202: msg_id = common.protocol.message_id.g2c_ntf_cheat_list; break;
                    case 203: msg_id = common.protocol.message_id.g2c_ntf_loading_wait; break;
                    case 204: msg_id = common.protocol.message_id.g2c_ntf_ready_game; break;
                    case 205: msg_id = common.protocol.message_id.g2c_ntf_show_all_player; break;
                    case 206: msg_id = common.protocol.message_id.g2c_ntf_select_player_turn_order; break;
                    case 207: msg_id = common.protocol.message_id.g2c_ntf_select_player_turn_order_result; break;
                    case 208: msg_id = common.protocol.message_id.g2c_ntf_start_game; break;
                    case 209: msg_id = common.protocol.message_id.g2c_ntf_user_bankruptcy; break;
                    case 210: msg_id = common.protocol.message_id.g2c_req_player_action; break;
                    case 211: msg_id = common.protocol.message_id.g2c_rep_player_action_result; break;
                    case 212: msg_id = common.protocol.message_id.g2c_ntf_player_action; break;
                    case 213: msg_id = common.protocol.message_id.g2c_ntf_player_action_result; break;
                    case 214: msg_id = common.protocol.message_id.g2c_ntf_auto_play; break;
                    case 215: msg_id = common.protocol.message_id.g2c_ntf_emoticon; break;
                    case 216: msg_id = common.protocol.message_id.g2c_ntf_exit_game; break;
                    case 217: msg_id = common.protocol.message_id.g2c_ntf_game_operation; break;
                    case 218: msg_id = common.protocol.message_id.g2c_ntf_game_reward; break;
                    case 219: msg_id = common.protocol.message_id.g2c_ntf_verify_gamestatus; break;
                    case 220: msg_id = common.protocol.message_id.g2c_ntf_system_message; break;
                    case 221: msg_id = common.protocol.message_id.g2c_ntf_system_message_cheat; break;
                    case 222: msg_id = common.protocol.message_id.g2c_ntf_system_message_error; break;
                    case 260: msg_id = common.protocol.message_id.g2c_rep_pong; break;
                    case 300: msg_id = common.protocol.message_id.c2m_req_authentication; break;
                    case 301: msg_id = common.protocol.message_id.c2m_req_join_match; break;
                    case 302: msg_id = common.protocol.message_id.c2m_req_cancel_match; break;
                    case 350: msg_id = common.protocol.message_id.m2c_ntf_start_authentication; break;
                    case 351: msg_id = common.protocol.message_id.m2c_rep_authentication; break;
                    case 352: msg_id = common.protocol.message_id.m2c_rep_join_match; break;
                    case 353: msg_id = common.protocol.message_id.m2c_rep_cancel_match; break;
                    case 354: msg_id = common.protocol.message_id.m2c_ntf_cancel_match; break;
                    case 355: msg_id = common.protocol.message_id.m2c_ntf_succeed_match; break;
                    case 1001: msg_id = common.protocol.message_id.local_internal_connected; break;
                    case 1002: msg_id = common.protocol.message_id.local_internal_session_closed; break;
                    case 1003: msg_id = common.protocol.message_id.local_internal_error_occurred; break;
                    case 10001: msg_id = common.protocol.message_id.client_internal_ntf_connect; break;
                    case 10002: msg_id = common.protocol.message_id.client_internal_ntf_connected; break;
                    case 10003: msg_id = common.protocol.message_id.client_internal_ntf_disconnected; break;
                    case 10009: msg_id = common.protocol.message_id.client_internal_ntf_error; break;
                    // Wire numbers outside the table, such as 199 or 300000, go to
                    // ThrowEnumException with the value read.
                    default: source.ThrowEnumException(typeof(common.protocol.message_id), value); msg_id = default; break;
                }
                // If field 1 is absent, msg_id is left untouched. This pairs with Write's omission
                // of g2c_ntf_cheat_list: that value arrives as no field at all.
                instance.msg_id = msg_id;
                break;
            case 2:
                if (instance == null) ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_cheat_list(), source);
                // Because Write omits a zero result, this line runs only for nonzero values when
                // input comes from that writer. A value read here overwrites the object's existing
                // result.
                instance.result = source.ReadInt32();
                break;
            case 3:
                if (instance == null) ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_cheat_list(), source);
                {
                    // tmp is the object's existing command list when there is one, so new strings
                    // are appended after the ones already present rather than replacing them. When
                    // there is no list, tmp starts as a fresh empty list.
                    var tmp = instance.all_cheat_commands ?? new System.Collections.Generic.List<string>();
                    // FieldNumber is the number of the header just read (3 here). It is saved so
                    // the loop below can look for further headers with that same number.
                    int fieldNumber = source.FieldNumber;
                    // A do-while is used because the current header is already consumed and its
                    // string is waiting, so at least one string is always read. TryReadFieldHeader
                    // moves on only if the next header has the saved number. Three consecutive
                    // field-3 entries are therefore read in one pass, and a following field 4 is
                    // left for the outer loop.
                    do
                    {
                        // ReadString reads the length-prefixed payload of one occurrence as a
                        // string and appends it, keeping wire order.
                        tmp.Add(source.ReadString());
                    } while (source.TryReadFieldHeader(fieldNumber));
                }
                // If field 3 entries are separated by other fields, the outer loop enters this
                // case again for each separate run.
                break;
            case 4:
                if (instance == null) ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_cheat_list(), source);
                {
                    // Same pattern for examples: tmp is the existing list or a fresh one, and all
                    // consecutive field-4 strings are appended to it in order.
                    var tmp = instance.all_cheat_examples ?? new System.Collections.Generic.List<string>();
                    // The saved number here is 4, so the inner loop stops at the first header that
                    // is not another example.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        tmp.Add(source.ReadString());
                    } while (source.TryReadFieldHeader(fieldNumber));
                }
                break;
            default:
                if (instance == null) ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_cheat_list(), source);
                // Any field number other than 1 to 4 is kept as extension data on the instance.
                // Write's final AppendExtensionData emits it again after the known fields.
                source.AppendExtensionData(instance);
                break;
        }
    }
    // Input with no fields still produces a new object. Its msg_id, result and lists then keep
    // whatever values the object starts with.
    if (instance == null) ProtoReader.NoteObject(instance = new common.protocol.g2c.ntf_cheat_list(), source);
    return instance;
    }
}
