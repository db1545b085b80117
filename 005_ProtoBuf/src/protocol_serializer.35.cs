#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using global::System;

public sealed class protocol_serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads fields in whatever order they arrive and stops at the end of the message or group. A
    /// field seen twice keeps its last value, as protocol buffers requires for scalar fields. If
    /// instance is null, an object is created lazily on the first field, and always before
    /// returning. Empty input therefore yields a fresh object, never null.
    /// </summary>
    private static common.protocol.m2c.rep_authentication Read(common.protocol.m2c.rep_authentication instance, ProtoBuf.ProtoReader source)
    {
        // This is one local shared by every occurrence of field 1. Each case overwrites it before
        // it is stored, so no earlier value leaks into a later assignment.
        common.protocol.message_id val = default;
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int num2;
            if (num == 1)
            {
                // The new object is registered with NoteObject before any field is set. This lets
                // the reader's reference tracking resolve it while it is still being filled in.
                // The same pattern repeats in every branch, because any field may come first.
                if (instance == null)
                {
                    common.protocol.m2c.rep_authentication rep_authentication = new common.protocol.m2c.rep_authentication();
                    ProtoBuf.ProtoReader.NoteObject(rep_authentication, source);
                    instance = rep_authentication;
                }
                // The wire number is mapped back to the enum through the explicit table below, the
                // inverse of the writer's table. The two tables must list the same pairs, or a
                // value written on one side fails to read on the other.
                num2 = source.ReadInt32();
                switch (num2)
                {
                    case 0:
                        val = default(common.protocol.message_id);
                        break;
                    case 1:
                        val = common.protocol.message_id.s2m_server;
                        break;
                    case 2:
                        val = common.protocol.message_id.s2m_server_state;
                        break;
                    case 3:
                        val = common.protocol.message_id.m2s_game_start;
                        break;
                    case 4:
                        val = common.protocol.message_id.m2s_game_result;
                        break;
                    case 5:
                        val = common.protocol.message_id.m2s_game_end;
                        break;
                    case 6:
                        val = common.protocol.message_id.s2m_server_result;
                        break;
                    case 20:
                        val = common.protocol.message_id.c2m_authentication;
                        break;
                    case 60:
                        val = common.protocol.message_id.m2c_authentication;
                        break;
                    case 90:
                        val = common.protocol.message_id.c2m_do_match;
                        break;
                    case 91:
                        val = common.protocol.message_id.c2m_group_match;
                        break;
                    case 92:
                        val = common.protocol.message_id.c2m_leave_chain_match;
                        break;
                    case 93:
                        val = common.protocol.message_id.c2m_create_game;
                        break;
                    case 94:
                        val = common.protocol.message_id.c2m_enter_game;
                        break;
                    case 100:
                        val = common.protocol.message_id.m2c_group_match_finished;
                        break;
                    case 101:
                        val = common.protocol.message_id.m2c_server_state;
                        break;
                    case 102:
                        val = common.protocol.message_id.m2c_cancel_match;
                        break;
                    case 103:
                        val = common.protocol.message_id.m2c_create_game;
                        break;
                    case 104:
                        val = common.protocol.message_id.m2c_enter_game;
                        break;
                    case 105:
                        val = common.protocol.message_id.m2c_game_start;
                        break;
                    case 106:
                        val = common.protocol.message_id.m2c_game_end;
                        break;
                    case 200:
                        val = common.protocol.message_id.c2s_authentication;
                        break;
                    case 201:
                        val = common.protocol.message_id.s2c_authentication;
                        break;
                    case 202:
                        val = common.protocol.message_id.c2s_default;
                        break;
                    case 203:
                        val = common.protocol.message_id.s2c_game_start;
                        break;
                    case 204:
                        val = common.protocol.message_id.c2s_ping;
                        break;
                    case 205:
                        val = common.protocol.message_id.s2c_ping;
                        break;
                    case 206:
                        val = common.protocol.message_id.c2s_ready_game_start_with_token;
                        break;
                    case 207:
                        val = common.protocol.message_id.s2c_ready_game_start_with_token;
                        break;
                    case 208:
                        val = common.protocol.message_id.c2s_ready_game_start;
                        break;
                    case 209:
                        val = common.protocol.message_id.s2c_ready_game_start;
                        break;
                    case 210:
                        val = common.protocol.message_id.c2s_player_response;
                        break;
                    case 211:
                        val = common.protocol.message_id.s2s_player_results;
                        break;
                    case 212:
                        val = common.protocol.message_id.c2decide;
                        break;
                    case 213:
                        val = common.protocol.message_id.decide2c;
                        break;
                    case 214:
                        val = common.protocol.message_id.s2decide;
                        break;
                    case 215:
                        val = common.protocol.message_id.decide2s;
                        break;
                    case 216:
                        val = common.protocol.message_id.decide2s_all_response;
                        break;
                    case 217:
                        val = common.protocol.message_id.s2s_player_results_to_log;
                        break;
                    case 218:
                        val = common.protocol.message_id.c2s_ready_game_start_PVA_tutorial;
                        break;
                    case 219:
                        val = common.protocol.message_id.s2c_ready_game_start_PVA_tutorial;
                        break;
                    case 220:
                        val = common.protocol.message_id.c2s_aura_collision;
                        break;
                    case 221:
                        val = common.protocol.message_id.s2c_aura_collision;
                        break;
                    case 222:
                        val = common.protocol.message_id.s2c_fire2bullet_count_request;
                        break;
                    case 260:
                        val = common.protocol.message_id.s2s_ping;
                        break;
                    case 300:
                        val = common.protocol.message_id.c2r_connect;
                        break;
                    case 301:
                        val = common.protocol.message_id.c2r_reconnect;
                        break;
                    case 302:
                        val = common.protocol.message_id.r2c_reconnect;
                        break;
                    case 350:
                        val = common.protocol.message_id.c2r_global_chatting;
                        break;
                    case 351:
                        val = common.protocol.message_id.r2c_global_chatting;
                        break;
                    case 352:
                        val = common.protocol.message_id.c2r_ready_game_start;
                        break;
                    case 353:
                        val = common.protocol.message_id.r2c_ready_game_start;
                        break;
                    case 354:
                        val = common.protocol.message_id.c2r_start_training;
                        break;
                    case 355:
                        val = common.protocol.message_id.r2c_start_training;
                        break;
                    case 1001:
                        val = common.protocol.message_id.s2s_init;
                        break;
                    case 1002:
                        val = common.protocol.message_id.s2s_server_result;
                        break;
                    case 1003:
                        val = common.protocol.message_id.s2m_internal_server_check;
                        break;
                    case 10001:
                        val = common.protocol.message_id.s2s_create_game;
                        break;
                    case 10002:
                        val = common.protocol.message_id.s2s_ready_game_start_with_token;
                        break;
                    case 10003:
                        val = common.protocol.message_id.s2s_ready_game_start;
                        break;
                    case 10009:
                        val = common.protocol.message_id.s2s_pump_in_game_object;
                        break;
                    default:
                        // An unknown wire number throws instead of being stored as a raw integer.
                        // A peer that sends a message type added later makes the whole read fail,
                        // not just this field.
                        source.ThrowEnumException(typeof(common.protocol.message_id), num2);
                        break;
                }
                instance.msg_id = val;
            }
            else if (num == 2)
            {
                if (instance == null)
                {
                    common.protocol.m2c.rep_authentication rep_authentication2 = new common.protocol.m2c.rep_authentication();
                    ProtoBuf.ProtoReader.NoteObject(rep_authentication2, source);
                    instance = rep_authentication2;
                }
                num2 = source.ReadInt32();
                // The result code is stored as is, with no range check. Any int32 the peer sends
                // is accepted, including negative values.
                instance.result = num2;
            }
            else if (num == 3)
            {
                if (instance == null)
                {
                    common.protocol.m2c.rep_authentication rep_authentication3 = new common.protocol.m2c.rep_authentication();
                    ProtoBuf.ProtoReader.NoteObject(rep_authentication3, source);
                    instance = rep_authentication3;
                }
                // The token is assigned only when the reader returns a string. An empty string on
                // the wire still replaces the current token, while a null result keeps it
                // unchanged.
                string text = source.ReadString();
                if (text != null)
                {
                    instance.auth_token = text;
                }
            }
            else
            {
                if (instance == null)
                {
                    common.protocol.m2c.rep_authentication rep_authentication4 = new common.protocol.m2c.rep_authentication();
                    ProtoBuf.ProtoReader.NoteObject(rep_authentication4, source);
                    instance = rep_authentication4;
                }
                // Fields this type does not define are kept on the instance rather than dropped,
                // so writing it out again can reproduce them.
                source.AppendExtensionData(instance);
            }
        }
        // This runs when the stream held no fields at all. It guarantees the caller a non-null
        // result even for zero-length input.
        if (instance == null)
        {
            common.protocol.m2c.rep_authentication rep_authentication5 = new common.protocol.m2c.rep_authentication();
            ProtoBuf.ProtoReader.NoteObject(rep_authentication5, source);
            instance = rep_authentication5;
        }
        return instance;
    }

    private static void Write(common.protocol.m2c.rep_cancel_match instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type may be written here, because this method writes only the fields it
        // knows; a derived instance would lose its extra members, so a subtype throws instead of
        // being written.
        if (instance.GetType() != typeof(common.protocol.m2c.rep_cancel_match))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.protocol.m2c.rep_cancel_match), instance.GetType());
        }
        common.protocol.message_id msg_id = instance.msg_id;
        // When msg_id equals r2c_ready_game_start, field 1 is left out entirely, so the bytes
        // carry no message type. On the read side an absent field 1 means msg_id is never assigned
        // and keeps whatever value the object was constructed with. Any change to this skipped
        // value must be matched by the reader and by the type's construction.
        if (msg_id != common.protocol.message_id.r2c_ready_game_start)
        {
            // The header goes out before the switch, so the default branch throws after a header
            // is already written. The caller has to treat the writer as unusable once this throws.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            // Each enum member is written as its fixed wire number, not as its underlying C#
            // value. The protocol numbers stay stable even if members are reordered or renumbered
            // in the enum. Adding a member needs a case here and a matching case in both readers,
            // or writing it throws.
            switch (msg_id)
            {
                // The default enum value goes out as 0. Unlike the result field, it is still
                // written explicitly unless it also equals the skipped value above.
                case default(common.protocol.message_id):
                    ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                case common.protocol.message_id.s2m_server:
                    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case common.protocol.message_id.s2m_server_state:
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case common.protocol.message_id.m2s_game_start:
                    ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case common.protocol.message_id.m2s_game_result:
                    ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                case common.protocol.message_id.m2s_game_end:
                    ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    break;
                case common.protocol.message_id.s2m_server_result:
                    ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                    break;
                case common.protocol.message_id.c2m_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(20, dest);
                    break;
                case common.protocol.message_id.m2c_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(60, dest);
                    break;
                case common.protocol.message_id.c2m_do_match:
                    ProtoBuf.ProtoWriter.WriteInt32(90, dest);
                    break;
                case common.protocol.message_id.c2m_group_match:
                    ProtoBuf.ProtoWriter.WriteInt32(91, dest);
                    break;
                case common.protocol.message_id.c2m_leave_chain_match:
                    ProtoBuf.ProtoWriter.WriteInt32(92, dest);
                    break;
                case common.protocol.message_id.c2m_create_game:
                    ProtoBuf.ProtoWriter.WriteInt32(93, dest);
                    break;
                case common.protocol.message_id.c2m_enter_game:
                    ProtoBuf.ProtoWriter.WriteInt32(94, dest);
                    break;
                case common.protocol.message_id.m2c_group_match_finished:
                    ProtoBuf.ProtoWriter.WriteInt32(100, dest);
                    break;
                case common.protocol.message_id.m2c_server_state:
                    ProtoBuf.ProtoWriter.WriteInt32(101, dest);
                    break;
                case common.protocol.message_id.m2c_cancel_match:
                    ProtoBuf.ProtoWriter.WriteInt32(102, dest);
                    break;
                case common.protocol.message_id.m2c_create_game:
                    ProtoBuf.ProtoWriter.WriteInt32(103, dest);
                    break;
                case common.protocol.message_id.m2c_enter_game:
                    ProtoBuf.ProtoWriter.WriteInt32(104, dest);
                    break;
                case common.protocol.message_id.m2c_game_start:
                    ProtoBuf.ProtoWriter.WriteInt32(105, dest);
                    break;
                case common.protocol.message_id.m2c_game_end:
                    ProtoBuf.ProtoWriter.WriteInt32(106, dest);
                    break;
                case common.protocol.message_id.c2s_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(200, dest);
                    break;
                case common.protocol.message_id.s2c_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(201, dest);
                    break;
                case common.protocol.message_id.c2s_default:
                    ProtoBuf.ProtoWriter.WriteInt32(202, dest);
                    break;
                case common.protocol.message_id.s2c_game_start:
                    ProtoBuf.ProtoWriter.WriteInt32(203, dest);
                    break;
                case common.protocol.message_id.c2s_ping:
                    ProtoBuf.ProtoWriter.WriteInt32(204, dest);
                    break;
                case common.protocol.message_id.s2c_ping:
                    ProtoBuf.ProtoWriter.WriteInt32(205, dest);
                    break;
                case common.protocol.message_id.c2s_ready_game_start_with_token:
                    ProtoBuf.ProtoWriter.WriteInt32(206, dest);
                    break;
                case common.protocol.message_id.s2c_ready_game_start_with_token:
                    ProtoBuf.ProtoWriter.WriteInt32(207, dest);
                    break;
                case common.protocol.message_id.c2s_ready_game_start:
                    ProtoBuf.ProtoWriter.WriteInt32(208, dest);
                    break;
                case common.protocol.message_id.s2c_ready_game_start:
                    ProtoBuf.ProtoWriter.WriteInt32(209, dest);
                    break;
                case common.protocol.message_id.c2s_player_response:
                    ProtoBuf.ProtoWriter.WriteInt32(210, dest);
                    break;
                case common.protocol.message_id.s2s_player_results:
                    ProtoBuf.ProtoWriter.WriteInt32(211, dest);
                    break;
                case common.protocol.message_id.c2decide:
                    ProtoBuf.ProtoWriter.WriteInt32(212, dest);
                    break;
                case common.protocol.message_id.decide2c:
                    ProtoBuf.ProtoWriter.WriteInt32(213, dest);
                    break;
                case common.protocol.message_id.s2decide:
                    ProtoBuf.ProtoWriter.WriteInt32(214, dest);
                    break;
                case common.protocol.message_id.decide2s:
                    ProtoBuf.ProtoWriter.WriteInt32(215, dest);
                    break;
                case common.protocol.message_id.decide2s_all_response:
                    ProtoBuf.ProtoWriter.WriteInt32(216, dest);
                    break;
                case common.protocol.message_id.s2s_player_results_to_log:
                    ProtoBuf.ProtoWriter.WriteInt32(217, dest);
                    break;
                case common.protocol.message_id.c2s_ready_game_start_PVA_tutorial:
                    ProtoBuf.ProtoWriter.WriteInt32(218, dest);
                    break;
                case common.protocol.message_id.s2c_ready_game_start_PVA_tutorial:
                    ProtoBuf.ProtoWriter.WriteInt32(219, dest);
                    break;
                case common.protocol.message_id.c2s_aura_collision:
                    ProtoBuf.ProtoWriter.WriteInt32(220, dest);
                    break;
                case common.protocol.message_id.s2c_aura_collision:
                    ProtoBuf.ProtoWriter.WriteInt32(221, dest);
                    break;
                case common.protocol.message_id.s2c_fire2bullet_count_request:
                    ProtoBuf.ProtoWriter.WriteInt32(222, dest);
                    break;
                case common.protocol.message_id.s2s_ping:
                    ProtoBuf.ProtoWriter.WriteInt32(260, dest);
                    break;
                case common.protocol.message_id.c2r_connect:
                    ProtoBuf.ProtoWriter.WriteInt32(300, dest);
                    break;
                case common.protocol.message_id.c2r_reconnect:
                    ProtoBuf.ProtoWriter.WriteInt32(301, dest);
                    break;
                case common.protocol.message_id.r2c_reconnect:
                    ProtoBuf.ProtoWriter.WriteInt32(302, dest);
                    break;
                case common.protocol.message_id.c2r_global_chatting:
                    ProtoBuf.ProtoWriter.WriteInt32(350, dest);
                    break;
                case common.protocol.message_id.r2c_global_chatting:
                    ProtoBuf.ProtoWriter.WriteInt32(351, dest);
                    break;
                case common.protocol.message_id.c2r_ready_game_start:
                    ProtoBuf.ProtoWriter.WriteInt32(352, dest);
                    break;
                case common.protocol.message_id.r2c_ready_game_start:
                    ProtoBuf.ProtoWriter.WriteInt32(353, dest);
                    break;
                case common.protocol.message_id.c2r_start_training:
                    ProtoBuf.ProtoWriter.WriteInt32(354, dest);
                    break;
                case common.protocol.message_id.r2c_start_training:
                    ProtoBuf.ProtoWriter.WriteInt32(355, dest);
                    break;
                case common.protocol.message_id.s2s_init:
                    ProtoBuf.ProtoWriter.WriteInt32(1001, dest);
                    break;
                case common.protocol.message_id.s2s_server_result:
                    ProtoBuf.ProtoWriter.WriteInt32(1002, dest);
                    break;
                case common.protocol.message_id.s2m_internal_server_check:
                    ProtoBuf.ProtoWriter.WriteInt32(1003, dest);
                    break;
                case common.protocol.message_id.s2s_create_game:
                    ProtoBuf.ProtoWriter.WriteInt32(10001, dest);
                    break;
                case common.protocol.message_id.s2s_ready_game_start_with_token:
                    ProtoBuf.ProtoWriter.WriteInt32(10002, dest);
                    break;
                case common.protocol.message_id.s2s_ready_game_start:
                    ProtoBuf.ProtoWriter.WriteInt32(10003, dest);
                    break;
                case common.protocol.message_id.s2s_pump_in_game_object:
                    ProtoBuf.ProtoWriter.WriteInt32(10009, dest);
                    break;
                // A value with no case, such as a cast integer outside the enum, throws rather
                // than being written as a number the other side could not map back.
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, msg_id);
                    break;
            }
        }
        // A result of 0 is omitted, which is the usual protocol buffers default. A reader that
        // sees no field 2 leaves result at its constructed value, so 0 round-trips only if the
        // type starts at 0.
        int result = instance.result;
        if (result != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            // The value is written as a plain varint, so negative result codes take ten bytes on
            // the wire. For example, -1 is encoded as ten bytes, while 1 takes one.
            ProtoBuf.ProtoWriter.WriteInt32(result, dest);
        }
        // Unknown fields kept from an earlier read are written after the known ones. A message
        // that passes through this server therefore keeps fields from newer peers, although they
        // may be reordered.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// This follows the same rules as the rep_authentication reader, but knows only fields 1 and 2.
    /// Any token-like field 3 sent by a peer ends up in the kept unknown fields instead of being
    /// rejected.
    /// </summary>
    private static common.protocol.m2c.rep_cancel_match Read(common.protocol.m2c.rep_cancel_match instance, ProtoBuf.ProtoReader source)
    {
        common.protocol.message_id val = default;
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int num2;
            if (num == 1)
            {
                if (instance == null)
                {
                    common.protocol.m2c.rep_cancel_match rep_cancel_match = new common.protocol.m2c.rep_cancel_match();
                    ProtoBuf.ProtoReader.NoteObject(rep_cancel_match, source);
                    instance = rep_cancel_match;
                }
                num2 = source.ReadInt32();
                // This table must match the writer's table exactly. The writer never emits
                // r2c_ready_game_start, but this reader still accepts 353 and stores it if a peer
                // sends it.
                switch (num2)
                {
                    case 0:
                        val = default(common.protocol.message_id);
                        break;
                    case 1:
                        val = common.protocol.message_id.s2m_server;
                        break;
                    case 2:
                        val = common.protocol.message_id.s2m_server_state;
                        break;
                    case 3:
                        val = common.protocol.message_id.m2s_game_start;
                        break;
                    case 4:
                        val = common.protocol.message_id.m2s_game_result;
                        break;
                    case 5:
                        val = common.protocol.message_id.m2s_game_end;
                        break;
                    case 6:
                        val = common.protocol.message_id.s2m_server_result;
                        break;
                    case 20:
                        val = common.protocol.message_id.c2m_authentication;
                        break;
                    case 60:
                        val = common.protocol.message_id.m2c_authentication;
                        break;
                    case 90:
                        val = common.protocol.message_id.c2m_do_match;
                        break;
                    case 91:
                        val = common.protocol.message_id.c2m_group_match;
                        break;
                    case 92:
                        val = common.protocol.message_id.c2m_leave_chain_match;
                        break;
                    case 93:
                        val = common.protocol.message_id.c2m_create_game;
                        break;
                    case 94:
                        val = common.protocol.message_id.c2m_enter_game;
                        break;
                    case 100:
                        val = common.protocol.message_id.m2c_group_match_finished;
                        break;
                    case 101:
                        val = common.protocol.message_id.m2c_server_state;
                        break;
                    case 102:
                        val = common.protocol.message_id.m2c_cancel_match;
                        break;
                    case 103:
                        val = common.protocol.message_id.m2c_create_game;
                        break;
                    case 104:
                        val = common.protocol.message_id.m2c_enter_game;
                        break;
                    case 105:
                        val = common.protocol.message_id.m2c_game_start;
                        break;
                    case 106:
                        val = common.protocol.message_id.m2c_game_end;
                        break;
                    case 200:
                        val = common.protocol.message_id.c2s_authentication;
                        break;
                    case 201:
                        val = common.protocol.message_id.s2c_authentication;
                        break;
                    case 202:
                        val = common.protocol.message_id.c2s_default;
                        break;
                    case 203:
                        val = common.protocol.message_id.s2c_game_start;
                        break;
                    case 204:
                        val = common.protocol.message_id.c2s_ping;
                        break;
                    case 205:
                        val = common.protocol.message_id.s2c_ping;
                        break;
                    case 206:
                        val = common.protocol.message_id.c2s_ready_game_start_with_token;
                        break;
                    case 207:
                        val = common.protocol.message_id.s2c_ready_game_start_with_token;
                        break;
                    case 208:
                        val = common.protocol.message_id.c2s_ready_game_start;
                        break;
                    case 209:
                        val = common.protocol.message_id.s2c_ready_game_start;
                        break;
                    case 210:
                        val = common.protocol.message_id.c2s_player_response;
                        break;
                    case 211:
                        val = common.protocol.message_id.s2s_player_results;
                        break;
                    case 212:
                        val = common.protocol.message_id.c2decide;
                        break;
                    case 213:
                        val = common.protocol.message_id.decide2c;
                        break;
                    case 214:
                        val = common.protocol.message_id.s2decide;
                        break;
                    case 215:
                        val = common.protocol.message_id.decide2s;
                        break;
                    case 216:
                        val = common.protocol.message_id.decide2s_all_response;
                        break;
                    case 217:
                        val = common.protocol.message_id.s2s_player_results_to_log;
                        break;
                    case 218:
                        val = common.protocol.message_id.c2s_ready_game_start_PVA_tutorial;
                        break;
                    case 219:
                        val = common.protocol.message_id.s2c_ready_game_start_PVA_tutorial;
                        break;
                    case 220:
                        val = common.protocol.message_id.c2s_aura_collision;
                        break;
                    case 221:
                        val = common.protocol.message_id.s2c_aura_collision;
                        break;
                    case 222:
                        val = common.protocol.message_id.s2c_fire2bullet_count_request;
                        break;
                    case 260:
                        val = common.protocol.message_id.s2s_ping;
                        break;
                    case 300:
                        val = common.protocol.message_id.c2r_connect;
                        break;
                    case 301:
                        val = common.protocol.message_id.c2r_reconnect;
                        break;
                    case 302:
                        val = common.protocol.message_id.r2c_reconnect;
                        break;
                    case 350:
                        val = common.protocol.message_id.c2r_global_chatting;
                        break;
                    case 351:
                        val = common.protocol.message_id.r2c_global_chatting;
                        break;
                    case 352:
                        val = common.protocol.message_id.c2r_ready_game_start;
                        break;
                    case 353:
                        val = common.protocol.message_id.r2c_ready_game_start;
                        break;
                    case 354:
                        val = common.protocol.message_id.c2r_start_training;
                        break;
                    case 355:
                        val = common.protocol.message_id.r2c_start_training;
                        break;
                    case 1001:
                        val = common.protocol.message_id.s2s_init;
                        break;
                    case 1002:
                        val = common.protocol.message_id.s2s_server_result;
                        break;
                    case 1003:
                        val = common.protocol.message_id.s2m_internal_server_check;
                        break;
                    case 10001:
                        val = common.protocol.message_id.s2s_create_game;
                        break;
                    case 10002:
                        val = common.protocol.message_id.s2s_ready_game_start_with_token;
                        break;
                    case 10003:
                        val = common.protocol.message_id.s2s_ready_game_start;
                        break;
                    case 10009:
                        val = common.protocol.message_id.s2s_pump_in_game_object;
                        break;
                    default:
                        // An unknown message type number aborts the read, the same as in the
                        // rep_authentication reader.
                        source.ThrowEnumException(typeof(common.protocol.message_id), num2);
                        break;
                }
                instance.msg_id = val;
            }
            else if (num == 2)
            {
                if (instance == null)
                {
                    common.protocol.m2c.rep_cancel_match rep_cancel_match2 = new common.protocol.m2c.rep_cancel_match();
                    ProtoBuf.ProtoReader.NoteObject(rep_cancel_match2, source);
                    instance = rep_cancel_match2;
                }
                num2 = source.ReadInt32();
                instance.result = num2;
            }
            else
            {
                if (instance == null)
                {
                    common.protocol.m2c.rep_cancel_match rep_cancel_match3 = new common.protocol.m2c.rep_cancel_match();
                    ProtoBuf.ProtoReader.NoteObject(rep_cancel_match3, source);
                    instance = rep_cancel_match3;
                }
                // Unknown fields are kept here, which lets the writer above re-emit them after the
                // known fields.
                source.AppendExtensionData(instance);
            }
        }
        // This creates the object when there were no fields at all, so a zero-length message still
        // reads as a non-null instance.
        if (instance == null)
        {
            common.protocol.m2c.rep_cancel_match rep_cancel_match4 = new common.protocol.m2c.rep_cancel_match();
            ProtoBuf.ProtoReader.NoteObject(rep_cancel_match4, source);
            instance = rep_cancel_match4;
        }
        return instance;
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
