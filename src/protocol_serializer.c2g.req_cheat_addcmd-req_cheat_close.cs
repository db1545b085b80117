public sealed partial class protocol_serializer : ProtoBuf.Meta.TypeModel
{
    // Write protocol
    private static void Write(common.protocol.c2g.req_cheat_addcmd source, ProtoBuf.ProtoWriter writer) {
        // The runtime type must be exactly req_cheat_addcmd; assignability is not enough. An
        // instance of any derived class is rejected by ThrowUnexpectedSubtype before a byte is
        // written, because this method writes only the fields listed below and would drop anything
        // a subclass adds.
        if(source.GetType() != typeof(common.protocol.c2g.req_cheat_addcmd))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.protocol.c2g.req_cheat_addcmd), source.GetType());
        common.protocol.message_id __msg_id = source.msg_id;
        // Field 1 is left out entirely when msg_id equals c2g_req_cheat_addcmd, so that value
        // costs no bytes on the wire. When such a message is read back, field 1 never arrives and
        // Read leaves msg_id at whatever the instance already holds. The value after a round trip
        // therefore depends on how the instance given to Read, or a newly created one, is
        // initialised.
        if(__msg_id != (common.protocol.message_id.c2g_req_cheat_addcmd))
        {
            // This header for field 1 with varint wire type is the single tag byte 0x08 in
            // protobuf encoding (field number shifted left three bits, wire type 0). It must come
            // before the number that the switch writes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // Each message_id member is turned into its wire number through this explicit table
            // rather than a cast, so this table fixes the numbers on the wire. Read holds the same
            // pairs in reverse. Both tables, and the copy in the req_cheat_close writer, must
            // change together when the enum gains, loses or renumbers a member.
            switch(__msg_id)
            {
                // none maps to 0. Only c2g_req_cheat_addcmd is skipped, so an explicit none is
                // still sent, as the two bytes 0x08 0x00.
                case common.protocol.message_id.none:
                    ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case common.protocol.message_id.c2g_req_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case common.protocol.message_id.c2g_req_join_stage:
                    ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case common.protocol.message_id.c2g_req_enter_room:
                    ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                case common.protocol.message_id.c2g_rep_player_action:
                    ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                    break;
                case common.protocol.message_id.c2g_req_auto_play:
                    ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                    break;
                case common.protocol.message_id.c2g_req_emoticon:
                    ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                    break;
                // The numbers are not contiguous: the c2g_ members sit below 100 and jump from 6
                // to 20, 60 and 90–94. The g2c_ members run from 100 to 260, the c2m_ and m2c_
                // members from 300 to 355, local_internal_ starts at 1001 and client_internal_ at
                // 10001. Numbers in the gaps, such as 7 or 95, are rejected by Read.
                case common.protocol.message_id.c2g_req_exit_game:
                    ProtoBuf.ProtoWriter.WriteInt32(20, writer);
                    break;
                case common.protocol.message_id.c2g_req_ping:
                    ProtoBuf.ProtoWriter.WriteInt32(60, writer);
                    break;
                case common.protocol.message_id.c2g_req_cheat_open:
                    ProtoBuf.ProtoWriter.WriteInt32(90, writer);
                    break;
                case common.protocol.message_id.c2g_req_cheat_addcmd:
                    ProtoBuf.ProtoWriter.WriteInt32(91, writer);
                    break;
                case common.protocol.message_id.c2g_req_cheat_close:
                    ProtoBuf.ProtoWriter.WriteInt32(92, writer);
                    break;
                case common.protocol.message_id.c2g_req_reenter_stage:
                    ProtoBuf.ProtoWriter.WriteInt32(93, writer);
                    break;
                case common.protocol.message_id.c2g_req_validate_stage:
                    ProtoBuf.ProtoWriter.WriteInt32(94, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_start_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(100, writer);
                    break;
                case common.protocol.message_id.g2c_rep_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(101, writer);
                    break;
                case common.protocol.message_id.g2c_rep_validate_stage:
                    ProtoBuf.ProtoWriter.WriteInt32(102, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_join_stage:
                    ProtoBuf.ProtoWriter.WriteInt32(103, writer);
                    break;
                case common.protocol.message_id.g2c_rep_join_stage:
                    ProtoBuf.ProtoWriter.WriteInt32(104, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_start_game_reenter:
                    ProtoBuf.ProtoWriter.WriteInt32(105, writer);
                    break;
                case common.protocol.message_id.g2c_rep_reenter_stage:
                    ProtoBuf.ProtoWriter.WriteInt32(106, writer);
                    break;
                case common.protocol.message_id.g2c_rep_enter_room:
                    ProtoBuf.ProtoWriter.WriteInt32(200, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_enter_room:
                    ProtoBuf.ProtoWriter.WriteInt32(201, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_cheat_list:
                    ProtoBuf.ProtoWriter.WriteInt32(202, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_loading_wait:
                    ProtoBuf.ProtoWriter.WriteInt32(203, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_ready_game:
                    ProtoBuf.ProtoWriter.WriteInt32(204, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_show_all_player:
                    ProtoBuf.ProtoWriter.WriteInt32(205, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_select_player_turn_order:
                    ProtoBuf.ProtoWriter.WriteInt32(206, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_select_player_turn_order_result:
                    ProtoBuf.ProtoWriter.WriteInt32(207, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_start_game:
                    ProtoBuf.ProtoWriter.WriteInt32(208, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_user_bankruptcy:
                    ProtoBuf.ProtoWriter.WriteInt32(209, writer);
                    break;
                case common.protocol.message_id.g2c_req_player_action:
                    ProtoBuf.ProtoWriter.WriteInt32(210, writer);
                    break;
                case common.protocol.message_id.g2c_rep_player_action_result:
                    ProtoBuf.ProtoWriter.WriteInt32(211, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_player_action:
                    ProtoBuf.ProtoWriter.WriteInt32(212, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_player_action_result:
                    ProtoBuf.ProtoWriter.WriteInt32(213, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_auto_play:
                    ProtoBuf.ProtoWriter.WriteInt32(214, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_emoticon:
                    ProtoBuf.ProtoWriter.WriteInt32(215, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_exit_game:
                    ProtoBuf.ProtoWriter.WriteInt32(216, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_game_operation:
                    ProtoBuf.ProtoWriter.WriteInt32(217, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_game_reward:
                    ProtoBuf.ProtoWriter.WriteInt32(218, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_verify_gamestatus:
                    ProtoBuf.ProtoWriter.WriteInt32(219, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_system_message:
                    ProtoBuf.ProtoWriter.WriteInt32(220, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_system_message_cheat:
                    ProtoBuf.ProtoWriter.WriteInt32(221, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_system_message_error:
                    ProtoBuf.ProtoWriter.WriteInt32(222, writer);
                    break;
                // A worked example of a value above 127: 260 does not fit in one varint byte. It
                // is written low seven bits first with the continuation bit set, giving 0x84 0x02,
                // so field 1 for g2c_rep_pong is 0x08 0x84 0x02.
                case common.protocol.message_id.g2c_rep_pong:
                    ProtoBuf.ProtoWriter.WriteInt32(260, writer);
                    break;
                case common.protocol.message_id.c2m_req_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(300, writer);
                    break;
                case common.protocol.message_id.c2m_req_join_match:
                    ProtoBuf.ProtoWriter.WriteInt32(301, writer);
                    break;
                case common.protocol.message_id.c2m_req_cancel_match:
                    ProtoBuf.ProtoWriter.WriteInt32(302, writer);
                    break;
                case common.protocol.message_id.m2c_ntf_start_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(350, writer);
                    break;
                case common.protocol.message_id.m2c_rep_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(351, writer);
                    break;
                case common.protocol.message_id.m2c_rep_join_match:
                    ProtoBuf.ProtoWriter.WriteInt32(352, writer);
                    break;
                case common.protocol.message_id.m2c_rep_cancel_match:
                    ProtoBuf.ProtoWriter.WriteInt32(353, writer);
                    break;
                case common.protocol.message_id.m2c_ntf_cancel_match:
                    ProtoBuf.ProtoWriter.WriteInt32(354, writer);
                    break;
                case common.protocol.message_id.m2c_ntf_succeed_match:
                    ProtoBuf.ProtoWriter.WriteInt32(355, writer);
                    break;
                case common.protocol.message_id.local_internal_connected:
                    ProtoBuf.ProtoWriter.WriteInt32(1001, writer);
                    break;
                case common.protocol.message_id.local_internal_session_closed:
                    ProtoBuf.ProtoWriter.WriteInt32(1002, writer);
                    break;
                case common.protocol.message_id.local_internal_error_occurred:
                    ProtoBuf.ProtoWriter.WriteInt32(1003, writer);
                    break;
                case common.protocol.message_id.client_internal_ntf_connect:
                    ProtoBuf.ProtoWriter.WriteInt32(10001, writer);
                    break;
                case common.protocol.message_id.client_internal_ntf_connected:
                    ProtoBuf.ProtoWriter.WriteInt32(10002, writer);
                    break;
                case common.protocol.message_id.client_internal_ntf_disconnected:
                    ProtoBuf.ProtoWriter.WriteInt32(10003, writer);
                    break;
                // The largest number in the table, 10009, takes two varint bytes, 0x99 0x4E. The
                // field therefore never needs more than three bytes including its tag.
                case common.protocol.message_id.client_internal_ntf_error:
                    ProtoBuf.ProtoWriter.WriteInt32(10009, writer);
                    break;
                default:
                    // Any message_id value without a case, such as an integer cast to the enum
                    // that matches no member, throws here. The header for field 1 has already gone
                    // to the writer at this point, so the failure happens partway through the
                    // field.
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, __msg_id);
                    break;
            }
        }
        // result is field 2 (tag byte 0x10) and is omitted when it is 0. On the reading side,
        // absence leaves the instance's current result untouched, so 0 sent explicitly and 0
        // omitted are only the same when the instance being filled starts at 0.
        int __result = source.result;
        if(__result != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(__result, writer);
        }
        // user_id is field 3 (tag byte 0x18) and, unlike result, is written unconditionally. Even
        // a user_id of 0 costs the two bytes 0x18 0x00, so every message this method produces
        // carries field 3.
        long __user_id = source.user_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(__user_id, writer);
        // cmd is field 4 with length-delimited wire type (tag byte 0x22). Only null is skipped.
        // Any non-null string, including an empty one, is written as tag, length and UTF-8 bytes;
        // for example "gold" becomes 0x22 0x04 followed by its four bytes.
        string __cmd = source.cmd;
        if(__cmd != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(__cmd, writer);
        }
        // parameters is field 5 (tag byte 0x2A) under the same null rule as cmd. As a worked case,
        // msg_id c2g_req_cheat_addcmd, result 0, user_id 5, cmd "gold" and parameters null
        // serialize to 0x18 0x05 0x22 0x04 'g' 'o' 'l' 'd', plus any extension data.
        string __parameters = source.parameters;
        if(__parameters != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(__parameters, writer);
        }
        // This writes back any unknown fields that Read stored on this instance through
        // reader.AppendExtensionData. Field numbers this code does not recognise therefore survive
        // a read-then-write pass. They come after all known fields, so output from this method
        // lists fields 1–5 first in ascending order.
        ProtoBuf.ProtoWriter.AppendExtensionData(source, writer);
    }

    // Read protocol
    private static common.protocol.c2g.req_cheat_addcmd Read(common.protocol.c2g.req_cheat_addcmd instance, ProtoBuf.ProtoReader reader) {
        // Read consumes field headers until ReadFieldHeader returns 0, which marks the end of the
        // current message. Dispatch is on each header's number, so fields may arrive in any order.
        // If a field appears twice, the later value overwrites the earlier one.
        int num;
        while((num = reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                // When the caller passes a null instance, the object is created lazily on the
                // first field seen and registered with the reader through NoteObject. Every case
                // repeats this two-line guard, so whichever field arrives first does the creation
                // and later cases find the instance already set.
                case 1:
                if(instance == null)
                    ProtoBuf.ProtoReader.NoteObject(instance=new common.protocol.c2g.req_cheat_addcmd(), reader);
                // The varint is read as an int32 and mapped back through a table that mirrors the
                // one in Write. For example, the bytes 0x84 0x02 decode to 260, which the switch
                // turns into g2c_rep_pong.
                int __msg_id_value = reader.ReadInt32();
                switch(__msg_id_value)
                {
                    // Wire number 0 is accepted like any listed value and sets msg_id to none. It
                    // does not leave msg_id unchanged the way an absent field 1 does.
                    case 0:
                        instance.msg_id = common.protocol.message_id.none;
                        break;
                    case 1:
                        instance.msg_id = common.protocol.message_id.c2g_req_authentication;
                        break;
                    case 2:
                        instance.msg_id = common.protocol.message_id.c2g_req_join_stage;
                        break;
                    case 3:
                        instance.msg_id = common.protocol.message_id.c2g_req_enter_room;
                        break;
                    case 4:
                        instance.msg_id = common.protocol.message_id.c2g_rep_player_action;
                        break;
                    case 5:
                        instance.msg_id = common.protocol.message_id.c2g_req_auto_play;
                        break;
                    case 6:
                        instance.msg_id = common.protocol.message_id.c2g_req_emoticon;
                        break;
                    case 20:
                        instance.msg_id = common.protocol.message_id.c2g_req_exit_game;
                        break;
                    case 60:
                        instance.msg_id = common.protocol.message_id.c2g_req_ping;
                        break;
                    case 90:
                        instance.msg_id = common.protocol.message_id.c2g_req_cheat_open;
                        break;
                    case 91:
                        instance.msg_id = common.protocol.message_id.c2g_req_cheat_addcmd;
                        break;
                    case 92:
                        instance.msg_id = common.protocol.message_id.c2g_req_cheat_close;
                        break;
                    case 93:
                        instance.msg_id = common.protocol.message_id.c2g_req_reenter_stage;
                        break;
                    case 94:
                        instance.msg_id = common.protocol.message_id.c2g_req_validate_stage;
                        break;
                    case 100:
                        instance.msg_id = common.protocol.message_id.g2c_ntf_start_authentication;
                        break;
                    case 101:
                        instance.msg_id = common.protocol.message_id.g2c_rep_authentication;
                        break;
                    case 102:
                        instance.msg_id = common.protocol.message_id.g2c_rep_validate_stage;
                        break;
                    case 103:
                        instance.msg_id = common.protocol.message_id.g2c_ntf_join_stage;
                        break;
                    case 104:
                        instance.msg_id = common.protocol.message_id.g2c_rep_join_stage;
                        break;
                    case 105:
                        instance.msg_id = common.protocol.message_id.g2c_ntf_start_game_reenter;
                        break;
                    case 106:
                        instance.msg_id = common.protocol.message_id.g2c_rep_reenter_stage;
                        break;
                    case 200:
                        instance.msg_id = common.protocol.message_id.g2c_rep_enter_room;
                        break;
                    case 201:
                        instance.msg_id = common.protocol.message_id.g2c_ntf_enter_room;
                        break;
                    case 202:
                        instance.msg_id = common.protocol.message_id.g2c_ntf_cheat_list;
                        break;
                    case 203:
                        instance.msg_id = common.protocol.message_id.g2c_ntf_loading_wait;
                        break;
                    case 204:
                        instance.msg_id = common.protocol.message_id.g2c_ntf_ready_game;
                        break;
                    case 205:
                        instance.msg_id = common.protocol.message_id.g2c_ntf_show_all_player;
                        break;
                    case 206:
                        instance.msg_id = common.protocol.message_id.g2c_ntf_select_player_turn_order;
                        break;
                    case 207:
                        instance.msg_id = common.protocol.message_id.g2c_ntf_select_player_turn_order_result;
                        break;
                    case 208:
                        instance.msg_id = common.protocol.message_id.g2c_ntf_start_game;
                        break;
                    case 209:
                        instance.msg_id = common.protocol.message_id.g2c_ntf_user_bankruptcy;
                        break;
                    case 210:
                        instance.msg_id = common.protocol.message_id.g2c_req_player_action;
                        break;
                    case 211:
                        instance.msg_id = common.protocol.message_id.g2c_rep_player_action_result;
                        break;
                    case 212:
                        instance.msg_id = common.protocol.message_id.g2c_ntf_player_action;
                        break;
                    case 213:
                        instance.msg_id = common.protocol.message_id.g2c_ntf_player_action_result;
                        break;
                    case 214:
                        instance.msg_id = common.protocol.message_id.g2c_ntf_auto_play;
                        break;
                    case 215:
                        instance.msg_id = common.protocol.message_id.g2c_ntf_emoticon;
                        break;
                    case 216:
                        instance.msg_id = common.protocol.message_id.g2c_ntf_exit_game;
                        break;
                    case 217:
                        instance.msg_id = common.protocol.message_id.g2c_ntf_game_operation;
                        break;
                    case 218:
                        instance.msg_id = common.protocol.message_id.g2c_ntf_game_reward;
                        break;
                    case 219:
                        instance.msg_id = common.protocol.message_id.g2c_ntf_verify_gamestatus;
                        break;
                    case 220:
                        instance.msg_id = common.protocol.message_id.g2c_ntf_system_message;
                        break;
                    case 221:
                        instance.msg_id = common.protocol.message_id.g2c_ntf_system_message_cheat;
                        break;
                    case 222:
                        instance.msg_id = common.protocol.message_id.g2c_ntf_system_message_error;
                        break;
                    case 260:
                        instance.msg_id = common.protocol.message_id.g2c_rep_pong;
                        break;
                    case 300:
                        instance.msg_id = common.protocol.message_id.c2m_req_authentication;
                        break;
                    case 301:
                        instance.msg_id = common.protocol.message_id.c2m_req_join_match;
                        break;
                    case 302:
                        instance.msg_id = common.protocol.message_id.c2m_req_cancel_match;
                        break;
                    case 350:
                        instance.msg_id = common.protocol.message_id.m2c_ntf_start_authentication;
                        break;
                    case 351:
                        instance.msg_id = common.protocol.message_id.m2c_rep_authentication;
                        break;
                    case 352:
                        instance.msg_id = common.protocol.message_id.m2c_rep_join_match;
                        break;
                    case 353:
                        instance.msg_id = common.protocol.message_id.m2c_rep_cancel_match;
                        break;
                    case 354:
                        instance.msg_id = common.protocol.message_id.m2c_ntf_cancel_match;
                        break;
                    case 355:
                        instance.msg_id = common.protocol.message_id.m2c_ntf_succeed_match;
                        break;
                    case 1001:
                        instance.msg_id = common.protocol.message_id.local_internal_connected;
                        break;
                    case 1002:
                        instance.msg_id = common.protocol.message_id.local_internal_session_closed;
                        break;
                    case 1003:
                        instance.msg_id = common.protocol.message_id.local_internal_error_occurred;
                        break;
                    // The client_internal_ numbers are multi-byte varints on the wire, decoded by
                    // ReadInt32 before this switch sees them. 10001 arrives as 0x91 0x4E.
                    case 10001:
                        instance.msg_id = common.protocol.message_id.client_internal_ntf_connect;
                        break;
                    case 10002:
                        instance.msg_id = common.protocol.message_id.client_internal_ntf_connected;
                        break;
                    case 10003:
                        instance.msg_id = common.protocol.message_id.client_internal_ntf_disconnected;
                        break;
                    case 10009:
                        instance.msg_id = common.protocol.message_id.client_internal_ntf_error;
                        break;
                    default:
                        // A number matching no case, such as 7 or 95, throws through
                        // ThrowEnumException, naming message_id, instead of storing an undefined
                        // enum value. Read and Write thus accept exactly the same set of ids, and
                        // no msg_id that Write would refuse to emit can enter through Read.
                        reader.ThrowEnumException(typeof(common.protocol.message_id), __msg_id_value);
                        break;
                }
                    break;
                case 2:
                if(instance == null)
                    ProtoBuf.ProtoReader.NoteObject(instance=new common.protocol.c2g.req_cheat_addcmd(), reader);
                // Write never emits 0 for result. A sender may still include an explicit 0, and it
                // is stored as read, overwriting any earlier value on a merged instance.
                instance.result = reader.ReadInt32();
                    break;
                case 3:
                if(instance == null)
                    ProtoBuf.ProtoReader.NoteObject(instance=new common.protocol.c2g.req_cheat_addcmd(), reader);
                // This is read as int64 to match the WriteInt64 in Write. Write always emits field
                // 3, so a message it produced always sets user_id here, even to 0.
                instance.user_id = reader.ReadInt64();
                    break;
                case 4:
                if(instance == null)
                    ProtoBuf.ProtoReader.NoteObject(instance=new common.protocol.c2g.req_cheat_addcmd(), reader);
                    {   string __read = reader.ReadString();
                        // A null from ReadString leaves cmd as it was, so when Read fills an
                        // existing instance the earlier cmd survives. Any non-null result, an
                        // empty string included, replaces it.
                        if(__read != null)
                            instance.cmd=__read;
                    }
                    break;
                case 5:
                if(instance == null)
                    ProtoBuf.ProtoReader.NoteObject(instance=new common.protocol.c2g.req_cheat_addcmd(), reader);
                    {   string __read = reader.ReadString();
                        // The same rule applies as for cmd: field 5 replaces parameters only when
                        // ReadString yields a non-null value.
                        if(__read != null)
                            instance.parameters=__read;
                    }
                    break;
                // An unrecognised field number, such as a field 6, is kept rather than skipped. It
                // is stored on the instance as extension data, which is why the instance must
                // exist before AppendExtensionData runs. The Write above replays these fields
                // after the known ones.
                default:
                    if(instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance=new common.protocol.c2g.req_cheat_addcmd(), reader);
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        // An empty message, where the loop body never runs, combined with a null instance still
        // yields a new object. Read therefore returns non-null whenever it finishes without
        // throwing.
        if(instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance=new common.protocol.c2g.req_cheat_addcmd(), reader);
        // When the caller passed an instance, that same object is returned with the fields read
        // merged into it. Fields missing from the input keep the values it already had.
        return instance;
    }

    // Write protocol
    private static void Write(common.protocol.c2g.req_cheat_close source, ProtoBuf.ProtoWriter writer) {
        // The same exact-type check applies to req_cheat_close: a derived class is rejected before
        // anything is written.
        if(source.GetType() != typeof(common.protocol.c2g.req_cheat_close))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.protocol.c2g.req_cheat_close), source.GetType());
        common.protocol.message_id __msg_id = source.msg_id;
        // Here the silent value is c2g_req_cheat_close (92) rather than c2g_req_cheat_addcmd. Each
        // writer omits field 1 only for its own type's id and writes every other listed id in
        // full, 91 included.
        if(__msg_id != (common.protocol.message_id.c2g_req_cheat_close))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // This table is identical to the one in the req_cheat_addcmd writer. Both copies, and
            // the reverse table in Read, must list the same pairs or the two sides will disagree
            // on the numbers.
            switch(__msg_id)
            {
                case common.protocol.message_id.none:
                    ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case common.protocol.message_id.c2g_req_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case common.protocol.message_id.c2g_req_join_stage:
                    ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case common.protocol.message_id.c2g_req_enter_room:
                    ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                case common.protocol.message_id.c2g_rep_player_action:
                    ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                    break;
                case common.protocol.message_id.c2g_req_auto_play:
                    ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                    break;
                case common.protocol.message_id.c2g_req_emoticon:
                    ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                    break;
                case common.protocol.message_id.c2g_req_exit_game:
                    ProtoBuf.ProtoWriter.WriteInt32(20, writer);
                    break;
                case common.protocol.message_id.c2g_req_ping:
                    ProtoBuf.ProtoWriter.WriteInt32(60, writer);
                    break;
                case common.protocol.message_id.c2g_req_cheat_open:
                    ProtoBuf.ProtoWriter.WriteInt32(90, writer);
                    break;
                case common.protocol.message_id.c2g_req_cheat_addcmd:
                    ProtoBuf.ProtoWriter.WriteInt32(91, writer);
                    break;
                case common.protocol.message_id.c2g_req_cheat_close:
                    ProtoBuf.ProtoWriter.WriteInt32(92, writer);
                    break;
                case common.protocol.message_id.c2g_req_reenter_stage:
                    ProtoBuf.ProtoWriter.WriteInt32(93, writer);
                    break;
                case common.protocol.message_id.c2g_req_validate_stage:
                    ProtoBuf.ProtoWriter.WriteInt32(94, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_start_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(100, writer);
                    break;
                case common.protocol.message_id.g2c_rep_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(101, writer);
                    break;
                case common.protocol.message_id.g2c_rep_validate_stage:
                    ProtoBuf.ProtoWriter.WriteInt32(102, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_join_stage:
                    ProtoBuf.ProtoWriter.WriteInt32(103, writer);
                    break;
                case common.protocol.message_id.g2c_rep_join_stage:
                    ProtoBuf.ProtoWriter.WriteInt32(104, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_start_game_reenter:
                    ProtoBuf.ProtoWriter.WriteInt32(105, writer);
                    break;
                case common.protocol.message_id.g2c_rep_reenter_stage:
                    ProtoBuf.ProtoWriter.WriteInt32(106, writer);
                    break;
                case common.protocol.message_id.g2c_rep_enter_room:
                    ProtoBuf.ProtoWriter.WriteInt32(200, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_enter_room:
                    ProtoBuf.ProtoWriter.WriteInt32(201, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_cheat_list:
                    ProtoBuf.ProtoWriter.WriteInt32(202, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_loading_wait:
                    ProtoBuf.ProtoWriter.WriteInt32(203, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_ready_game:
                    ProtoBuf.ProtoWriter.WriteInt32(204, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_show_all_player:
                    ProtoBuf.ProtoWriter.WriteInt32(205, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_select_player_turn_order:
                    ProtoBuf.ProtoWriter.WriteInt32(206, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_select_player_turn_order_result:
                    ProtoBuf.ProtoWriter.WriteInt32(207, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_start_game:
                    ProtoBuf.ProtoWriter.WriteInt32(208, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_user_bankruptcy:
                    ProtoBuf.ProtoWriter.WriteInt32(209, writer);
                    break;
                case common.protocol.message_id.g2c_req_player_action:
                    ProtoBuf.ProtoWriter.WriteInt32(210, writer);
                    break;
                case common.protocol.message_id.g2c_rep_player_action_result:
                    ProtoBuf.ProtoWriter.WriteInt32(211, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_player_action:
                    ProtoBuf.ProtoWriter.WriteInt32(212, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_player_action_result:
                    ProtoBuf.ProtoWriter.WriteInt32(213, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_auto_play:
                    ProtoBuf.ProtoWriter.WriteInt32(214, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_emoticon:
                    ProtoBuf.ProtoWriter.WriteInt32(215, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_exit_game:
                    ProtoBuf.ProtoWriter.WriteInt32(216, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_game_operation:
                    ProtoBuf.ProtoWriter.WriteInt32(217, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_game_reward:
                    ProtoBuf.ProtoWriter.WriteInt32(218, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_verify_gamestatus:
                    ProtoBuf.ProtoWriter.WriteInt32(219, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_system_message:
                    ProtoBuf.ProtoWriter.WriteInt32(220, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_system_message_cheat:
                    ProtoBuf.ProtoWriter.WriteInt32(221, writer);
                    break;
                case common.protocol.message_id.g2c_ntf_system_message_error:
                    ProtoBuf.ProtoWriter.WriteInt32(222, writer);
                    break;
                case common.protocol.message_id.g2c_rep_pong:
                    ProtoBuf.ProtoWriter.WriteInt32(260, writer);
                    break;
                case common.protocol.message_id.c2m_req_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(300, writer);
                    break;
                case common.protocol.message_id.c2m_req_join_match:
                    ProtoBuf.ProtoWriter.WriteInt32(301, writer);
                    break;
                case common.protocol.message_id.c2m_req_cancel_match:
                    ProtoBuf.ProtoWriter.WriteInt32(302, writer);
                    break;
                case common.protocol.message_id.m2c_ntf_start_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(350, writer);
                    break;
                case common.protocol.message_id.m2c_rep_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(351, writer);
                    break;
                case common.protocol.message_id.m2c_rep_join_match:
                    ProtoBuf.ProtoWriter.WriteInt32(352, writer);
                    break;
                case common.protocol.message_id.m2c_rep_cancel_match:
                    ProtoBuf.ProtoWriter.WriteInt32(353, writer);
                    break;
                case common.protocol.message_id.m2c_ntf_cancel_match:
                    ProtoBuf.ProtoWriter.WriteInt32(354, writer);
                    break;
                case common.protocol.message_id.m2c_ntf_succeed_match:
                    ProtoBuf.ProtoWriter.WriteInt32(355, writer);
                    break;
                case common.protocol.message_id.local_internal_connected:
                    ProtoBuf.ProtoWriter.WriteInt32(1001, writer);
                    break;
                case common.protocol.message_id.local_internal_session_closed:
                    ProtoBuf.ProtoWriter.WriteInt32(1002, writer);
                    break;
                case common.protocol.message_id.local_internal_error_occurred:
                    ProtoBuf.ProtoWriter.WriteInt32(1003, writer);
                    break;
                case common.protocol.message_id.client_internal_ntf_connect:
                    ProtoBuf.ProtoWriter.WriteInt32(10001, writer);
                    break;
                case common.protocol.message_id.client_internal_ntf_connected:
                    ProtoBuf.ProtoWriter.WriteInt32(10002, writer);
                    break;
                case common.protocol.message_id.client_internal_ntf_disconnected:
                    ProtoBuf.ProtoWriter.WriteInt32(10003, writer);
                    break;
                case common.protocol.message_id.client_internal_ntf_error:
                    ProtoBuf.ProtoWriter.WriteInt32(10009, writer);
                    break;
                default:
                    // As in the other writer, an unlisted message_id throws after the header for
                    // field 1 has already been written.
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, __msg_id);
                    break;
            }
        }
        // result is field 2 and is omitted at 0, with the same consequence for readers as in the
        // req_cheat_addcmd writer.
        int __result = source.result;
        if(__result != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(__result, writer);
        }
        // user_id is always written as field 3, even when it is 0.
        long __user_id = source.user_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(__user_id, writer);
        // This type has no cmd or parameters fields, so only extension data follows user_id. An
        // instance with msg_id c2g_req_cheat_close, result 0 and user_id 0 serializes to just 0x18
        // 0x00 plus any stored extension fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(source, writer);
    }
}
