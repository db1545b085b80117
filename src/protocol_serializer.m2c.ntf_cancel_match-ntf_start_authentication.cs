/*
 * Decodes protobuf wire data into ntf_cancel_match and ntf_start_authentication objects, and
 * encodes ntf_start_authentication back to the wire, inside a partial TypeModel. Both messages
 * have the same two varint fields: field 1 is a message_id enum translated through a fixed table
 * of wire numbers, and field 2 is a raw int32 result. Each Read walks field headers until the
 * reader reports none left. It creates the target object the first time something has to be stored
 * in it, and it keeps any unrecognized field as extension data. The Write leaves field 1 off when
 * it holds m2c_ntf_start_authentication and field 2 off when it is zero, then appends the stored
 * extension data, so unknown fields survive a read followed by a write. The reader and writer
 * tables must list identical pairs for every id to round-trip.
 */
using static common.protocol.m2c;
public sealed partial class protocol_serializer
    : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Merges into value when the caller passes an existing instance, and otherwise builds a new
    /// one; in both cases the returned object is never null. A field present on the wire overwrites
    /// the matching property, and a field that appears more than once is applied each time, so the
    /// last occurrence wins. For example, the bytes 08 E2 02 10 01 give msg_id m2c_ntf_cancel_match
    /// (354, since 354 is 0x62 with a continuation bit and then 0x02) and result 1.
    /// </summary>
    private static global::common.protocol.m2c.ntf_cancel_match Read(global::common.protocol.m2c.ntf_cancel_match value, ProtoBuf.ProtoReader source)
    {
        // This local only carries the decoded enum from the table lookup to the assignment after
        // it. The default branch of the table assigns nothing, so without this initializer that
        // later assignment would fail C# definite-assignment rules and not compile.
        global::common.protocol.message_id msg_id = default(global::common.protocol.message_id);
        int num;
        // ReadFieldHeader yields the field number of the next key, and zero or less ends the loop
        // at the end of this message. An empty payload skips the loop entirely and goes straight
        // to the creation step after it.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int raw;
            switch (num)
            {
                case 1:
                    // The object is created only once something has to be stored, and only when
                    // the caller supplied none. A caller-supplied instance is filled in place
                    // instead of being replaced.
                    if (value == null)
                    {
                        global::common.protocol.m2c.ntf_cancel_match obj = new global::common.protocol.m2c.ntf_cancel_match();
                        // Registers the new instance with the reader as soon as it exists and
                        // before any field is stored in it. Every creation site in this file takes
                        // the same step.
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                        value = obj;
                    }
                    // The message id travels as a plain int32 varint and is mapped back through an
                    // explicit table. A wire value that is not listed throws instead of producing
                    // an undefined enum value. For example, 355 becomes m2c_ntf_succeed_match, and
                    // 356 throws.
                    raw = source.ReadInt32();
                    // The accepted wire numbers form separate runs, not one continuous range: 0 to
                    // 6, 20, 60, 90 to 94, 100 to 106, 200 to 222, 260, 300 to 302, 350 to 355,
                    // 1001 to 1003, and 10001 to 10003 plus 10009. A value that falls in a gap,
                    // such as 7 or 223, reaches the default branch.
                    switch (raw)
                    {
                        // Zero is a listed value, so a field 1 that explicitly carries 0 decodes
                        // to none without error.
                        case 0:
                            msg_id = global::common.protocol.message_id.none;
                            break;
                        case 1:
                            msg_id = global::common.protocol.message_id.c2g_req_authentication;
                            break;
                        case 2:
                            msg_id = global::common.protocol.message_id.c2g_req_join_stage;
                            break;
                        case 3:
                            msg_id = global::common.protocol.message_id.c2g_req_enter_room;
                            break;
                        case 4:
                            msg_id = global::common.protocol.message_id.c2g_rep_player_action;
                            break;
                        case 5:
                            msg_id = global::common.protocol.message_id.c2g_req_auto_play;
                            break;
                        case 6:
                            msg_id = global::common.protocol.message_id.c2g_req_emoticon;
                            break;
                        case 20:
                            msg_id = global::common.protocol.message_id.c2g_req_exit_game;
                            break;
                        case 60:
                            msg_id = global::common.protocol.message_id.c2g_req_ping;
                            break;
                        case 90:
                            msg_id = global::common.protocol.message_id.c2g_req_cheat_open;
                            break;
                        case 91:
                            msg_id = global::common.protocol.message_id.c2g_req_cheat_addcmd;
                            break;
                        case 92:
                            msg_id = global::common.protocol.message_id.c2g_req_cheat_close;
                            break;
                        case 93:
                            msg_id = global::common.protocol.message_id.c2g_req_reenter_stage;
                            break;
                        case 94:
                            msg_id = global::common.protocol.message_id.c2g_req_validate_stage;
                            break;
                        // Numbers up to 127 fit in one varint byte, so this id arrives as the
                        // single byte 0x64 after the key.
                        case 100:
                            msg_id = global::common.protocol.message_id.g2c_ntf_start_authentication;
                            break;
                        case 101:
                            msg_id = global::common.protocol.message_id.g2c_rep_authentication;
                            break;
                        case 102:
                            msg_id = global::common.protocol.message_id.g2c_rep_validate_stage;
                            break;
                        case 103:
                            msg_id = global::common.protocol.message_id.g2c_ntf_join_stage;
                            break;
                        case 104:
                            msg_id = global::common.protocol.message_id.g2c_rep_join_stage;
                            break;
                        case 105:
                            msg_id = global::common.protocol.message_id.g2c_ntf_start_game_reenter;
                            break;
                        case 106:
                            msg_id = global::common.protocol.message_id.g2c_rep_reenter_stage;
                            break;
                        // This is the first listed number that needs two varint bytes. 200 minus
                        // 128 is 72, giving 0xC8 (72 with the continuation bit) followed by 0x01.
                        case 200:
                            msg_id = global::common.protocol.message_id.g2c_rep_enter_room;
                            break;
                        case 201:
                            msg_id = global::common.protocol.message_id.g2c_ntf_enter_room;
                            break;
                        case 202:
                            msg_id = global::common.protocol.message_id.g2c_ntf_cheat_list;
                            break;
                        case 203:
                            msg_id = global::common.protocol.message_id.g2c_ntf_loading_wait;
                            break;
                        case 204:
                            msg_id = global::common.protocol.message_id.g2c_ntf_ready_game;
                            break;
                        case 205:
                            msg_id = global::common.protocol.message_id.g2c_ntf_show_all_player;
                            break;
                        case 206:
                            msg_id = global::common.protocol.message_id.g2c_ntf_select_player_turn_order;
                            break;
                        case 207:
                            msg_id = global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result;
                            break;
                        case 208:
                            msg_id = global::common.protocol.message_id.g2c_ntf_start_game;
                            break;
                        case 209:
                            msg_id = global::common.protocol.message_id.g2c_ntf_user_bankruptcy;
                            break;
                        case 210:
                            msg_id = global::common.protocol.message_id.g2c_req_player_action;
                            break;
                        case 211:
                            msg_id = global::common.protocol.message_id.g2c_rep_player_action_result;
                            break;
                        case 212:
                            msg_id = global::common.protocol.message_id.g2c_ntf_player_action;
                            break;
                        case 213:
                            msg_id = global::common.protocol.message_id.g2c_ntf_player_action_result;
                            break;
                        case 214:
                            msg_id = global::common.protocol.message_id.g2c_ntf_auto_play;
                            break;
                        case 215:
                            msg_id = global::common.protocol.message_id.g2c_ntf_emoticon;
                            break;
                        case 216:
                            msg_id = global::common.protocol.message_id.g2c_ntf_exit_game;
                            break;
                        case 217:
                            msg_id = global::common.protocol.message_id.g2c_ntf_game_operation;
                            break;
                        case 218:
                            msg_id = global::common.protocol.message_id.g2c_ntf_game_reward;
                            break;
                        case 219:
                            msg_id = global::common.protocol.message_id.g2c_ntf_verify_gamestatus;
                            break;
                        case 220:
                            msg_id = global::common.protocol.message_id.g2c_ntf_system_message;
                            break;
                        case 221:
                            msg_id = global::common.protocol.message_id.g2c_ntf_system_message_cheat;
                            break;
                        case 222:
                            msg_id = global::common.protocol.message_id.g2c_ntf_system_message_error;
                            break;
                        case 260:
                            msg_id = global::common.protocol.message_id.g2c_rep_pong;
                            break;
                        case 300:
                            msg_id = global::common.protocol.message_id.c2m_req_authentication;
                            break;
                        case 301:
                            msg_id = global::common.protocol.message_id.c2m_req_join_match;
                            break;
                        case 302:
                            msg_id = global::common.protocol.message_id.c2m_req_cancel_match;
                            break;
                        case 350:
                            msg_id = global::common.protocol.message_id.m2c_ntf_start_authentication;
                            break;
                        case 351:
                            msg_id = global::common.protocol.message_id.m2c_rep_authentication;
                            break;
                        case 352:
                            msg_id = global::common.protocol.message_id.m2c_rep_join_match;
                            break;
                        case 353:
                            msg_id = global::common.protocol.message_id.m2c_rep_cancel_match;
                            break;
                        case 354:
                            msg_id = global::common.protocol.message_id.m2c_ntf_cancel_match;
                            break;
                        case 355:
                            msg_id = global::common.protocol.message_id.m2c_ntf_succeed_match;
                            break;
                        case 1001:
                            msg_id = global::common.protocol.message_id.local_internal_connected;
                            break;
                        case 1002:
                            msg_id = global::common.protocol.message_id.local_internal_session_closed;
                            break;
                        case 1003:
                            msg_id = global::common.protocol.message_id.local_internal_error_occurred;
                            break;
                        // The largest run sits here. 10001 is 78 × 128 + 17, so it arrives as 0x91
                        // 0x4E after the key, and 10009 arrives as 0x99 0x4E.
                        case 10001:
                            msg_id = global::common.protocol.message_id.client_internal_ntf_connect;
                            break;
                        case 10002:
                            msg_id = global::common.protocol.message_id.client_internal_ntf_connected;
                            break;
                        case 10003:
                            msg_id = global::common.protocol.message_id.client_internal_ntf_disconnected;
                            break;
                        case 10009:
                            msg_id = global::common.protocol.message_id.client_internal_ntf_error;
                            break;
                        // Raises the reader's enum error for any number outside the table. The
                        // object may already have been created and noted above, but the exception
                        // leaves this method before that object is returned.
                        default:
                            source.ThrowEnumException(typeof(global::common.protocol.message_id), raw);
                            break;
                    }
                    // This is the only place the property is set from field 1, so a message
                    // without field 1 leaves the existing msg_id untouched.
                    value.msg_id = msg_id;
                    break;
                // Field 2 is stored as the plain integer read from the wire, with no table and no
                // range check, so any int32 is accepted, negative values included.
                case 2:
                    if (value == null)
                    {
                        global::common.protocol.m2c.ntf_cancel_match created = new global::common.protocol.m2c.ntf_cancel_match();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    // The same raw local serves both fields. It holds this field's value only
                    // until the assignment on the next line.
                    raw = source.ReadInt32();
                    value.result = raw;
                    break;
                // Any field number other than 1 and 2, for example 3, lands here. The object is
                // created first so the data has something to attach to.
                default:
                    if (value == null)
                    {
                        global::common.protocol.m2c.ntf_cancel_match created = new global::common.protocol.m2c.ntf_cancel_match();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    // Keeps the field with the object as extension data instead of discarding it,
                    // and this also advances the reader past the field's payload so the loop can
                    // read the next header.
                    source.AppendExtensionData(value);
                    break;
            }
        }
        // Value is still null here only when the caller passed none and the message had no fields
        // at all. Zero bytes therefore decode to a fresh object with constructor defaults, not to
        // null.
        if (value == null)
        {
            global::common.protocol.m2c.ntf_cancel_match created = new global::common.protocol.m2c.ntf_cancel_match();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            value = created;
        }
        // Returns the caller's own instance when one was passed, otherwise the one created during
        // this call.
        return value;
    }

    /// <summary>
    /// Writes an ntf_start_authentication. Field 1 is written only when msg_id differs from
    /// m2c_ntf_start_authentication, and field 2 only when result is nonzero. Unknown fields that
    /// were read earlier are appended at the end.
    /// </summary>
    private static void Write(global::common.protocol.m2c.ntf_start_authentication value, ProtoBuf.ProtoWriter dest)
    {
        // The exact-type comparison rejects derived classes, so only a plain
        // ntf_start_authentication gets past it; a subclass instance takes the call below. Value
        // must be non-null, because GetType is called on it before anything else.
        if (value.GetType() != typeof(global::common.protocol.m2c.ntf_start_authentication))
        {
            // Reports the expected type alongside the actual runtime type, and nothing has been
            // written to dest at this point.
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::common.protocol.m2c.ntf_start_authentication), value.GetType());
        }
        // The property is read once into a local, so the guard and the table lookup below both see
        // the same value.
        global::common.protocol.message_id msg_id = value.msg_id;
        // m2c_ntf_start_authentication is treated as this field's default and left off the wire. On
        // reading, that value comes back only if a newly built object already holds it, because
        // Read assigns msg_id only when field 1 is present.
        if (msg_id != global::common.protocol.message_id.m2c_ntf_start_authentication)
        {
            // For field 1 with the varint wire type, the key byte is (1 << 3) | 0 = 0x08. The
            // field therefore starts with 08, followed by the number chosen from the table below.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            // The wire numbers must match the reader's table exactly, or ids will be silently
            // remapped or rejected on the other side. For example, m2c_ntf_succeed_match is written
            // as 355, which is the varint bytes 0xE3 0x02.
            switch (msg_id)
            {
                // None is not the skipped value, so a msg_id of none is still written, as 08 00,
                // and the reader turns it back into none.
                case global::common.protocol.message_id.none:
                    ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                case global::common.protocol.message_id.c2g_req_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case global::common.protocol.message_id.c2g_req_join_stage:
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case global::common.protocol.message_id.c2g_req_enter_room:
                    ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case global::common.protocol.message_id.c2g_rep_player_action:
                    ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                case global::common.protocol.message_id.c2g_req_auto_play:
                    ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    break;
                case global::common.protocol.message_id.c2g_req_emoticon:
                    ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                    break;
                case global::common.protocol.message_id.c2g_req_exit_game:
                    ProtoBuf.ProtoWriter.WriteInt32(20, dest);
                    break;
                case global::common.protocol.message_id.c2g_req_ping:
                    ProtoBuf.ProtoWriter.WriteInt32(60, dest);
                    break;
                case global::common.protocol.message_id.c2g_req_cheat_open:
                    ProtoBuf.ProtoWriter.WriteInt32(90, dest);
                    break;
                case global::common.protocol.message_id.c2g_req_cheat_addcmd:
                    ProtoBuf.ProtoWriter.WriteInt32(91, dest);
                    break;
                case global::common.protocol.message_id.c2g_req_cheat_close:
                    ProtoBuf.ProtoWriter.WriteInt32(92, dest);
                    break;
                case global::common.protocol.message_id.c2g_req_reenter_stage:
                    ProtoBuf.ProtoWriter.WriteInt32(93, dest);
                    break;
                case global::common.protocol.message_id.c2g_req_validate_stage:
                    ProtoBuf.ProtoWriter.WriteInt32(94, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_start_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(100, dest);
                    break;
                case global::common.protocol.message_id.g2c_rep_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(101, dest);
                    break;
                case global::common.protocol.message_id.g2c_rep_validate_stage:
                    ProtoBuf.ProtoWriter.WriteInt32(102, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_join_stage:
                    ProtoBuf.ProtoWriter.WriteInt32(103, dest);
                    break;
                case global::common.protocol.message_id.g2c_rep_join_stage:
                    ProtoBuf.ProtoWriter.WriteInt32(104, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_start_game_reenter:
                    ProtoBuf.ProtoWriter.WriteInt32(105, dest);
                    break;
                case global::common.protocol.message_id.g2c_rep_reenter_stage:
                    ProtoBuf.ProtoWriter.WriteInt32(106, dest);
                    break;
                case global::common.protocol.message_id.g2c_rep_enter_room:
                    ProtoBuf.ProtoWriter.WriteInt32(200, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_enter_room:
                    ProtoBuf.ProtoWriter.WriteInt32(201, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_cheat_list:
                    ProtoBuf.ProtoWriter.WriteInt32(202, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_loading_wait:
                    ProtoBuf.ProtoWriter.WriteInt32(203, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_ready_game:
                    ProtoBuf.ProtoWriter.WriteInt32(204, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_show_all_player:
                    ProtoBuf.ProtoWriter.WriteInt32(205, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_select_player_turn_order:
                    ProtoBuf.ProtoWriter.WriteInt32(206, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result:
                    ProtoBuf.ProtoWriter.WriteInt32(207, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_start_game:
                    ProtoBuf.ProtoWriter.WriteInt32(208, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_user_bankruptcy:
                    ProtoBuf.ProtoWriter.WriteInt32(209, dest);
                    break;
                case global::common.protocol.message_id.g2c_req_player_action:
                    ProtoBuf.ProtoWriter.WriteInt32(210, dest);
                    break;
                case global::common.protocol.message_id.g2c_rep_player_action_result:
                    ProtoBuf.ProtoWriter.WriteInt32(211, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_player_action:
                    ProtoBuf.ProtoWriter.WriteInt32(212, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_player_action_result:
                    ProtoBuf.ProtoWriter.WriteInt32(213, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_auto_play:
                    ProtoBuf.ProtoWriter.WriteInt32(214, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_emoticon:
                    ProtoBuf.ProtoWriter.WriteInt32(215, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_exit_game:
                    ProtoBuf.ProtoWriter.WriteInt32(216, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_game_operation:
                    ProtoBuf.ProtoWriter.WriteInt32(217, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_game_reward:
                    ProtoBuf.ProtoWriter.WriteInt32(218, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_verify_gamestatus:
                    ProtoBuf.ProtoWriter.WriteInt32(219, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_system_message:
                    ProtoBuf.ProtoWriter.WriteInt32(220, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_system_message_cheat:
                    ProtoBuf.ProtoWriter.WriteInt32(221, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_system_message_error:
                    ProtoBuf.ProtoWriter.WriteInt32(222, dest);
                    break;
                case global::common.protocol.message_id.g2c_rep_pong:
                    ProtoBuf.ProtoWriter.WriteInt32(260, dest);
                    break;
                case global::common.protocol.message_id.c2m_req_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(300, dest);
                    break;
                case global::common.protocol.message_id.c2m_req_join_match:
                    ProtoBuf.ProtoWriter.WriteInt32(301, dest);
                    break;
                case global::common.protocol.message_id.c2m_req_cancel_match:
                    ProtoBuf.ProtoWriter.WriteInt32(302, dest);
                    break;
                // Within this method the guard above has already excluded this value, so 350 is
                // never emitted from here.
                case global::common.protocol.message_id.m2c_ntf_start_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(350, dest);
                    break;
                case global::common.protocol.message_id.m2c_rep_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(351, dest);
                    break;
                case global::common.protocol.message_id.m2c_rep_join_match:
                    ProtoBuf.ProtoWriter.WriteInt32(352, dest);
                    break;
                case global::common.protocol.message_id.m2c_rep_cancel_match:
                    ProtoBuf.ProtoWriter.WriteInt32(353, dest);
                    break;
                case global::common.protocol.message_id.m2c_ntf_cancel_match:
                    ProtoBuf.ProtoWriter.WriteInt32(354, dest);
                    break;
                case global::common.protocol.message_id.m2c_ntf_succeed_match:
                    ProtoBuf.ProtoWriter.WriteInt32(355, dest);
                    break;
                case global::common.protocol.message_id.local_internal_connected:
                    ProtoBuf.ProtoWriter.WriteInt32(1001, dest);
                    break;
                case global::common.protocol.message_id.local_internal_session_closed:
                    ProtoBuf.ProtoWriter.WriteInt32(1002, dest);
                    break;
                case global::common.protocol.message_id.local_internal_error_occurred:
                    ProtoBuf.ProtoWriter.WriteInt32(1003, dest);
                    break;
                case global::common.protocol.message_id.client_internal_ntf_connect:
                    ProtoBuf.ProtoWriter.WriteInt32(10001, dest);
                    break;
                case global::common.protocol.message_id.client_internal_ntf_connected:
                    ProtoBuf.ProtoWriter.WriteInt32(10002, dest);
                    break;
                case global::common.protocol.message_id.client_internal_ntf_disconnected:
                    ProtoBuf.ProtoWriter.WriteInt32(10003, dest);
                    break;
                case global::common.protocol.message_id.client_internal_ntf_error:
                    // The largest wire number in the table, written as the two varint bytes 0x99
                    // 0x4E after the key byte 0x08.
                    ProtoBuf.ProtoWriter.WriteInt32(10009, dest);
                    break;
                // Any msg_id outside the listed members, such as an integer cast to the enum with
                // no case here, goes to the writer's enum error instead of being written as a
                // number.
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, msg_id);
                    break;
            }
        }
        // Result has no translation table; its raw int32 value is what goes on the wire.
        int result = value.result;
        // Zero counts as absent and is left off. When reading, an absent field 2 leaves result at
        // whatever the target object already holds, which for a new object is its constructor
        // default.
        if (result != 0)
        {
            // The key for field 2 as a varint is (2 << 3) | 0 = 0x10. A result of 5 adds 10 05, so
            // with msg_id m2c_ntf_succeed_match the whole message is 08 E3 02 10 05.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            // Under protobuf's int32 varint rule, a negative result is sign-extended to 64 bits,
            // so -1 takes ten bytes after the key while small positive values take one.
            ProtoBuf.ProtoWriter.WriteInt32(result, dest);
        }
        // Runs after both known fields, so any preserved unknown fields come after them on the
        // wire. This is the counterpart of the AppendExtensionData call in the reader below.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Follows the same steps as the ntf_cancel_match reader, with the same table and the same
    /// merge rules; only the type it builds differs. For example, the bytes 10 07 carry no field 1,
    /// so the result is 7 and msg_id stays at whatever the target object already held.
    /// </summary>
    private static global::common.protocol.m2c.ntf_start_authentication Read(global::common.protocol.m2c.ntf_start_authentication value, ProtoBuf.ProtoReader source)
    {
        // The initializer is needed because the table's default branch assigns nothing; it is
        // never copied to the object unless field 1 was read.
        global::common.protocol.message_id msg_id = default(global::common.protocol.message_id);
        int num;
        // A non-positive field number ends the loop. Keys the loop does not recognize do not stop
        // it but are sent to the default branch.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int raw;
            switch (num)
            {
                case 1:
                    // A caller-supplied instance is merged into, so fields absent from this
                    // message keep their prior values on that instance.
                    if (value == null)
                    {
                        global::common.protocol.m2c.ntf_start_authentication obj = new global::common.protocol.m2c.ntf_start_authentication();
                        // The new instance is registered with the reader before any field is
                        // stored in it, matching the other creation sites.
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                        value = obj;
                    }
                    raw = source.ReadInt32();
                    // This table must accept exactly the numbers Write emits. A number added to
                    // one table but not the other breaks only that id: it is either rejected here
                    // or written with a number that decodes differently.
                    switch (raw)
                    {
                        // Zero is accepted and maps to none, which is exactly what Write sends for
                        // none (08 00).
                        case 0:
                            msg_id = global::common.protocol.message_id.none;
                            break;
                        case 1:
                            msg_id = global::common.protocol.message_id.c2g_req_authentication;
                            break;
                        case 2:
                            msg_id = global::common.protocol.message_id.c2g_req_join_stage;
                            break;
                        case 3:
                            msg_id = global::common.protocol.message_id.c2g_req_enter_room;
                            break;
                        case 4:
                            msg_id = global::common.protocol.message_id.c2g_rep_player_action;
                            break;
                        case 5:
                            msg_id = global::common.protocol.message_id.c2g_req_auto_play;
                            break;
                        case 6:
                            msg_id = global::common.protocol.message_id.c2g_req_emoticon;
                            break;
                        case 20:
                            msg_id = global::common.protocol.message_id.c2g_req_exit_game;
                            break;
                        case 60:
                            msg_id = global::common.protocol.message_id.c2g_req_ping;
                            break;
                        case 90:
                            msg_id = global::common.protocol.message_id.c2g_req_cheat_open;
                            break;
                        case 91:
                            msg_id = global::common.protocol.message_id.c2g_req_cheat_addcmd;
                            break;
                        case 92:
                            msg_id = global::common.protocol.message_id.c2g_req_cheat_close;
                            break;
                        case 93:
                            msg_id = global::common.protocol.message_id.c2g_req_reenter_stage;
                            break;
                        case 94:
                            msg_id = global::common.protocol.message_id.c2g_req_validate_stage;
                            break;
                        case 100:
                            msg_id = global::common.protocol.message_id.g2c_ntf_start_authentication;
                            break;
                        case 101:
                            msg_id = global::common.protocol.message_id.g2c_rep_authentication;
                            break;
                        case 102:
                            msg_id = global::common.protocol.message_id.g2c_rep_validate_stage;
                            break;
                        case 103:
                            msg_id = global::common.protocol.message_id.g2c_ntf_join_stage;
                            break;
                        case 104:
                            msg_id = global::common.protocol.message_id.g2c_rep_join_stage;
                            break;
                        case 105:
                            msg_id = global::common.protocol.message_id.g2c_ntf_start_game_reenter;
                            break;
                        case 106:
                            msg_id = global::common.protocol.message_id.g2c_rep_reenter_stage;
                            break;
                        // This is the first two-byte varint in this table: 200 arrives as 0xC8
                        // 0x01 after the key.
                        case 200:
                            msg_id = global::common.protocol.message_id.g2c_rep_enter_room;
                            break;
                        case 201:
                            msg_id = global::common.protocol.message_id.g2c_ntf_enter_room;
                            break;
                        case 202:
                            msg_id = global::common.protocol.message_id.g2c_ntf_cheat_list;
                            break;
                        case 203:
                            msg_id = global::common.protocol.message_id.g2c_ntf_loading_wait;
                            break;
                        case 204:
                            msg_id = global::common.protocol.message_id.g2c_ntf_ready_game;
                            break;
                        case 205:
                            msg_id = global::common.protocol.message_id.g2c_ntf_show_all_player;
                            break;
                        case 206:
                            msg_id = global::common.protocol.message_id.g2c_ntf_select_player_turn_order;
                            break;
                        case 207:
                            msg_id = global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result;
                            break;
                        case 208:
                            msg_id = global::common.protocol.message_id.g2c_ntf_start_game;
                            break;
                        case 209:
                            msg_id = global::common.protocol.message_id.g2c_ntf_user_bankruptcy;
                            break;
                        case 210:
                            msg_id = global::common.protocol.message_id.g2c_req_player_action;
                            break;
                        case 211:
                            msg_id = global::common.protocol.message_id.g2c_rep_player_action_result;
                            break;
                        case 212:
                            msg_id = global::common.protocol.message_id.g2c_ntf_player_action;
                            break;
                        case 213:
                            msg_id = global::common.protocol.message_id.g2c_ntf_player_action_result;
                            break;
                        case 214:
                            msg_id = global::common.protocol.message_id.g2c_ntf_auto_play;
                            break;
                        case 215:
                            msg_id = global::common.protocol.message_id.g2c_ntf_emoticon;
                            break;
                        case 216:
                            msg_id = global::common.protocol.message_id.g2c_ntf_exit_game;
                            break;
                        case 217:
                            msg_id = global::common.protocol.message_id.g2c_ntf_game_operation;
                            break;
                        case 218:
                            msg_id = global::common.protocol.message_id.g2c_ntf_game_reward;
                            break;
                        case 219:
                            msg_id = global::common.protocol.message_id.g2c_ntf_verify_gamestatus;
                            break;
                        case 220:
                            msg_id = global::common.protocol.message_id.g2c_ntf_system_message;
                            break;
                        case 221:
                            msg_id = global::common.protocol.message_id.g2c_ntf_system_message_cheat;
                            break;
                        case 222:
                            msg_id = global::common.protocol.message_id.g2c_ntf_system_message_error;
                            break;
                        case 260:
                            msg_id = global::common.protocol.message_id.g2c_rep_pong;
                            break;
                        case 300:
                            msg_id = global::common.protocol.message_id.c2m_req_authentication;
                            break;
                        case 301:
                            msg_id = global::common.protocol.message_id.c2m_req_join_match;
                            break;
                        case 302:
                            msg_id = global::common.protocol.message_id.c2m_req_cancel_match;
                            break;
                        case 350:
                            msg_id = global::common.protocol.message_id.m2c_ntf_start_authentication;
                            break;
                        case 351:
                            msg_id = global::common.protocol.message_id.m2c_rep_authentication;
                            break;
                        case 352:
                            msg_id = global::common.protocol.message_id.m2c_rep_join_match;
                            break;
                        case 353:
                            msg_id = global::common.protocol.message_id.m2c_rep_cancel_match;
                            break;
                        case 354:
                            msg_id = global::common.protocol.message_id.m2c_ntf_cancel_match;
                            break;
                        case 355:
                            msg_id = global::common.protocol.message_id.m2c_ntf_succeed_match;
                            break;
                        case 1001:
                            msg_id = global::common.protocol.message_id.local_internal_connected;
                            break;
                        case 1002:
                            msg_id = global::common.protocol.message_id.local_internal_session_closed;
                            break;
                        case 1003:
                            msg_id = global::common.protocol.message_id.local_internal_error_occurred;
                            break;
                        case 10001:
                            msg_id = global::common.protocol.message_id.client_internal_ntf_connect;
                            break;
                        case 10002:
                            msg_id = global::common.protocol.message_id.client_internal_ntf_connected;
                            break;
                        case 10003:
                            msg_id = global::common.protocol.message_id.client_internal_ntf_disconnected;
                            break;
                        case 10009:
                            msg_id = global::common.protocol.message_id.client_internal_ntf_error;
                            break;
                        // A number in one of the table's gaps, such as 107 or 356, ends decoding
                        // here. The object created above is not returned.
                        default:
                            source.ThrowEnumException(typeof(global::common.protocol.message_id), raw);
                            break;
                    }
                    // Field 1 is assigned only when present. When it is absent, whatever the
                    // object already holds stays in place, and the writer depends on this for
                    // m2c_ntf_start_authentication.
                    value.msg_id = msg_id;
                    break;
                // Result is taken as the raw int32 with no range check. If field 2 is absent,
                // result keeps whatever the object held.
                case 2:
                    if (value == null)
                    {
                        global::common.protocol.m2c.ntf_start_authentication created = new global::common.protocol.m2c.ntf_start_authentication();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    // A ten-byte varint written for a negative result reads back to that same
                    // negative int32 here.
                    raw = source.ReadInt32();
                    value.result = raw;
                    break;
                // Unknown fields go here and are kept, so the writer above can append them again
                // after fields 1 and 2.
                default:
                    if (value == null)
                    {
                        global::common.protocol.m2c.ntf_start_authentication created = new global::common.protocol.m2c.ntf_start_authentication();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    // Stores the field as extension data on the object and consumes its payload,
                    // which keeps the loop aligned on the next key.
                    source.AppendExtensionData(value);
                    break;
            }
        }
        // Reached with null only when no object was passed and no field was read, so an empty
        // payload still yields a default ntf_start_authentication.
        if (value == null)
        {
            global::common.protocol.m2c.ntf_start_authentication created = new global::common.protocol.m2c.ntf_start_authentication();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            value = created;
        }
        // The caller's instance when one was supplied, otherwise the one created during this call;
        // never null.
        return value;
    }
}
