/*
 * Converts three protocol message types to and from the protobuf wire format using ProtoWriter and
 * ProtoReader, as static Write/Read methods inside the partial protocol_serializer type model. The
 * session-closed message carries a message kind in field 1 and a reason in field 2, the
 * cancel-match notice carries a kind in field 1 and a result in field 2, and m2c has no fields of
 * its own. Each writer refuses subclasses, writes known fields, maps the kind to a wire number
 * through an explicit table, and then re-emits any unknown fields the object kept. Each reader
 * walks field headers until the message ends, creates the target object when it first needs it,
 * and stores unrecognized fields as extension data so a later Write sends them on. The Write and
 * Read tables for the kind must keep identical member-to-number pairs, or a round trip changes the
 * kind.
 */
using ProtoBuf;
using ProtoBuf.Meta;

using common;
using common.protocol;
using common.logic;

public sealed partial class protocol_serializer : TypeModel
{
    /// <summary>
    /// Writes one internal_session_closed to dest in this order: field 1 with the kind when needed,
    /// field 2 with the reason, then any extension data. The Read below handles each field number
    /// on its own, so it does not depend on this order.
    /// </summary>
    private static void Write(common.protocol.local.@internal_session_closed obj, ProtoWriter dest)
    {
        // Only the exact type is accepted, and a derived instance goes to ThrowUnexpectedSubtype.
        // This writer emits only the two fields declared here.
        if (obj.GetType() != typeof (common.protocol.local.@internal_session_closed)) TypeModel.ThrowUnexpectedSubtype(typeof (common.protocol.local.@internal_session_closed), obj.GetType());
        // The kind is read once into a local, so the skip test and the switch below both see the
        // same value.
        common.protocol.@message_id msgId = obj.@msg_id;
        // The kind is left out when it equals this message's own kind,
        // local_internal_session_closed. On read, an absent field 1 leaves msg_id untouched on the
        // target object. A round trip therefore gives back this kind only if the object being
        // filled already holds it.
        if (msgId != common.protocol.@message_id.@local_internal_session_closed)
        {
            // Field 1 is a varint whose payload is the number the switch picks, not the enum's
            // underlying value. For c2m_req_join_match the bytes are header 0x08, then 301 as the
            // varint 0xAD 0x02.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // Each member maps to a fixed wire number. For example, c2g_req_ping writes 60 and
            // g2c_rep_pong writes 260. The numbers come in separate runs with gaps, so no simple
            // offset from an enum position would reproduce them.
            switch (msgId) 
            {
                case common.protocol.@message_id.@none:
                    ProtoWriter.WriteInt32(0, dest);
                    break;
                case common.protocol.@message_id.@c2g_req_authentication:
                    ProtoWriter.WriteInt32(1, dest);
                    break;
                case common.protocol.@message_id.@c2g_req_join_stage:
                    ProtoWriter.WriteInt32(2, dest);
                    break;
                case common.protocol.@message_id.@c2g_req_enter_room:
                    ProtoWriter.WriteInt32(3, dest);
                    break;
                case common.protocol.@message_id.@c2g_rep_player_action:
                    ProtoWriter.WriteInt32(4, dest);
                    break;
                case common.protocol.@message_id.@c2g_req_auto_play:
                    ProtoWriter.WriteInt32(5, dest);
                    break;
                case common.protocol.@message_id.@c2g_req_emoticon:
                    ProtoWriter.WriteInt32(6, dest);
                    break;
                // The wire numbers jump here from 6 to 20, and nothing in between is ever written.
                // The session-closed Read table has no entries for 7 to 19 either, so such a
                // number arriving on input falls to that reader's default branch.
                case common.protocol.@message_id.@c2g_req_exit_game:
                    ProtoWriter.WriteInt32(20, dest);
                    break;
                case common.protocol.@message_id.@c2g_req_ping:
                    ProtoWriter.WriteInt32(60, dest);
                    break;
                case common.protocol.@message_id.@c2g_req_cheat_open:
                    ProtoWriter.WriteInt32(90, dest);
                    break;
                case common.protocol.@message_id.@c2g_req_cheat_addcmd:
                    ProtoWriter.WriteInt32(91, dest);
                    break;
                case common.protocol.@message_id.@c2g_req_cheat_close:
                    ProtoWriter.WriteInt32(92, dest);
                    break;
                case common.protocol.@message_id.@c2g_req_reenter_stage:
                    ProtoWriter.WriteInt32(93, dest);
                    break;
                case common.protocol.@message_id.@c2g_req_validate_stage:
                    ProtoWriter.WriteInt32(94, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_start_authentication:
                    ProtoWriter.WriteInt32(100, dest);
                    break;
                case common.protocol.@message_id.@g2c_rep_authentication:
                    ProtoWriter.WriteInt32(101, dest);
                    break;
                case common.protocol.@message_id.@g2c_rep_validate_stage:
                    ProtoWriter.WriteInt32(102, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_join_stage:
                    ProtoWriter.WriteInt32(103, dest);
                    break;
                case common.protocol.@message_id.@g2c_rep_join_stage:
                    ProtoWriter.WriteInt32(104, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_start_game_reenter:
                    ProtoWriter.WriteInt32(105, dest);
                    break;
                case common.protocol.@message_id.@g2c_rep_reenter_stage:
                    ProtoWriter.WriteInt32(106, dest);
                    break;
                case common.protocol.@message_id.@g2c_rep_enter_room:
                    ProtoWriter.WriteInt32(200, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_enter_room:
                    ProtoWriter.WriteInt32(201, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_cheat_list:
                    ProtoWriter.WriteInt32(202, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_loading_wait:
                    ProtoWriter.WriteInt32(203, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_ready_game:
                    ProtoWriter.WriteInt32(204, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_show_all_player:
                    ProtoWriter.WriteInt32(205, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_select_player_turn_order:
                    ProtoWriter.WriteInt32(206, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_select_player_turn_order_result:
                    ProtoWriter.WriteInt32(207, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_start_game:
                    ProtoWriter.WriteInt32(208, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_user_bankruptcy:
                    ProtoWriter.WriteInt32(209, dest);
                    break;
                case common.protocol.@message_id.@g2c_req_player_action:
                    ProtoWriter.WriteInt32(210, dest);
                    break;
                case common.protocol.@message_id.@g2c_rep_player_action_result:
                    ProtoWriter.WriteInt32(211, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_player_action:
                    ProtoWriter.WriteInt32(212, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_player_action_result:
                    ProtoWriter.WriteInt32(213, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_auto_play:
                    ProtoWriter.WriteInt32(214, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_emoticon:
                    ProtoWriter.WriteInt32(215, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_exit_game:
                    ProtoWriter.WriteInt32(216, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_game_operation:
                    ProtoWriter.WriteInt32(217, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_game_reward:
                    ProtoWriter.WriteInt32(218, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_verify_gamestatus:
                    ProtoWriter.WriteInt32(219, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_system_message:
                    ProtoWriter.WriteInt32(220, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_system_message_cheat:
                    ProtoWriter.WriteInt32(221, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_system_message_error:
                    ProtoWriter.WriteInt32(222, dest);
                    break;
                case common.protocol.@message_id.@g2c_rep_pong:
                    ProtoWriter.WriteInt32(260, dest);
                    break;
                case common.protocol.@message_id.@c2m_req_authentication:
                    ProtoWriter.WriteInt32(300, dest);
                    break;
                case common.protocol.@message_id.@c2m_req_join_match:
                    ProtoWriter.WriteInt32(301, dest);
                    break;
                case common.protocol.@message_id.@c2m_req_cancel_match:
                    ProtoWriter.WriteInt32(302, dest);
                    break;
                case common.protocol.@message_id.@m2c_ntf_start_authentication:
                    ProtoWriter.WriteInt32(350, dest);
                    break;
                case common.protocol.@message_id.@m2c_rep_authentication:
                    ProtoWriter.WriteInt32(351, dest);
                    break;
                case common.protocol.@message_id.@m2c_rep_join_match:
                    ProtoWriter.WriteInt32(352, dest);
                    break;
                case common.protocol.@message_id.@m2c_rep_cancel_match:
                    ProtoWriter.WriteInt32(353, dest);
                    break;
                case common.protocol.@message_id.@m2c_ntf_cancel_match:
                    ProtoWriter.WriteInt32(354, dest);
                    break;
                case common.protocol.@message_id.@m2c_ntf_succeed_match:
                    ProtoWriter.WriteInt32(355, dest);
                    break;
                // Members from here on use four- and five-digit wire numbers. Like every value
                // from 128 up to 16383, 1001 through 10009 each take two varint bytes, while
                // values below 128 take one.
                case common.protocol.@message_id.@local_internal_connected:
                    ProtoWriter.WriteInt32(1001, dest);
                    break;
                case common.protocol.@message_id.@local_internal_session_closed:
                    ProtoWriter.WriteInt32(1002, dest);
                    break;
                case common.protocol.@message_id.@local_internal_error_occurred:
                    ProtoWriter.WriteInt32(1003, dest);
                    break;
                case common.protocol.@message_id.@client_internal_ntf_connect:
                    ProtoWriter.WriteInt32(10001, dest);
                    break;
                case common.protocol.@message_id.@client_internal_ntf_connected:
                    ProtoWriter.WriteInt32(10002, dest);
                    break;
                case common.protocol.@message_id.@client_internal_ntf_disconnected:
                    ProtoWriter.WriteInt32(10003, dest);
                    break;
                case common.protocol.@message_id.@client_internal_ntf_error:
                    ProtoWriter.WriteInt32(10009, dest);
                    break;
                // A kind missing from this table, such as a member added to message_id but not
                // here, goes to ThrowEnumException with the writer. By then the field-1 header has
                // already been written to dest.
                default:
                    ProtoWriter.ThrowEnumException(dest, msgId);
                    break;
            }
        }
        // The reason is written on every call, zero included, unlike the result in the
        // cancel-match writer below. A reason of 0 therefore costs two bytes, and the Read below
        // stores it instead of leaving the old value.
        int reason = obj.@reason;
        // Field 2 with varint wire type gives the header byte 0x10. A reason of 7 goes out as 0x10
        // 0x07.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        // A negative reason is written as a ten-byte sign-extended varint, as the protobuf format
        // does for int32 values. Non-negative values below 128 take one byte.
        ProtoWriter.WriteInt32(reason, dest);
        // Extension data comes last, so any unknown fields Read stored on this object are sent
        // again after the two known fields.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Fills obj from source, or fills a new instance when obj is null, and returns it. Callers
    /// must use the returned reference, because it differs from the argument whenever null was
    /// passed. If field 2 is absent, reason keeps whatever value obj already had.
    /// </summary>
    private static common.protocol.local.@internal_session_closed Read(common.protocol.local.@internal_session_closed obj, ProtoReader source) 
    {
        // This local holds the decoded kind only while field 1 is handled. Each field-1 entry
        // decodes afresh, so if several arrive, the last one's kind is what ends up in msg_id.
        common.protocol.@message_id msgId = default(common.protocol.@message_id);
        int num;
        // ReadFieldHeader yields the next field number, and a result of 0 or less ends the loop at
        // the end of this message. An empty message skips the loop entirely.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // Field 1 is the kind and field 2 the reason. Every other field number is kept as
            // extension data rather than rejected.
            switch (num) 
            {
                case 1:
                {
                    // The object is created only once a field is actually seen, and NoteObject
                    // registers the new instance with the reader before any value is stored on it.
                    // The same guard appears in every branch, because any field may be the first
                    // to arrive.
                    if (obj == null) ProtoReader.NoteObject(obj = new common.protocol.local.@internal_session_closed(), source);
                    // The kind arrives as a plain int32 wire number. It becomes an enum member
                    // only through the table below, never by casting.
                    int raw = source.ReadInt32();
                    // This table must mirror the Write table number for number. For example, raw
                    // 1002 becomes local_internal_session_closed and raw 354 becomes
                    // m2c_ntf_cancel_match.
                    switch (raw) 
                    {
                        case 0:
                            msgId = common.protocol.@message_id.@none;
                            break;
                        case 1:
                            msgId = common.protocol.@message_id.@c2g_req_authentication;
                            break;
                        case 2:
                            msgId = common.protocol.@message_id.@c2g_req_join_stage;
                            break;
                        case 3:
                            msgId = common.protocol.@message_id.@c2g_req_enter_room;
                            break;
                        case 4:
                            msgId = common.protocol.@message_id.@c2g_rep_player_action;
                            break;
                        case 5:
                            msgId = common.protocol.@message_id.@c2g_req_auto_play;
                            break;
                        case 6:
                            msgId = common.protocol.@message_id.@c2g_req_emoticon;
                            break;
                        case 20:
                            msgId = common.protocol.@message_id.@c2g_req_exit_game;
                            break;
                        case 60:
                            msgId = common.protocol.@message_id.@c2g_req_ping;
                            break;
                        case 90:
                            msgId = common.protocol.@message_id.@c2g_req_cheat_open;
                            break;
                        case 91:
                            msgId = common.protocol.@message_id.@c2g_req_cheat_addcmd;
                            break;
                        case 92:
                            msgId = common.protocol.@message_id.@c2g_req_cheat_close;
                            break;
                        case 93:
                            msgId = common.protocol.@message_id.@c2g_req_reenter_stage;
                            break;
                        case 94:
                            msgId = common.protocol.@message_id.@c2g_req_validate_stage;
                            break;
                        case 100:
                            msgId = common.protocol.@message_id.@g2c_ntf_start_authentication;
                            break;
                        case 101:
                            msgId = common.protocol.@message_id.@g2c_rep_authentication;
                            break;
                        case 102:
                            msgId = common.protocol.@message_id.@g2c_rep_validate_stage;
                            break;
                        case 103:
                            msgId = common.protocol.@message_id.@g2c_ntf_join_stage;
                            break;
                        case 104:
                            msgId = common.protocol.@message_id.@g2c_rep_join_stage;
                            break;
                        case 105:
                            msgId = common.protocol.@message_id.@g2c_ntf_start_game_reenter;
                            break;
                        case 106:
                            msgId = common.protocol.@message_id.@g2c_rep_reenter_stage;
                            break;
                        case 200:
                            msgId = common.protocol.@message_id.@g2c_rep_enter_room;
                            break;
                        case 201:
                            msgId = common.protocol.@message_id.@g2c_ntf_enter_room;
                            break;
                        case 202:
                            msgId = common.protocol.@message_id.@g2c_ntf_cheat_list;
                            break;
                        case 203:
                            msgId = common.protocol.@message_id.@g2c_ntf_loading_wait;
                            break;
                        case 204:
                            msgId = common.protocol.@message_id.@g2c_ntf_ready_game;
                            break;
                        case 205:
                            msgId = common.protocol.@message_id.@g2c_ntf_show_all_player;
                            break;
                        case 206:
                            msgId = common.protocol.@message_id.@g2c_ntf_select_player_turn_order;
                            break;
                        case 207:
                            msgId = common.protocol.@message_id.@g2c_ntf_select_player_turn_order_result;
                            break;
                        case 208:
                            msgId = common.protocol.@message_id.@g2c_ntf_start_game;
                            break;
                        case 209:
                            msgId = common.protocol.@message_id.@g2c_ntf_user_bankruptcy;
                            break;
                        case 210:
                            msgId = common.protocol.@message_id.@g2c_req_player_action;
                            break;
                        case 211:
                            msgId = common.protocol.@message_id.@g2c_rep_player_action_result;
                            break;
                        case 212:
                            msgId = common.protocol.@message_id.@g2c_ntf_player_action;
                            break;
                        case 213:
                            msgId = common.protocol.@message_id.@g2c_ntf_player_action_result;
                            break;
                        case 214:
                            msgId = common.protocol.@message_id.@g2c_ntf_auto_play;
                            break;
                        case 215:
                            msgId = common.protocol.@message_id.@g2c_ntf_emoticon;
                            break;
                        case 216:
                            msgId = common.protocol.@message_id.@g2c_ntf_exit_game;
                            break;
                        case 217:
                            msgId = common.protocol.@message_id.@g2c_ntf_game_operation;
                            break;
                        case 218:
                            msgId = common.protocol.@message_id.@g2c_ntf_game_reward;
                            break;
                        case 219:
                            msgId = common.protocol.@message_id.@g2c_ntf_verify_gamestatus;
                            break;
                        case 220:
                            msgId = common.protocol.@message_id.@g2c_ntf_system_message;
                            break;
                        case 221:
                            msgId = common.protocol.@message_id.@g2c_ntf_system_message_cheat;
                            break;
                        case 222:
                            msgId = common.protocol.@message_id.@g2c_ntf_system_message_error;
                            break;
                        case 260:
                            msgId = common.protocol.@message_id.@g2c_rep_pong;
                            break;
                        case 300:
                            msgId = common.protocol.@message_id.@c2m_req_authentication;
                            break;
                        case 301:
                            msgId = common.protocol.@message_id.@c2m_req_join_match;
                            break;
                        case 302:
                            msgId = common.protocol.@message_id.@c2m_req_cancel_match;
                            break;
                        case 350:
                            msgId = common.protocol.@message_id.@m2c_ntf_start_authentication;
                            break;
                        case 351:
                            msgId = common.protocol.@message_id.@m2c_rep_authentication;
                            break;
                        case 352:
                            msgId = common.protocol.@message_id.@m2c_rep_join_match;
                            break;
                        case 353:
                            msgId = common.protocol.@message_id.@m2c_rep_cancel_match;
                            break;
                        case 354:
                            msgId = common.protocol.@message_id.@m2c_ntf_cancel_match;
                            break;
                        case 355:
                            msgId = common.protocol.@message_id.@m2c_ntf_succeed_match;
                            break;
                        case 1001:
                            msgId = common.protocol.@message_id.@local_internal_connected;
                            break;
                        case 1002:
                            msgId = common.protocol.@message_id.@local_internal_session_closed;
                            break;
                        case 1003:
                            msgId = common.protocol.@message_id.@local_internal_error_occurred;
                            break;
                        case 10001:
                            msgId = common.protocol.@message_id.@client_internal_ntf_connect;
                            break;
                        case 10002:
                            msgId = common.protocol.@message_id.@client_internal_ntf_connected;
                            break;
                        case 10003:
                            msgId = common.protocol.@message_id.@client_internal_ntf_disconnected;
                            break;
                        case 10009:
                            msgId = common.protocol.@message_id.@client_internal_ntf_error;
                            break;
                        // A number this table lacks goes to ThrowEnumException together with the
                        // message_id type and the raw value, so it is never mapped onto any
                        // member.
                        default:
                            source.ThrowEnumException(typeof (common.protocol.@message_id), raw);
                            break;
                    }
                    // The decoded kind is copied onto the object here, overwriting any kind it
                    // held before. This is the only place where Read changes msg_id.
                    obj.@msg_id = msgId;
                    break;
                }
                case 2:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new common.protocol.local.@internal_session_closed(), source);
                    // A later field 2 overwrites an earlier one, so the last reason in the input
                    // wins. Any int32 is accepted, and a ten-byte negative varint comes back as
                    // the matching negative int.
                    obj.@reason = source.ReadInt32();
                    break;
                }
                // Any other field number, for example a field 3 in the input, is consumed and
                // stored on obj, so the Write above can append it back unchanged.
                default:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new common.protocol.local.@internal_session_closed(), source);
                    // AppendExtensionData reads this field's payload from source as well as
                    // storing it. That keeps the reader positioned at the next field header for
                    // the following ReadFieldHeader call.
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // An input with no fields still yields a fresh, registered object rather than null, so
        // this method never returns null.
        if (obj == null) ProtoReader.NoteObject(obj = new common.protocol.local.@internal_session_closed(), source);
        return obj;
    }
    /// <summary>
    /// Writes an m2c, which has no fields of its own here. After the exact-type check, its output
    /// consists only of whatever extension data the object carries.
    /// </summary>
    private static void Write(common.protocol.@m2c obj, ProtoWriter dest)
    {
        // Instances of any type derived from m2c are refused here and reported through
        // ThrowUnexpectedSubtype.
        if (obj.GetType() != typeof (common.protocol.@m2c)) TypeModel.ThrowUnexpectedSubtype(typeof (common.protocol.@m2c), obj.GetType());
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Every field is unknown to m2c, so each one read goes straight into extension data. The
    /// object keeps all input fields and hands them back on Write.
    /// </summary>
    private static common.protocol.@m2c Read(common.protocol.@m2c obj, ProtoReader source) 
    {
        int num;
        // The loop has the same shape as the session-closed Read: a field number of 0 or below
        // ends the message.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // The object is created and registered with NoteObject before the first field is
            // stored on it. Later fields reuse that same instance.
            if (obj == null) ProtoReader.NoteObject(obj = new common.protocol.@m2c(), source);
            source.AppendExtensionData(obj);
        }
        // An empty m2c message still yields a new object, never null.
        if (obj == null) ProtoReader.NoteObject(obj = new common.protocol.@m2c(), source);
        return obj;
    }
    /// <summary>
    /// Writes an ntf_cancel_match: the kind in field 1 when needed, the result in field 2 only when
    /// nonzero, then extension data. For example, kind m2c_rep_join_match with result 3 gives field
    /// 1 = 352 and field 2 = 3. Kind m2c_ntf_cancel_match with result 0 gives no known fields at
    /// all.
    /// </summary>
    private static void Write(common.protocol.@m2c.@ntf_cancel_match obj, ProtoWriter dest)
    {
        // Only the exact type is accepted, and derived types go to ThrowUnexpectedSubtype. Only
        // the fields listed in this method would be written.
        if (obj.GetType() != typeof (common.protocol.@m2c.@ntf_cancel_match)) TypeModel.ThrowUnexpectedSubtype(typeof (common.protocol.@m2c.@ntf_cancel_match), obj.GetType());
        // The kind is read once, so the skip test and the switch agree on one value.
        common.protocol.@message_id msgId = obj.@msg_id;
        // The kind is left out when it equals m2c_ntf_cancel_match, which is this message's own
        // kind. A reader that does not see field 1 keeps whatever kind its target object already
        // holds.
        if (msgId != common.protocol.@message_id.@m2c_ntf_cancel_match)
        {
            // As in the session-closed writer, field 1 carries the number chosen by the table, not
            // the enum's own numeric value.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // This table must stay identical to the one used when reading this message's kind.
            // Here m2c_ntf_cancel_match is written as 354 only when it is not the default case,
            // so this entry is reached only if the skip condition above changes.
            switch (msgId) 
            {
                case common.protocol.@message_id.@none:
                    ProtoWriter.WriteInt32(0, dest);
                    break;
                case common.protocol.@message_id.@c2g_req_authentication:
                    ProtoWriter.WriteInt32(1, dest);
                    break;
                case common.protocol.@message_id.@c2g_req_join_stage:
                    ProtoWriter.WriteInt32(2, dest);
                    break;
                case common.protocol.@message_id.@c2g_req_enter_room:
                    ProtoWriter.WriteInt32(3, dest);
                    break;
                case common.protocol.@message_id.@c2g_rep_player_action:
                    ProtoWriter.WriteInt32(4, dest);
                    break;
                case common.protocol.@message_id.@c2g_req_auto_play:
                    ProtoWriter.WriteInt32(5, dest);
                    break;
                case common.protocol.@message_id.@c2g_req_emoticon:
                    ProtoWriter.WriteInt32(6, dest);
                    break;
                // This table has the same gap from 6 to 20 as the session-closed tables. When a
                // kind is added, both writers and the session-closed reader have to gain the same
                // entry.
                case common.protocol.@message_id.@c2g_req_exit_game:
                    ProtoWriter.WriteInt32(20, dest);
                    break;
                case common.protocol.@message_id.@c2g_req_ping:
                    ProtoWriter.WriteInt32(60, dest);
                    break;
                case common.protocol.@message_id.@c2g_req_cheat_open:
                    ProtoWriter.WriteInt32(90, dest);
                    break;
                case common.protocol.@message_id.@c2g_req_cheat_addcmd:
                    ProtoWriter.WriteInt32(91, dest);
                    break;
                case common.protocol.@message_id.@c2g_req_cheat_close:
                    ProtoWriter.WriteInt32(92, dest);
                    break;
                case common.protocol.@message_id.@c2g_req_reenter_stage:
                    ProtoWriter.WriteInt32(93, dest);
                    break;
                case common.protocol.@message_id.@c2g_req_validate_stage:
                    ProtoWriter.WriteInt32(94, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_start_authentication:
                    ProtoWriter.WriteInt32(100, dest);
                    break;
                case common.protocol.@message_id.@g2c_rep_authentication:
                    ProtoWriter.WriteInt32(101, dest);
                    break;
                case common.protocol.@message_id.@g2c_rep_validate_stage:
                    ProtoWriter.WriteInt32(102, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_join_stage:
                    ProtoWriter.WriteInt32(103, dest);
                    break;
                case common.protocol.@message_id.@g2c_rep_join_stage:
                    ProtoWriter.WriteInt32(104, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_start_game_reenter:
                    ProtoWriter.WriteInt32(105, dest);
                    break;
                case common.protocol.@message_id.@g2c_rep_reenter_stage:
                    ProtoWriter.WriteInt32(106, dest);
                    break;
                case common.protocol.@message_id.@g2c_rep_enter_room:
                    ProtoWriter.WriteInt32(200, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_enter_room:
                    ProtoWriter.WriteInt32(201, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_cheat_list:
                    ProtoWriter.WriteInt32(202, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_loading_wait:
                    ProtoWriter.WriteInt32(203, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_ready_game:
                    ProtoWriter.WriteInt32(204, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_show_all_player:
                    ProtoWriter.WriteInt32(205, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_select_player_turn_order:
                    ProtoWriter.WriteInt32(206, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_select_player_turn_order_result:
                    ProtoWriter.WriteInt32(207, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_start_game:
                    ProtoWriter.WriteInt32(208, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_user_bankruptcy:
                    ProtoWriter.WriteInt32(209, dest);
                    break;
                case common.protocol.@message_id.@g2c_req_player_action:
                    ProtoWriter.WriteInt32(210, dest);
                    break;
                case common.protocol.@message_id.@g2c_rep_player_action_result:
                    ProtoWriter.WriteInt32(211, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_player_action:
                    ProtoWriter.WriteInt32(212, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_player_action_result:
                    ProtoWriter.WriteInt32(213, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_auto_play:
                    ProtoWriter.WriteInt32(214, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_emoticon:
                    ProtoWriter.WriteInt32(215, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_exit_game:
                    ProtoWriter.WriteInt32(216, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_game_operation:
                    ProtoWriter.WriteInt32(217, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_game_reward:
                    ProtoWriter.WriteInt32(218, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_verify_gamestatus:
                    ProtoWriter.WriteInt32(219, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_system_message:
                    ProtoWriter.WriteInt32(220, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_system_message_cheat:
                    ProtoWriter.WriteInt32(221, dest);
                    break;
                case common.protocol.@message_id.@g2c_ntf_system_message_error:
                    ProtoWriter.WriteInt32(222, dest);
                    break;
                case common.protocol.@message_id.@g2c_rep_pong:
                    ProtoWriter.WriteInt32(260, dest);
                    break;
                case common.protocol.@message_id.@c2m_req_authentication:
                    ProtoWriter.WriteInt32(300, dest);
                    break;
                case common.protocol.@message_id.@c2m_req_join_match:
                    ProtoWriter.WriteInt32(301, dest);
                    break;
                case common.protocol.@message_id.@c2m_req_cancel_match:
                    ProtoWriter.WriteInt32(302, dest);
                    break;
                case common.protocol.@message_id.@m2c_ntf_start_authentication:
                    ProtoWriter.WriteInt32(350, dest);
                    break;
                case common.protocol.@message_id.@m2c_rep_authentication:
                    ProtoWriter.WriteInt32(351, dest);
                    break;
                case common.protocol.@message_id.@m2c_rep_join_match:
                    ProtoWriter.WriteInt32(352, dest);
                    break;
                case common.protocol.@message_id.@m2c_rep_cancel_match:
                    ProtoWriter.WriteInt32(353, dest);
                    break;
                case common.protocol.@message_id.@m2c_ntf_cancel_match:
                    ProtoWriter.WriteInt32(354, dest);
                    break;
                case common.protocol.@message_id.@m2c_ntf_succeed_match:
                    ProtoWriter.WriteInt32(355, dest);
                    break;
                case common.protocol.@message_id.@local_internal_connected:
                    ProtoWriter.WriteInt32(1001, dest);
                    break;
                case common.protocol.@message_id.@local_internal_session_closed:
                    ProtoWriter.WriteInt32(1002, dest);
                    break;
                case common.protocol.@message_id.@local_internal_error_occurred:
                    ProtoWriter.WriteInt32(1003, dest);
                    break;
                case common.protocol.@message_id.@client_internal_ntf_connect:
                    ProtoWriter.WriteInt32(10001, dest);
                    break;
                case common.protocol.@message_id.@client_internal_ntf_connected:
                    ProtoWriter.WriteInt32(10002, dest);
                    break;
                case common.protocol.@message_id.@client_internal_ntf_disconnected:
                    ProtoWriter.WriteInt32(10003, dest);
                    break;
                case common.protocol.@message_id.@client_internal_ntf_error:
                    ProtoWriter.WriteInt32(10009, dest);
                    break;
                // A kind not listed here goes to ThrowEnumException after the field-1 header has
                // already been written to dest.
                default:
                    ProtoWriter.ThrowEnumException(dest, msgId);
                    break;
            }
        }
        // Unlike reason in the session-closed writer, a result of 0 is not written. On the wire, a
        // result of 0 looks the same as one that was never set.
        int result = obj.@result;
        // Any nonzero value is written, negatives included. A result of 1 costs two bytes in all,
        // while -1 costs one header byte plus a ten-byte varint.
        if (result != 0) 
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(result, dest);
        }
        // Unknown fields kept on the object are appended after the known ones, as in the other
        // writers.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

}
