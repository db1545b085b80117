/*
 * Converts two local protocol message types, internal_connected and internal_error_occurred, to
 * and from the protobuf wire format inside a protobuf-net TypeModel. Each message has one known
 * member, msg_id, carried as varint field 1. The methods translate between message_id members and
 * wire numbers through explicit switch tables rather than a cast, so a number or member missing
 * from a table raises an enum exception. Reading walks field headers until none remain, creates
 * the target object only when needed, registers it with NoteObject, and stores every other field
 * as extension data. Writing rejects subclasses, writes field 1 unless msg_id is
 * local_internal_error_occurred, and then appends the stored extension data, so unknown fields
 * read into an internal_error_occurred are written back out after field 1.
 */
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class protocol_serializer : TypeModel
{
    
    /// <summary>
    /// Fills an internal_connected from the reader and returns it. The obj argument may be null, in
    /// which case a new instance is built, or an existing instance, in which case fields read from
    /// the stream are merged into it and the same reference is returned. Unlike the
    /// internal_error_occurred pair below, this reader has no special case for any message_id
    /// value. Whatever number arrives in field 1 is mapped through the table and assigned.
    /// </summary>
    private static global::common.protocol.local.internal_connected Read(global::common.protocol.local.internal_connected obj, ProtoReader reader)
    {
        // Declared outside the loop and overwritten on every field-1 hit. Each case in the switch
        // assigns it before it is copied to obj, so this starting value only matters if an
        // exception path returns normally.
        global::common.protocol.message_id msgId = default(global::common.protocol.message_id);
        // Holds the field number of the current header; it is reused on each pass of the loop.
        int field;
        // ReadFieldHeader advances to the next field and returns its number, or 0 once the message
        // has no more fields, which ends the loop. A message with no fields at all skips the loop
        // entirely and reaches the null check after it.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // Field 1 is the only field this type knows. Every other field number falls through to
            // the extension-data path further down.
            if(field == 1)
            {
                // The instance is created lazily, on the first field actually seen. When the
                // caller passed an existing object, this block is skipped and field 1 overwrites
                // that object's msg_id in place.
                if(obj == null)
                {
                    global::common.protocol.local.internal_connected newObj = new global::common.protocol.local.internal_connected();
                    // The new object is registered with the reader before any member is set. This
                    // way the reader's object tracking holds the same instance that is later
                    // filled and returned.
                    ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                // Reads the varint payload of field 1 as a 32-bit integer. For example, the bytes
                // 0x08 0xE9 0x07 are header 0x08, which is field 1 with wire type 0, followed by
                // 1001: 0xE9 gives the low seven bits 105 plus a continuation flag, and 0x07 adds
                // 7 × 128 = 896, so 105 + 896 = 1001. That number maps below to
                // local_internal_connected.
                int value = reader.ReadInt32();
                // The table maps wire numbers to enum members one by one, so the wire number never
                // depends on the enum's underlying value. The numbers are sparse: 0 to 6, 20, 60,
                // 90 to 94, 100 to 106, 200 to 222, 260, 300 to 302, 350 to 355, 1001 to 1003, and
                // 10001 to 10003 plus 10009.
                switch (value)
                {
                    // Wire number 0 maps to none. Because field 1 is only processed when its
                    // header is present, a missing field 1 leaves msg_id untouched instead of
                    // setting it to none.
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
                    // No case exists between 6 and 20. A value such as 7 or 19 goes to the default
                    // branch and is rejected, even though it is a valid varint.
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
                    // Numbers 1001 to 1003 map to the three local_internal members. This reader
                    // accepts 1003 (local_internal_error_occurred) like any other number, because
                    // nothing in this method skips it.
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
                    // Any number not listed above, for example 7, 223 or 1004, reaches this
                    // branch. It passes the message_id type and the raw value to
                    // ThrowEnumException instead of casting the number into the enum.
                    default:
                        reader.ThrowEnumException(typeof(global::common.protocol.message_id), value);
                        break;
                }
                // The assignment happens after the switch, once per field-1 occurrence. If a
                // stream holds field 1 twice, for example 1 and then 60, the second write wins and
                // msg_id ends as c2g_req_ping.
                obj.msg_id = msgId;
                // Jumps straight to the next header, so field 1 is never also copied into
                // extension data.
                continue;
            }
            // Reached for every field number other than 1. The object still has to exist before
            // unknown data can be attached to it.
            if(obj == null)
            {
                global::common.protocol.local.internal_connected newObj = new global::common.protocol.local.internal_connected();
                ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
            }
            // Consumes the current unknown field from the reader and keeps it on obj instead of
            // dropping it. This keeps the reader positioned correctly for the next
            // ReadFieldHeader, and leaves the raw field available to a later
            // ProtoWriter.AppendExtensionData call.
            reader.AppendExtensionData(obj);
        }
        // Reached when the stream had no fields and the caller passed null. A fresh, registered
        // instance is still returned, so callers never receive null from this method. Its msg_id
        // is whatever the new instance starts with.
        if(obj == null)
        {
            global::common.protocol.local.internal_connected newObj = new global::common.protocol.local.internal_connected();
            ProtoReader.NoteObject(newObj, reader);
            obj = newObj;
        }
        // Returns either the caller's object, now updated, or the instance created in this call.
        return obj;
    }
    /// <summary>
    /// Writes one internal_error_occurred: optionally field 1 for msg_id, then any extension data
    /// held by the object. Nothing is written for the object itself beyond its fields; framing is
    /// left to the caller of this method.
    /// </summary>
    private static void Write(global::common.protocol.local.internal_error_occurred obj, ProtoWriter writer)
    {
        // Only the exact type is accepted. An instance of a class derived from
        // internal_error_occurred is rejected through ThrowUnexpectedSubtype, because this method
        // would write only the base member and the extension data.
        if(obj.GetType() != typeof(global::common.protocol.local.internal_error_occurred))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::common.protocol.local.internal_error_occurred),obj.GetType());
        }
        // msg_id is read once into a local. Both the skip check and the switch then see the same
        // value.
        global::common.protocol.message_id msgId = obj.msg_id;
        // When msg_id is local_internal_error_occurred, field 1 is left out of the stream entirely. The
        // matching Read never assigns msg_id when field 1 is missing, so after a round trip the
        // value comes from the constructor and not from the wire. Any change to which value is
        // skipped must keep that pairing in mind.
        if (msgId != global::common.protocol.message_id.local_internal_error_occurred)
        {
            // Field 1 uses the varint wire type, so small numbers take fewer bytes. For example,
            // ping (0) encodes as 1 byte after the header, g2c_rep_pong (260) as 2 bytes, and
            // client_internal_ntf_disconnected (10003) also as 2 bytes, because 10003 is still below 16384.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // Maps each enum member to its fixed wire number, mirroring the Read tables in both
            // methods. Adding a member means adding a case here and in each Read table with the
            // same number. Otherwise Write throws for that member, or Read throws for that number.
            switch (msgId)
            {
                // none is written explicitly as 0, giving bytes 0x08 0x00, rather than being left
                // out as a default. local_internal_error_occurred is the only member this method
                // omits.
                case global::common.protocol.message_id.@none:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::common.protocol.message_id.@c2g_req_authentication:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::common.protocol.message_id.@c2g_req_join_stage:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case global::common.protocol.message_id.@c2g_req_enter_room:
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                case global::common.protocol.message_id.@c2g_rep_player_action:
                    ProtoWriter.WriteInt32(4, writer);
                    break;
                case global::common.protocol.message_id.@c2g_req_auto_play:
                    ProtoWriter.WriteInt32(5, writer);
                    break;
                case global::common.protocol.message_id.@c2g_req_emoticon:
                    ProtoWriter.WriteInt32(6, writer);
                    break;
                case global::common.protocol.message_id.@c2g_req_exit_game:
                    ProtoWriter.WriteInt32(20, writer);
                    break;
                // c2g_req_ping goes out as 60, giving bytes 0x08 0x3C. Values up to 127 fit in a
                // single varint byte.
                case global::common.protocol.message_id.@c2g_req_ping:
                    ProtoWriter.WriteInt32(60, writer);
                    break;
                case global::common.protocol.message_id.@c2g_req_cheat_open:
                    ProtoWriter.WriteInt32(90, writer);
                    break;
                case global::common.protocol.message_id.@c2g_req_cheat_addcmd:
                    ProtoWriter.WriteInt32(91, writer);
                    break;
                case global::common.protocol.message_id.@c2g_req_cheat_close:
                    ProtoWriter.WriteInt32(92, writer);
                    break;
                case global::common.protocol.message_id.@c2g_req_reenter_stage:
                    ProtoWriter.WriteInt32(93, writer);
                    break;
                case global::common.protocol.message_id.@c2g_req_validate_stage:
                    ProtoWriter.WriteInt32(94, writer);
                    break;
                case global::common.protocol.message_id.@g2c_ntf_start_authentication:
                    ProtoWriter.WriteInt32(100, writer);
                    break;
                case global::common.protocol.message_id.@g2c_rep_authentication:
                    ProtoWriter.WriteInt32(101, writer);
                    break;
                case global::common.protocol.message_id.@g2c_rep_validate_stage:
                    ProtoWriter.WriteInt32(102, writer);
                    break;
                case global::common.protocol.message_id.@g2c_ntf_join_stage:
                    ProtoWriter.WriteInt32(103, writer);
                    break;
                case global::common.protocol.message_id.@g2c_rep_join_stage:
                    ProtoWriter.WriteInt32(104, writer);
                    break;
                case global::common.protocol.message_id.@g2c_ntf_start_game_reenter:
                    ProtoWriter.WriteInt32(105, writer);
                    break;
                case global::common.protocol.message_id.@g2c_rep_reenter_stage:
                    ProtoWriter.WriteInt32(106, writer);
                    break;
                case global::common.protocol.message_id.@g2c_rep_enter_room:
                    ProtoWriter.WriteInt32(200, writer);
                    break;
                case global::common.protocol.message_id.@g2c_ntf_enter_room:
                    ProtoWriter.WriteInt32(201, writer);
                    break;
                case global::common.protocol.message_id.@g2c_ntf_cheat_list:
                    ProtoWriter.WriteInt32(202, writer);
                    break;
                case global::common.protocol.message_id.@g2c_ntf_loading_wait:
                    ProtoWriter.WriteInt32(203, writer);
                    break;
                case global::common.protocol.message_id.@g2c_ntf_ready_game:
                    ProtoWriter.WriteInt32(204, writer);
                    break;
                case global::common.protocol.message_id.@g2c_ntf_show_all_player:
                    ProtoWriter.WriteInt32(205, writer);
                    break;
                case global::common.protocol.message_id.@g2c_ntf_select_player_turn_order:
                    ProtoWriter.WriteInt32(206, writer);
                    break;
                case global::common.protocol.message_id.@g2c_ntf_select_player_turn_order_result:
                    ProtoWriter.WriteInt32(207, writer);
                    break;
                case global::common.protocol.message_id.@g2c_ntf_start_game:
                    ProtoWriter.WriteInt32(208, writer);
                    break;
                case global::common.protocol.message_id.@g2c_ntf_user_bankruptcy:
                    ProtoWriter.WriteInt32(209, writer);
                    break;
                case global::common.protocol.message_id.@g2c_req_player_action:
                    ProtoWriter.WriteInt32(210, writer);
                    break;
                case global::common.protocol.message_id.@g2c_rep_player_action_result:
                    ProtoWriter.WriteInt32(211, writer);
                    break;
                case global::common.protocol.message_id.@g2c_ntf_player_action:
                    ProtoWriter.WriteInt32(212, writer);
                    break;
                case global::common.protocol.message_id.@g2c_ntf_player_action_result:
                    ProtoWriter.WriteInt32(213, writer);
                    break;
                case global::common.protocol.message_id.@g2c_ntf_auto_play:
                    ProtoWriter.WriteInt32(214, writer);
                    break;
                case global::common.protocol.message_id.@g2c_ntf_emoticon:
                    ProtoWriter.WriteInt32(215, writer);
                    break;
                case global::common.protocol.message_id.@g2c_ntf_exit_game:
                    ProtoWriter.WriteInt32(216, writer);
                    break;
                case global::common.protocol.message_id.@g2c_ntf_game_operation:
                    ProtoWriter.WriteInt32(217, writer);
                    break;
                case global::common.protocol.message_id.@g2c_ntf_game_reward:
                    ProtoWriter.WriteInt32(218, writer);
                    break;
                case global::common.protocol.message_id.@g2c_ntf_verify_gamestatus:
                    ProtoWriter.WriteInt32(219, writer);
                    break;
                case global::common.protocol.message_id.@g2c_ntf_system_message:
                    ProtoWriter.WriteInt32(220, writer);
                    break;
                case global::common.protocol.message_id.@g2c_ntf_system_message_cheat:
                    ProtoWriter.WriteInt32(221, writer);
                    break;
                case global::common.protocol.message_id.@g2c_ntf_system_message_error:
                    ProtoWriter.WriteInt32(222, writer);
                    break;
                // g2c_rep_pong goes out as 260, giving bytes 0x08 0x84 0x02: 260 splits into the
                // low seven bits 4, sent as 0x84 with the continuation flag, and 260 >> 7 = 2,
                // sent as 0x02.
                case global::common.protocol.message_id.@g2c_rep_pong:
                    ProtoWriter.WriteInt32(260, writer);
                    break;
                case global::common.protocol.message_id.@c2m_req_authentication:
                    ProtoWriter.WriteInt32(300, writer);
                    break;
                case global::common.protocol.message_id.@c2m_req_join_match:
                    ProtoWriter.WriteInt32(301, writer);
                    break;
                case global::common.protocol.message_id.@c2m_req_cancel_match:
                    ProtoWriter.WriteInt32(302, writer);
                    break;
                case global::common.protocol.message_id.@m2c_ntf_start_authentication:
                    ProtoWriter.WriteInt32(350, writer);
                    break;
                case global::common.protocol.message_id.@m2c_rep_authentication:
                    ProtoWriter.WriteInt32(351, writer);
                    break;
                case global::common.protocol.message_id.@m2c_rep_join_match:
                    ProtoWriter.WriteInt32(352, writer);
                    break;
                case global::common.protocol.message_id.@m2c_rep_cancel_match:
                    ProtoWriter.WriteInt32(353, writer);
                    break;
                case global::common.protocol.message_id.@m2c_ntf_cancel_match:
                    ProtoWriter.WriteInt32(354, writer);
                    break;
                case global::common.protocol.message_id.@m2c_ntf_succeed_match:
                    ProtoWriter.WriteInt32(355, writer);
                    break;
                // local_internal_connected and local_internal_session_closed are written normally
                // as 1001 and 1002. Only the third local_internal member is treated specially by
                // the check above.
                case global::common.protocol.message_id.@local_internal_connected:
                    ProtoWriter.WriteInt32(1001, writer);
                    break;
                case global::common.protocol.message_id.@local_internal_session_closed:
                    ProtoWriter.WriteInt32(1002, writer);
                    break;
                // This case can never run, because the check above has already kept
                // local_internal_error_occurred out of this switch.
                case global::common.protocol.message_id.@local_internal_error_occurred:
                    ProtoWriter.WriteInt32(1003, writer);
                    break;
                case global::common.protocol.message_id.@client_internal_ntf_connect:
                    ProtoWriter.WriteInt32(10001, writer);
                    break;
                case global::common.protocol.message_id.@client_internal_ntf_connected:
                    ProtoWriter.WriteInt32(10002, writer);
                    break;
                // client_internal_ntf_disconnected goes out as 10003, giving bytes 0x08 0x93 0x4E:
                // the low seven bits are 19, sent as 0x93, and 10003 >> 7 = 78, sent as 0x4E.
                case global::common.protocol.message_id.@client_internal_ntf_disconnected:
                    ProtoWriter.WriteInt32(10003, writer);
                    break;
                case global::common.protocol.message_id.@client_internal_ntf_error:
                    ProtoWriter.WriteInt32(10009, writer);
                    break;
                // Reached for an enum value with no case, such as a number cast into message_id
                // that the table does not list. By this point the field-1 header is already in the
                // writer's output when ThrowEnumException is called.
                default:
                    ProtoWriter.ThrowEnumException(writer, msgId);
                    break;
            }
        }
        // Extension data is appended after field 1. Unknown fields kept by Read are therefore
        // emitted again, following the msg_id field. An object with no stored extension data adds
        // nothing here.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fills an internal_error_occurred from the reader, following the same steps as the
    /// internal_connected reader above: a lazily created object, a field-1 enum table, extension
    /// data for everything else, and a non-null result. The obj argument may be null or an existing
    /// instance to merge into.
    /// </summary>
    private static global::common.protocol.local.internal_error_occurred Read(global::common.protocol.local.internal_error_occurred obj, ProtoReader reader)
    {
        // Overwritten each time field 1 is read. It is only copied to obj right after a switch
        // case has assigned it.
        global::common.protocol.message_id msgId = default(global::common.protocol.message_id);
        int field;
        // Loops until ReadFieldHeader returns 0, which means no fields remain in this message.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // Field 1 is msg_id. Any other number goes to extension data below.
            if(field == 1)
            {
                // The object is created only when a first field arrives. A caller-supplied object
                // is reused, so the fields read here overwrite or extend it.
                if(obj == null)
                {
                    global::common.protocol.local.internal_error_occurred newObj = new global::common.protocol.local.internal_error_occurred();
                    // The new instance is registered with the reader before its members are
                    // filled.
                    ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                // The varint read here must decode through exactly the table used by Write for
                // this type. Write never emits field 1 for local_internal_error_occurred, so reading 1003 here
                // only happens with data from another writer.
                int value = reader.ReadInt32();
                // Uses the same number-to-member table as the Write above, so every value Write
                // emits decodes back to the member it came from. For example, 0x08 0x84 0x02
                // decodes as 260, which is g2c_rep_pong.
                switch (value)
                {
                    // Value 0 decodes to none. Write emits 0x08 0x00 for none, so none survives a
                    // round trip explicitly instead of being inferred from a missing field.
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
                    // Numbers 7 to 19 have no case here either, so they fall to the default
                    // branch.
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
                    // 1001 and 1002 decode to local_internal_connected and
                    // local_internal_session_closed, both of which Write emits normally.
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
                    // A number outside the table, such as 1004 or 10004, is passed with the
                    // message_id type to ThrowEnumException instead of being cast into the enum.
                    default:
                        reader.ThrowEnumException(typeof(global::common.protocol.message_id), value);
                        break;
                }
                // Assigned once per field-1 occurrence. If field 1 appears twice, the later value
                // replaces the earlier one.
                obj.msg_id = msgId;
                // Skips the extension-data step, so field 1 is never stored twice.
                continue;
            }
            // Every field other than 1 lands here. The object must exist before unknown data can
            // be attached to it.
            if(obj == null)
            {
                global::common.protocol.local.internal_error_occurred newObj = new global::common.protocol.local.internal_error_occurred();
                ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
            }
            // Stores the unknown field's data on obj, where the Write above re-emits it through
            // ProtoWriter.AppendExtensionData after field 1. This also moves the reader past the
            // field, so the next header can be read.
            reader.AppendExtensionData(obj);
        }
        // The stream was empty, so a new instance is returned. Its msg_id keeps the constructor's
        // value, which is also how a message written with local_internal_error_occurred arrives here.
        if(obj == null)
        {
            // A created instance is registered with the reader, so the returned object is the one
            // the reader tracks even when no field was read.
            global::common.protocol.local.internal_error_occurred newObj = new global::common.protocol.local.internal_error_occurred();
            ProtoReader.NoteObject(newObj, reader);
            obj = newObj;
        }
        // Returns the caller's updated object or the newly created one. The result is never null.
        return obj;
    }
}
