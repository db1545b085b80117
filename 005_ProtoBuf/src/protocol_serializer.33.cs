using common.protocol.m2c;
public sealed partial class protocol_serializer
    : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads an ntf_cancel_match from the stream. The object is created only when the first field
    /// arrives, or at the end if none arrives, so a caller that passes null always gets a non-null
    /// instance back.
    /// </summary>
    private static global::common.protocol.m2c.ntf_cancel_match Read(global::common.protocol.m2c.ntf_cancel_match value, ProtoBuf.ProtoReader source)
    {
        global::common.protocol.message_id msg_id = default(global::common.protocol.message_id);
        int num;
        // ReadFieldHeader returns 0 at the end of this message, which ends the loop. Fields may
        // come in any order, and if a field repeats, the last value read wins.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int num2;
            switch (num)
            {
                case 1:
                    // The object is created lazily in every branch so that an existing instance
                    // passed in by the caller is filled in place rather than replaced.
                    if (value == null)
                    {
                        global::common.protocol.m2c.ntf_cancel_match obj = new global::common.protocol.m2c.ntf_cancel_match();
                        // This registers the new object with the reader before its fields are set,
                        // as protobuf-net expects for objects it builds itself.
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                        value = obj;
                    }
                    // The message id travels as a plain int32 varint and is mapped back through an
                    // explicit table. A wire value that is not listed throws instead of producing
                    // an undefined enum value. For example, 355 becomes k_ntf_cancel_match, and
                    // 356 throws.
                    num2 = source.ReadInt32();
                    switch (num2)
                    {
                        case 0:
                            msg_id = global::common.protocol.message_id.k_nil;
                            break;
                        case 1:
                            msg_id = global::common.protocol.message_id.k_c2s_login;
                            break;
                        case 2:
                            msg_id = global::common.protocol.message_id.k_c2s_logout;
                            break;
                        case 3:
                            msg_id = global::common.protocol.message_id.k_c2s_keepalive;
                            break;
                        case 4:
                            msg_id = global::common.protocol.message_id.k_c2s_single_login;
                            break;
                        case 5:
                            msg_id = global::common.protocol.message_id.k_c2s_change_device;
                            break;
                        case 6:
                            msg_id = global::common.protocol.message_id.k_c2s_logicmsg_envelope;
                            break;
                        case 20:
                            msg_id = global::common.protocol.message_id.k_ntf_logout;
                            break;
                        case 60:
                            msg_id = global::common.protocol.message_id.k_ntf_login_fail;
                            break;
                        case 90:
                            msg_id = global::common.protocol.message_id.k_ntf_gate_start_authentication;
                            break;
                        case 91:
                            msg_id = global::common.protocol.message_id.k_ntf_authentication_fail;
                            break;
                        case 92:
                            msg_id = global::common.protocol.message_id.k_ntf_kick_off_two_device;
                            break;
                        case 93:
                            msg_id = global::common.protocol.message_id.k_ntf_switch_server;
                            break;
                        case 94:
                            msg_id = global::common.protocol.message_id.k_ntf_be_killed;
                            break;
                        case 100:
                            msg_id = global::common.protocol.message_id.k_ntf_quick_login_code;
                            break;
                        case 101:
                            msg_id = global::common.protocol.message_id.k_ntf_quick_login_fail;
                            break;
                        case 102:
                            msg_id = global::common.protocol.message_id.k_ntf_quick_login_publickey;
                            break;
                        case 103:
                            msg_id = global::common.protocol.message_id.k_c2s_quick_login_code;
                            break;
                        case 104:
                            msg_id = global::common.protocol.message_id.k_ntf_relogin_overtimes;
                            break;
                        case 105:
                            msg_id = global::common.protocol.message_id.k_ntf_disconnect;
                            break;
                        case 106:
                            msg_id = global::common.protocol.message_id.k_c2s_disconnect;
                            break;
                        case 200:
                            msg_id = global::common.protocol.message_id.k_c2s_create_room;
                            break;
                        case 201:
                            msg_id = global::common.protocol.message_id.k_s2c_create_room;
                            break;
                        case 202:
                            msg_id = global::common.protocol.message_id.k_c2s_destroy_room;
                            break;
                        case 203:
                            msg_id = global::common.protocol.message_id.k_s2c_destroy_room;
                            break;
                        case 204:
                            msg_id = global::common.protocol.message_id.k_c2s_enter_room;
                            break;
                        case 205:
                            msg_id = global::common.protocol.message_id.k_s2c_enter_room;
                            break;
                        case 206:
                            msg_id = global::common.protocol.message_id.k_c2s_quit_room;
                            break;
                        case 207:
                            msg_id = global::common.protocol.message_id.k_s2c_quit_room;
                            break;
                        case 208:
                            msg_id = global::common.protocol.message_id.k_ntf_account_enter_room;
                            break;
                        case 209:
                            msg_id = global::common.protocol.message_id.k_ntf_account_quit_room;
                            break;
                        case 210:
                            msg_id = global::common.protocol.message_id.k_c2s_room_list;
                            break;
                        case 211:
                            msg_id = global::common.protocol.message_id.k_s2c_room_list;
                            break;
                        case 212:
                            msg_id = global::common.protocol.message_id.k_c2s_kick_out_room_player;
                            break;
                        case 213:
                            msg_id = global::common.protocol.message_id.k_s2c_kick_out_room_player;
                            break;
                        case 214:
                            msg_id = global::common.protocol.message_id.k_ntf_room_be_kickd;
                            break;
                        case 215:
                            msg_id = global::common.protocol.message_id.k_ntf_room_destroy;
                            break;
                        case 216:
                            msg_id = global::common.protocol.message_id.k_ntf_create_room;
                            break;
                        case 217:
                            msg_id = global::common.protocol.message_id.k_ntf_destroy_room;
                            break;
                        case 218:
                            msg_id = global::common.protocol.message_id.k_c2s_game_publickey;
                            break;
                        case 219:
                            msg_id = global::common.protocol.message_id.k_c2s_enter_game;
                            break;
                        case 220:
                            msg_id = global::common.protocol.message_id.k_ntf_room_one_key_ready;
                            break;
                        case 221:
                            msg_id = global::common.protocol.message_id.k_ntf_agent_offline;
                            break;
                        case 222:
                            msg_id = global::common.protocol.message_id.k_c2s_room_list_ex;
                            break;
                        case 260:
                            msg_id = global::common.protocol.message_id.k_ntf_game_room_state;
                            break;
                        case 300:
                            msg_id = global::common.protocol.message_id.k_c2s_start_match;
                            break;
                        case 301:
                            msg_id = global::common.protocol.message_id.k_c2s_cancel_match;
                            break;
                        case 302:
                            msg_id = global::common.protocol.message_id.k_s2c_cancel_match;
                            break;
                        case 350:
                            msg_id = global::common.protocol.message_id.k_ntf_start_authentication;
                            break;
                        case 351:
                            msg_id = global::common.protocol.message_id.k_c2s_room_sign;
                            break;
                        case 352:
                            msg_id = global::common.protocol.message_id.k_s2c_room_sign;
                            break;
                        case 353:
                            msg_id = global::common.protocol.message_id.k_c2s_quit_game;
                            break;
                        case 354:
                            msg_id = global::common.protocol.message_id.k_s2c_quit_game;
                            break;
                        case 355:
                            msg_id = global::common.protocol.message_id.k_ntf_cancel_match;
                            break;
                        case 1001:
                            msg_id = global::common.protocol.message_id.k_c2s_heartbeat;
                            break;
                        case 1002:
                            msg_id = global::common.protocol.message_id.k_s2c_heartbeat;
                            break;
                        case 1003:
                            msg_id = global::common.protocol.message_id.k_ntf_heartbeat;
                            break;
                        case 10001:
                            msg_id = global::common.protocol.message_id.k_c2s_http_login_game;
                            break;
                        case 10002:
                            msg_id = global::common.protocol.message_id.k_ntf_cid_channel_ex;
                            break;
                        case 10003:
                            msg_id = global::common.protocol.message_id.k_ntf_cid_channel_to_player;
                            break;
                        case 10009:
                            msg_id = global::common.protocol.message_id.k_ntf_room_gather;
                            break;
                        default:
                            // This is reached for any number with no matching enum member,
                            // including negative ones. The field is then not assigned.
                            source.ThrowEnumException(typeof(global::common.protocol.message_id), num2);
                            break;
                    }
                    // The value is assigned only after the lookup succeeds.
                    value.msg_id = msg_id;
                    break;
                case 2:
                    if (value == null)
                    {
                        global::common.protocol.m2c.ntf_cancel_match obj2 = new global::common.protocol.m2c.ntf_cancel_match();
                        ProtoBuf.ProtoReader.NoteObject(obj2, source);
                        value = obj2;
                    }
                    // A result that is missing from the stream leaves the object's current value
                    // untouched. The writer omits 0, so a missing field means 0 only if a new
                    // object starts at 0.
                    num2 = source.ReadInt32();
                    value.result = num2;
                    break;
                default:
                    if (value == null)
                    {
                        global::common.protocol.m2c.ntf_cancel_match obj3 = new global::common.protocol.m2c.ntf_cancel_match();
                        ProtoBuf.ProtoReader.NoteObject(obj3, source);
                        value = obj3;
                    }
                    // Unknown field numbers are kept as extension data instead of being dropped.
                    // The writer later emits them again through AppendExtensionData, so a newer
                    // peer's fields survive a round trip.
                    source.AppendExtensionData(value);
                    break;
            }
        }
        // An empty message with no fields reaches this point with value still null, and still
        // produces an object here.
        if (value == null)
        {
            global::common.protocol.m2c.ntf_cancel_match obj4 = new global::common.protocol.m2c.ntf_cancel_match();
            ProtoBuf.ProtoReader.NoteObject(obj4, source);
            value = obj4;
        }
        return value;
    }

    /// <summary>
    /// Writes an ntf_start_authentication. Field 1 is written only when msg_id differs from
    /// k_ntf_start_authentication, and field 2 only when result is nonzero. Unknown fields that
    /// were read earlier are appended at the end.
    /// </summary>
    private static void Write(global::common.protocol.m2c.ntf_start_authentication value, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A derived instance throws here, because its extra
        // members would not be written.
        if (value.GetType() != typeof(global::common.protocol.m2c.ntf_start_authentication))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::common.protocol.m2c.ntf_start_authentication), value.GetType());
        }
        global::common.protocol.message_id msg_id = value.msg_id;
        // k_ntf_start_authentication is treated as this field's default and left off the wire. On
        // reading, that value comes back only if a newly built object already holds it, because
        // Read assigns msg_id only when field 1 is present.
        if (msg_id != global::common.protocol.message_id.k_ntf_start_authentication)
        {
            // The header for field 1 with wire type Variant is the single byte 0x08, which is (1
            // << 3) | 0.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            // The wire numbers must match the reader's table exactly, or ids will be silently
            // remapped or rejected on the other side. For example, k_ntf_cancel_match is written
            // as 355, which is the varint bytes 0xE3 0x02.
            switch (msg_id)
            {
                case global::common.protocol.message_id.k_nil:
                    ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                case global::common.protocol.message_id.k_c2s_login:
                    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case global::common.protocol.message_id.k_c2s_logout:
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case global::common.protocol.message_id.k_c2s_keepalive:
                    ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case global::common.protocol.message_id.k_c2s_single_login:
                    ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                case global::common.protocol.message_id.k_c2s_change_device:
                    ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    break;
                case global::common.protocol.message_id.k_c2s_logicmsg_envelope:
                    ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                    break;
                case global::common.protocol.message_id.k_ntf_logout:
                    ProtoBuf.ProtoWriter.WriteInt32(20, dest);
                    break;
                case global::common.protocol.message_id.k_ntf_login_fail:
                    ProtoBuf.ProtoWriter.WriteInt32(60, dest);
                    break;
                case global::common.protocol.message_id.k_ntf_gate_start_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(90, dest);
                    break;
                case global::common.protocol.message_id.k_ntf_authentication_fail:
                    ProtoBuf.ProtoWriter.WriteInt32(91, dest);
                    break;
                case global::common.protocol.message_id.k_ntf_kick_off_two_device:
                    ProtoBuf.ProtoWriter.WriteInt32(92, dest);
                    break;
                case global::common.protocol.message_id.k_ntf_switch_server:
                    ProtoBuf.ProtoWriter.WriteInt32(93, dest);
                    break;
                case global::common.protocol.message_id.k_ntf_be_killed:
                    ProtoBuf.ProtoWriter.WriteInt32(94, dest);
                    break;
                case global::common.protocol.message_id.k_ntf_quick_login_code:
                    ProtoBuf.ProtoWriter.WriteInt32(100, dest);
                    break;
                case global::common.protocol.message_id.k_ntf_quick_login_fail:
                    ProtoBuf.ProtoWriter.WriteInt32(101, dest);
                    break;
                case global::common.protocol.message_id.k_ntf_quick_login_publickey:
                    ProtoBuf.ProtoWriter.WriteInt32(102, dest);
                    break;
                case global::common.protocol.message_id.k_c2s_quick_login_code:
                    ProtoBuf.ProtoWriter.WriteInt32(103, dest);
                    break;
                case global::common.protocol.message_id.k_ntf_relogin_overtimes:
                    ProtoBuf.ProtoWriter.WriteInt32(104, dest);
                    break;
                case global::common.protocol.message_id.k_ntf_disconnect:
                    ProtoBuf.ProtoWriter.WriteInt32(105, dest);
                    break;
                case global::common.protocol.message_id.k_c2s_disconnect:
                    ProtoBuf.ProtoWriter.WriteInt32(106, dest);
                    break;
                case global::common.protocol.message_id.k_c2s_create_room:
                    ProtoBuf.ProtoWriter.WriteInt32(200, dest);
                    break;
                case global::common.protocol.message_id.k_s2c_create_room:
                    ProtoBuf.ProtoWriter.WriteInt32(201, dest);
                    break;
                case global::common.protocol.message_id.k_c2s_destroy_room:
                    ProtoBuf.ProtoWriter.WriteInt32(202, dest);
                    break;
                case global::common.protocol.message_id.k_s2c_destroy_room:
                    ProtoBuf.ProtoWriter.WriteInt32(203, dest);
                    break;
                case global::common.protocol.message_id.k_c2s_enter_room:
                    ProtoBuf.ProtoWriter.WriteInt32(204, dest);
                    break;
                case global::common.protocol.message_id.k_s2c_enter_room:
                    ProtoBuf.ProtoWriter.WriteInt32(205, dest);
                    break;
                case global::common.protocol.message_id.k_c2s_quit_room:
                    ProtoBuf.ProtoWriter.WriteInt32(206, dest);
                    break;
                case global::common.protocol.message_id.k_s2c_quit_room:
                    ProtoBuf.ProtoWriter.WriteInt32(207, dest);
                    break;
                case global::common.protocol.message_id.k_ntf_account_enter_room:
                    ProtoBuf.ProtoWriter.WriteInt32(208, dest);
                    break;
                case global::common.protocol.message_id.k_ntf_account_quit_room:
                    ProtoBuf.ProtoWriter.WriteInt32(209, dest);
                    break;
                case global::common.protocol.message_id.k_c2s_room_list:
                    ProtoBuf.ProtoWriter.WriteInt32(210, dest);
                    break;
                case global::common.protocol.message_id.k_s2c_room_list:
                    ProtoBuf.ProtoWriter.WriteInt32(211, dest);
                    break;
                case global::common.protocol.message_id.k_c2s_kick_out_room_player:
                    ProtoBuf.ProtoWriter.WriteInt32(212, dest);
                    break;
                case global::common.protocol.message_id.k_s2c_kick_out_room_player:
                    ProtoBuf.ProtoWriter.WriteInt32(213, dest);
                    break;
                case global::common.protocol.message_id.k_ntf_room_be_kickd:
                    ProtoBuf.ProtoWriter.WriteInt32(214, dest);
                    break;
                case global::common.protocol.message_id.k_ntf_room_destroy:
                    ProtoBuf.ProtoWriter.WriteInt32(215, dest);
                    break;
                case global::common.protocol.message_id.k_ntf_create_room:
                    ProtoBuf.ProtoWriter.WriteInt32(216, dest);
                    break;
                case global::common.protocol.message_id.k_ntf_destroy_room:
                    ProtoBuf.ProtoWriter.WriteInt32(217, dest);
                    break;
                case global::common.protocol.message_id.k_c2s_game_publickey:
                    ProtoBuf.ProtoWriter.WriteInt32(218, dest);
                    break;
                case global::common.protocol.message_id.k_c2s_enter_game:
                    ProtoBuf.ProtoWriter.WriteInt32(219, dest);
                    break;
                case global::common.protocol.message_id.k_ntf_room_one_key_ready:
                    ProtoBuf.ProtoWriter.WriteInt32(220, dest);
                    break;
                case global::common.protocol.message_id.k_ntf_agent_offline:
                    ProtoBuf.ProtoWriter.WriteInt32(221, dest);
                    break;
                case global::common.protocol.message_id.k_c2s_room_list_ex:
                    ProtoBuf.ProtoWriter.WriteInt32(222, dest);
                    break;
                case global::common.protocol.message_id.k_ntf_game_room_state:
                    ProtoBuf.ProtoWriter.WriteInt32(260, dest);
                    break;
                case global::common.protocol.message_id.k_c2s_start_match:
                    ProtoBuf.ProtoWriter.WriteInt32(300, dest);
                    break;
                case global::common.protocol.message_id.k_c2s_cancel_match:
                    ProtoBuf.ProtoWriter.WriteInt32(301, dest);
                    break;
                case global::common.protocol.message_id.k_s2c_cancel_match:
                    ProtoBuf.ProtoWriter.WriteInt32(302, dest);
                    break;
                // This case is unreachable here because of the check above, but it keeps the table
                // symmetric with the reader.
                case global::common.protocol.message_id.k_ntf_start_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(350, dest);
                    break;
                case global::common.protocol.message_id.k_c2s_room_sign:
                    ProtoBuf.ProtoWriter.WriteInt32(351, dest);
                    break;
                case global::common.protocol.message_id.k_s2c_room_sign:
                    ProtoBuf.ProtoWriter.WriteInt32(352, dest);
                    break;
                case global::common.protocol.message_id.k_c2s_quit_game:
                    ProtoBuf.ProtoWriter.WriteInt32(353, dest);
                    break;
                case global::common.protocol.message_id.k_s2c_quit_game:
                    ProtoBuf.ProtoWriter.WriteInt32(354, dest);
                    break;
                case global::common.protocol.message_id.k_ntf_cancel_match:
                    ProtoBuf.ProtoWriter.WriteInt32(355, dest);
                    break;
                case global::common.protocol.message_id.k_c2s_heartbeat:
                    ProtoBuf.ProtoWriter.WriteInt32(1001, dest);
                    break;
                case global::common.protocol.message_id.k_s2c_heartbeat:
                    ProtoBuf.ProtoWriter.WriteInt32(1002, dest);
                    break;
                case global::common.protocol.message_id.k_ntf_heartbeat:
                    ProtoBuf.ProtoWriter.WriteInt32(1003, dest);
                    break;
                case global::common.protocol.message_id.k_c2s_http_login_game:
                    ProtoBuf.ProtoWriter.WriteInt32(10001, dest);
                    break;
                case global::common.protocol.message_id.k_ntf_cid_channel_ex:
                    ProtoBuf.ProtoWriter.WriteInt32(10002, dest);
                    break;
                case global::common.protocol.message_id.k_ntf_cid_channel_to_player:
                    ProtoBuf.ProtoWriter.WriteInt32(10003, dest);
                    break;
                case global::common.protocol.message_id.k_ntf_room_gather:
                    ProtoBuf.ProtoWriter.WriteInt32(10009, dest);
                    break;
                default:
                    // An enum value outside the table throws before any value bytes are written.
                    // The field header has already gone out by then, so the output is incomplete.
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, msg_id);
                    break;
            }
        }
        int result = value.result;
        // Zero is the default and is skipped. Any nonzero value is written. A negative int32 takes
        // 10 bytes as a varint, so a value of -1 costs 11 bytes including its header.
        if (result != 0)
        {
            // The header for field 2 with wire type Variant is the byte 0x10.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(result, dest);
        }
        // This must come last so that retained unknown fields follow the known ones, just as they
        // were collected.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// This mirrors the ntf_cancel_match reader for ntf_start_authentication: fields arrive in any
    /// order, the last duplicate wins, and unknown fields are kept. The result is never null.
    /// </summary>
    private static global::common.protocol.m2c.ntf_start_authentication Read(global::common.protocol.m2c.ntf_start_authentication value, ProtoBuf.ProtoReader source)
    {
        global::common.protocol.message_id msg_id = default(global::common.protocol.message_id);
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int num2;
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        global::common.protocol.m2c.ntf_start_authentication obj = new global::common.protocol.m2c.ntf_start_authentication();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                        value = obj;
                    }
                    // The same explicit id table as the writer. A value outside it throws, so both
                    // sides must be changed together when an id is added.
                    num2 = source.ReadInt32();
                    switch (num2)
                    {
                        case 0:
                            msg_id = global::common.protocol.message_id.k_nil;
                            break;
                        case 1:
                            msg_id = global::common.protocol.message_id.k_c2s_login;
                            break;
                        case 2:
                            msg_id = global::common.protocol.message_id.k_c2s_logout;
                            break;
                        case 3:
                            msg_id = global::common.protocol.message_id.k_c2s_keepalive;
                            break;
                        case 4:
                            msg_id = global::common.protocol.message_id.k_c2s_single_login;
                            break;
                        case 5:
                            msg_id = global::common.protocol.message_id.k_c2s_change_device;
                            break;
                        case 6:
                            msg_id = global::common.protocol.message_id.k_c2s_logicmsg_envelope;
                            break;
                        case 20:
                            msg_id = global::common.protocol.message_id.k_ntf_logout;
                            break;
                        case 60:
                            msg_id = global::common.protocol.message_id.k_ntf_login_fail;
                            break;
                        case 90:
                            msg_id = global::common.protocol.message_id.k_ntf_gate_start_authentication;
                            break;
                        case 91:
                            msg_id = global::common.protocol.message_id.k_ntf_authentication_fail;
                            break;
                        case 92:
                            msg_id = global::common.protocol.message_id.k_ntf_kick_off_two_device;
                            break;
                        case 93:
                            msg_id = global::common.protocol.message_id.k_ntf_switch_server;
                            break;
                        case 94:
                            msg_id = global::common.protocol.message_id.k_ntf_be_killed;
                            break;
                        case 100:
                            msg_id = global::common.protocol.message_id.k_ntf_quick_login_code;
                            break;
                        case 101:
                            msg_id = global::common.protocol.message_id.k_ntf_quick_login_fail;
                            break;
                        case 102:
                            msg_id = global::common.protocol.message_id.k_ntf_quick_login_publickey;
                            break;
                        case 103:
                            msg_id = global::common.protocol.message_id.k_c2s_quick_login_code;
                            break;
                        case 104:
                            msg_id = global::common.protocol.message_id.k_ntf_relogin_overtimes;
                            break;
                        case 105:
                            msg_id = global::common.protocol.message_id.k_ntf_disconnect;
                            break;
                        case 106:
                            msg_id = global::common.protocol.message_id.k_c2s_disconnect;
                            break;
                        case 200:
                            msg_id = global::common.protocol.message_id.k_c2s_create_room;
                            break;
                        case 201:
                            msg_id = global::common.protocol.message_id.k_s2c_create_room;
                            break;
                        case 202:
                            msg_id = global::common.protocol.message_id.k_c2s_destroy_room;
                            break;
                        case 203:
                            msg_id = global::common.protocol.message_id.k_s2c_destroy_room;
                            break;
                        case 204:
                            msg_id = global::common.protocol.message_id.k_c2s_enter_room;
                            break;
                        case 205:
                            msg_id = global::common.protocol.message_id.k_s2c_enter_room;
                            break;
                        case 206:
                            msg_id = global::common.protocol.message_id.k_c2s_quit_room;
                            break;
                        case 207:
                            msg_id = global::common.protocol.message_id.k_s2c_quit_room;
                            break;
                        case 208:
                            msg_id = global::common.protocol.message_id.k_ntf_account_enter_room;
                            break;
                        case 209:
                            msg_id = global::common.protocol.message_id.k_ntf_account_quit_room;
                            break;
                        case 210:
                            msg_id = global::common.protocol.message_id.k_c2s_room_list;
                            break;
                        case 211:
                            msg_id = global::common.protocol.message_id.k_s2c_room_list;
                            break;
                        case 212:
                            msg_id = global::common.protocol.message_id.k_c2s_kick_out_room_player;
                            break;
                        case 213:
                            msg_id = global::common.protocol.message_id.k_s2c_kick_out_room_player;
                            break;
                        case 214:
                            msg_id = global::common.protocol.message_id.k_ntf_room_be_kickd;
                            break;
                        case 215:
                            msg_id = global::common.protocol.message_id.k_ntf_room_destroy;
                            break;
                        case 216:
                            msg_id = global::common.protocol.message_id.k_ntf_create_room;
                            break;
                        case 217:
                            msg_id = global::common.protocol.message_id.k_ntf_destroy_room;
                            break;
                        case 218:
                            msg_id = global::common.protocol.message_id.k_c2s_game_publickey;
                            break;
                        case 219:
                            msg_id = global::common.protocol.message_id.k_c2s_enter_game;
                            break;
                        case 220:
                            msg_id = global::common.protocol.message_id.k_ntf_room_one_key_ready;
                            break;
                        case 221:
                            msg_id = global::common.protocol.message_id.k_ntf_agent_offline;
                            break;
                        case 222:
                            msg_id = global::common.protocol.message_id.k_c2s_room_list_ex;
                            break;
                        case 260:
                            msg_id = global::common.protocol.message_id.k_ntf_game_room_state;
                            break;
                        case 300:
                            msg_id = global::common.protocol.message_id.k_c2s_start_match;
                            break;
                        case 301:
                            msg_id = global::common.protocol.message_id.k_c2s_cancel_match;
                            break;
                        case 302:
                            msg_id = global::common.protocol.message_id.k_s2c_cancel_match;
                            break;
                        case 350:
                            msg_id = global::common.protocol.message_id.k_ntf_start_authentication;
                            break;
                        case 351:
                            msg_id = global::common.protocol.message_id.k_c2s_room_sign;
                            break;
                        case 352:
                            msg_id = global::common.protocol.message_id.k_s2c_room_sign;
                            break;
                        case 353:
                            msg_id = global::common.protocol.message_id.k_c2s_quit_game;
                            break;
                        case 354:
                            msg_id = global::common.protocol.message_id.k_s2c_quit_game;
                            break;
                        case 355:
                            msg_id = global::common.protocol.message_id.k_ntf_cancel_match;
                            break;
                        case 1001:
                            msg_id = global::common.protocol.message_id.k_c2s_heartbeat;
                            break;
                        case 1002:
                            msg_id = global::common.protocol.message_id.k_s2c_heartbeat;
                            break;
                        case 1003:
                            msg_id = global::common.protocol.message_id.k_ntf_heartbeat;
                            break;
                        case 10001:
                            msg_id = global::common.protocol.message_id.k_c2s_http_login_game;
                            break;
                        case 10002:
                            msg_id = global::common.protocol.message_id.k_ntf_cid_channel_ex;
                            break;
                        case 10003:
                            msg_id = global::common.protocol.message_id.k_ntf_cid_channel_to_player;
                            break;
                        case 10009:
                            msg_id = global::common.protocol.message_id.k_ntf_room_gather;
                            break;
                        default:
                            source.ThrowEnumException(typeof(global::common.protocol.message_id), num2);
                            break;
                    }
                    // Field 1 is assigned only when present. When it is absent, whatever the
                    // object already holds stays in place, and the writer depends on this for
                    // k_ntf_start_authentication.
                    value.msg_id = msg_id;
                    break;
                case 2:
                    if (value == null)
                    {
                        global::common.protocol.m2c.ntf_start_authentication obj2 = new global::common.protocol.m2c.ntf_start_authentication();
                        ProtoBuf.ProtoReader.NoteObject(obj2, source);
                        value = obj2;
                    }
                    num2 = source.ReadInt32();
                    value.result = num2;
                    break;
                default:
                    if (value == null)
                    {
                        global::common.protocol.m2c.ntf_start_authentication obj3 = new global::common.protocol.m2c.ntf_start_authentication();
                        ProtoBuf.ProtoReader.NoteObject(obj3, source);
                        value = obj3;
                    }
                    // Unknown fields are stored so that Write can append them back unchanged.
                    source.AppendExtensionData(value);
                    break;
            }
        }
        // A message with no fields at all still yields a new instance instead of null.
        if (value == null)
        {
            global::common.protocol.m2c.ntf_start_authentication obj4 = new global::common.protocol.m2c.ntf_start_authentication();
            ProtoBuf.ProtoReader.NoteObject(obj4, source);
            value = obj4;
        }
        return value;
    }
}
