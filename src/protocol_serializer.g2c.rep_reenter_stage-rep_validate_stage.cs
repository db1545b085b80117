/*
 * Converts two reply messages, rep_reenter_stage and rep_validate_stage, between their object form
 * and the protobuf wire format using protobuf-net's ProtoReader and ProtoWriter. Each Read walks
 * the field headers of one message in wire order. It creates the target instance on demand and
 * registers it with the reader, decodes each known field number into a property, and hands unknown
 * field numbers to the instance's extension data. The message_id enum travels as a varint and is
 * translated through an explicit number table, which the Read and Write switches must keep
 * identical entry for entry. rep_reenter_stage also nests sub-messages: each game_operation list
 * element and the game_status object are read by other Read overloads of this class, bracketed by
 * StartSubItem and EndSubItem. The Write for rep_validate_stage omits fields that hold their
 * default value, and the matching Read relies on this by leaving absent fields untouched.
 */
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class protocol_serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills instance from the reader's current message and returns it. When instance is null on
    /// entry, the first field read creates a new rep_reenter_stage, or the end of the message does
    /// if no field was read, so a normal return is never null. Scalar fields present on the wire
    /// overwrite their properties. The operation list is appended to, and game_status is passed to
    /// its own Read together with its current value. A non-null instance passed in therefore keeps
    /// its values for every field the message does not contain.
    /// </summary>
    private static global::common.protocol.g2c.rep_reenter_stage Read(
        global::common.protocol.g2c.rep_reenter_stage instance,
        ProtoReader source
    )
    {
        // Scratch holder for the decoded enum. Every branch of the inner switch assigns it before
        // it is copied to the instance, and the default branch raises instead, so this initial
        // default never reaches instance.msg_id.
        global::common.protocol.message_id msg_id = default(global::common.protocol.message_id);
        int num;
        // ReadFieldHeader returns the next field number, or 0 at the end of the message or of the
        // enclosing sub-item, and 0 ends the loop. Fields are handled in the order they arrive, so
        // a message carrying field 2 before field 1 decodes the same as one in numeric order.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Field 1 carries msg_id as a varint. If the number appears more than once in a
                // message, each occurrence is assigned to the instance, so the last one wins.
                case 1:
                    // The instance is created lazily in this and every other case, so an instance
                    // supplied by the caller is reused rather than replaced. NoteObject registers
                    // a freshly created object with the reader before any of its fields are set.
                    if (instance == null)
                        ProtoReader.NoteObject(
                            (instance = new global::common.protocol.g2c.rep_reenter_stage()),
                            source
                        );
                    // ReadInt32 accepts any 32-bit number, including negative ones. Whether the
                    // number is a known member is decided only by the switch that follows.
                    int enumValue = source.ReadInt32();
                    // Maps wire numbers to enum members one by one instead of casting. For
                    // example, 102 becomes g2c_rep_validate_stage and 10009 becomes
                    // client_internal_ntf_error. A negative number matches no case.
                    switch (enumValue)
                    {
                        // 0 maps to none, which is the same member the Write side emits as 0.
                        case 0:
                            msg_id = global::common.protocol.message_id.none;
                            break;
                        case 1:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .c2g_req_authentication;
                            break;
                        case 2:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .c2g_req_join_stage;
                            break;
                        case 3:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .c2g_req_enter_room;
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
                        // The numbering is sparse: after 6 comes 20. An input such as 7 or 19
                        // matches no case and reaches the default branch, which rejects it.
                        case 20:
                            msg_id = global::common.protocol.message_id.c2g_req_exit_game;
                            break;
                        case 60:
                            msg_id = global::common.protocol.message_id.c2g_req_ping;
                            break;
                        case 90:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .c2g_req_cheat_open;
                            break;
                        case 91:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .c2g_req_cheat_addcmd;
                            break;
                        case 92:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .c2g_req_cheat_close;
                            break;
                        case 93:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .c2g_req_reenter_stage;
                            break;
                        // 93 and 94 are followed directly by 100, so 95 through 99 are rejected as
                        // well.
                        case 94:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .c2g_req_validate_stage;
                            break;
                        case 100:
                            msg_id = global::common.protocol.message_id.g2c_ntf_start_authentication;
                            break;
                        case 101:
                            msg_id = global::common.protocol.message_id.g2c_rep_authentication;
                            break;
                        case 102:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_rep_validate_stage;
                            break;
                        case 103:
                            msg_id = global::common.protocol.message_id.g2c_ntf_join_stage;
                            break;
                        case 104:
                            msg_id = global::common.protocol.message_id.g2c_rep_join_stage;
                            break;
                        case 105:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_ntf_start_game_reenter;
                            break;
                        case 106:
                            msg_id = global::common.protocol.message_id.g2c_rep_reenter_stage;
                            break;
                        // The jump from 106 to 200 is another gap, so 107 through 199 fall to the
                        // default branch.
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
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_ntf_select_player_turn_order;
                            break;
                        case 207:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_ntf_select_player_turn_order_result;
                            break;
                        case 208:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_ntf_start_game;
                            break;
                        case 209:
                            msg_id = global::common.protocol.message_id.g2c_ntf_user_bankruptcy;
                            break;
                        case 210:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_req_player_action;
                            break;
                        case 211:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_rep_player_action_result;
                            break;
                        case 212:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_ntf_player_action;
                            break;
                        case 213:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_ntf_player_action_result;
                            break;
                        case 214:
                            msg_id = global::common.protocol.message_id.g2c_ntf_auto_play;
                            break;
                        case 215:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_ntf_emoticon;
                            break;
                        case 216:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_ntf_exit_game;
                            break;
                        case 217:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_ntf_game_operation;
                            break;
                        case 218:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_ntf_game_reward;
                            break;
                        case 219:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_ntf_verify_gamestatus;
                            break;
                        case 220:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_ntf_system_message;
                            break;
                        case 221:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_ntf_system_message_cheat;
                            break;
                        case 222:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_ntf_system_message_error;
                            break;
                        // 260 stands alone after 222, so any value from 223 through 259 is
                        // rejected.
                        case 260:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_rep_pong;
                            break;
                        case 300:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .c2m_req_authentication;
                            break;
                        case 301:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .c2m_req_join_match;
                            break;
                        case 302:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .c2m_req_cancel_match;
                            break;
                        case 350:
                            msg_id = global::common.protocol.message_id.m2c_ntf_start_authentication;
                            break;
                        case 351:
                            msg_id = global::common.protocol.message_id.m2c_rep_authentication;
                            break;
                        case 352:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .m2c_rep_join_match;
                            break;
                        case 353:
                            msg_id = global::common.protocol.message_id.m2c_rep_cancel_match;
                            break;
                        case 354:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .m2c_ntf_cancel_match;
                            break;
                        case 355:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .m2c_ntf_succeed_match;
                            break;
                        // Members at 1001 and above are accepted here like any other. Nothing in
                        // this switch restricts which msg_id a rep_reenter_stage may carry, as
                        // long as the number is in the table.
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
                        // ThrowEnumException raises for the unmapped number. An unknown value
                        // therefore aborts the whole Read instead of being stored or kept as
                        // extension data.
                        default:
                            source.ThrowEnumException(
                                typeof(global::common.protocol.message_id),
                                enumValue
                            );
                            break;
                    }
                    // The copy happens only after a successful mapping, so a rejected number
                    // leaves instance.msg_id exactly as it was before this field.
                    instance.msg_id = msg_id;
                    // continue returns to the header loop and skips the extension-data step below,
                    // which is meant only for field numbers that have no case.
                    continue;
                // Field 2, result, is a plain varint int32. No range check is applied, so negative
                // values are stored as read.
                case 2:
                    if (instance == null)
                        ProtoReader.NoteObject(
                            (instance = new global::common.protocol.g2c.rep_reenter_stage()),
                            source
                        );
                    instance.result = source.ReadInt32();
                    continue;
                // Field 3 is read as a 64-bit varint and stored unchanged. No unit conversion or
                // validation happens here.
                case 3:
                    if (instance == null)
                        ProtoReader.NoteObject(
                            (instance = new global::common.protocol.g2c.rep_reenter_stage()),
                            source
                        );
                    instance.game_start_time_utc = source.ReadInt64();
                    continue;
                // Field 4 is decoded the same way as field 3, with no check that it relates in any
                // way to game_start_time_utc.
                case 4:
                    if (instance == null)
                        ProtoReader.NoteObject(
                            (instance = new global::common.protocol.g2c.rep_reenter_stage()),
                            source
                        );
                    instance.game_current_time_utc = source.ReadInt64();
                    continue;
                // Field 5 is the repeated game_operation list. Each element arrives as its own
                // length-delimited sub-message with header number 5.
                case 5:
                    if (instance == null)
                        ProtoReader.NoteObject(
                            (instance = new global::common.protocol.g2c.rep_reenter_stage()),
                            source
                        );
                    // The existing list is reused when it is non-null. Elements are then appended
                    // to whatever the instance already holds, so reading into a populated instance
                    // extends the list rather than replacing it.
                    global::System.Collections.Generic.List<
                        global::common.dto.game_operation
                    > currentOperations = instance.recent_gameoperations;
                    global::System.Collections.Generic.List<
                        global::common.dto.game_operation
                    > operations =
                        currentOperations ?? new global::System.Collections.Generic.List<common.dto.game_operation>();
                    // The current field number is saved so that TryReadFieldHeader below consumes
                    // further elements only while the next header carries this same number.
                    int fieldNumber = source.FieldNumber;
                    // StartSubItem restricts the reader to this element's bytes and returns a
                    // token. That token must go to the matching EndSubItem, and the two calls must
                    // stay paired around the element Read. Otherwise the reader's position is
                    // wrong for every field that follows.
                    global::ProtoBuf.SubItemToken value = ProtoReader.StartSubItem(source);
                    // Passing default(game_operation) supplies no existing object, so the element
                    // Read is not given a previous element to fill in.
                    global::common.dto.game_operation item = global::protocol_serializer.Read(
                        default(global::common.dto.game_operation),
                        source
                    );
                    // EndSubItem closes the element's scope using the token from StartSubItem and
                    // restores the outer message as the reader's current scope.
                    ProtoReader.EndSubItem(value, source);
                    // Elements are appended in wire order, so the list order matches the order in
                    // which the elements were sent.
                    operations.Add(item);
                    // Consumes consecutive repeats of field 5 in a single pass. For example,
                    // headers 5, 5, 5, 6 append three elements. TryReadFieldHeader then returns
                    // false at the 6 without consuming it, and the outer loop reads it as field 6.
                    // A later, non-adjacent field 5 re-enters this case and appends to the same
                    // list again.
                    while (source.TryReadFieldHeader(fieldNumber))
                    {
                        // Each repeated element gets its own StartSubItem and EndSubItem pair,
                        // exactly like the first one.
                        global::ProtoBuf.SubItemToken nextToken = ProtoReader.StartSubItem(source);
                        global::common.dto.game_operation nextOperation = global::protocol_serializer.Read(
                            default(global::common.dto.game_operation),
                            source
                        );
                        ProtoReader.EndSubItem(nextToken, source);
                        operations.Add(nextOperation);
                    }
                    continue;
                // Field 6 is a single nested game_status sub-message, read within its own
                // StartSubItem and EndSubItem scope.
                case 6:
                    if (instance == null)
                        ProtoReader.NoteObject(
                            (instance = new global::common.protocol.g2c.rep_reenter_stage()),
                            source
                        );
                    // The current game_status, which may be null, is passed to the nested Read so
                    // that it operates on the existing object instead of always starting from
                    // nothing.
                    global::common.dto.game_status game_status = instance.game_status;
                    // The token returned here must be handed to the EndSubItem call below. Both
                    // calls surround the nested Read so it sees only the game_status bytes.
                    global::ProtoBuf.SubItemToken statusToken = ProtoReader.StartSubItem(source);
                    global::common.dto.game_status readStatus = global::protocol_serializer.Read(
                        game_status,
                        source
                    );
                    ProtoReader.EndSubItem(statusToken, source);
                    // The returned object replaces the property only when it is non-null. A null
                    // result leaves the existing game_status in place.
                    if (readStatus != null)
                        instance.game_status = readStatus;
                    continue;
            }
            // Reached only for field numbers without a case, such as 7 or 12. The instance is
            // ensured first because the extension data needs an object to be attached to.
            if (instance == null)
                ProtoReader.NoteObject(
                    (instance = new global::common.protocol.g2c.rep_reenter_stage()),
                    source
                );
            // AppendExtensionData keeps the unrecognised field's data with the instance instead of
            // discarding it.
            source.AppendExtensionData(instance);
        }
        // An empty message with no fields at all still produces a new instance here, so a caller
        // that passed null gets an object with default values rather than null.
        if (instance == null)
            ProtoReader.NoteObject(
                (instance = new global::common.protocol.g2c.rep_reenter_stage()),
                source
            );
        return instance;
    }

    /// <summary>
    /// Emits a rep_validate_stage as field 1, then field 2, then any stored extension data. The
    /// caller must pass a non-null instance, because the GetType call below dereferences it.
    /// </summary>
    private static void Write(global::common.protocol.g2c.rep_validate_stage instance, ProtoWriter dest)
    {
        // Only the exact type is accepted. An instance of a derived class throws through
        // ThrowUnexpectedSubtype, so this method never writes only the base part of a subclass.
        if (instance.GetType() != typeof(common.protocol.g2c.rep_validate_stage))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
                typeof(global::common.protocol.g2c.rep_validate_stage),
                instance.GetType()
            );
        }
        global::common.protocol.message_id msg_id = instance.msg_id;
        // msg_id is written only when it differs from g2c_rep_validate_stage. A round trip
        // keeps that value only if a new rep_validate_stage starts with msg_id set to it, because
        // the Read side never assigns msg_id when field 1 is absent.
        if (msg_id != global::common.protocol.message_id.g2c_rep_validate_stage)
        {
            // Writes the header for field 1 with wire type Variant. The switch below must then
            // write exactly one varint value, which it does in every case except the throwing
            // default.
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // Enum-to-wire mapping. Each number must match the corresponding case in the Read
            // switches, for example local_internal_connected is 1001 on both sides.
            switch (msg_id)
            {
                // none is written explicitly as 0. The guard above skips only
                // g2c_rep_validate_stage, so a message whose msg_id is none still carries field 1
                // with the value 0.
                case global::common.protocol.message_id.none:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                case global::common.protocol.message_id.c2g_req_authentication:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case global::common.protocol.message_id.c2g_req_join_stage:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case global::common.protocol.message_id.c2g_req_enter_room:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case global::common.protocol.message_id.c2g_rep_player_action:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                case global::common.protocol.message_id.c2g_req_auto_play:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    break;
                case global::common.protocol.message_id.c2g_req_emoticon:
                    global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                    break;
                case global::common.protocol.message_id.c2g_req_exit_game:
                    global::ProtoBuf.ProtoWriter.WriteInt32(20, dest);
                    break;
                case global::common.protocol.message_id.c2g_req_ping:
                    global::ProtoBuf.ProtoWriter.WriteInt32(60, dest);
                    break;
                case global::common.protocol.message_id.c2g_req_cheat_open:
                    global::ProtoBuf.ProtoWriter.WriteInt32(90, dest);
                    break;
                case global::common.protocol.message_id.c2g_req_cheat_addcmd:
                    global::ProtoBuf.ProtoWriter.WriteInt32(91, dest);
                    break;
                case global::common.protocol.message_id.c2g_req_cheat_close:
                    global::ProtoBuf.ProtoWriter.WriteInt32(92, dest);
                    break;
                case global::common.protocol.message_id.c2g_req_reenter_stage:
                    global::ProtoBuf.ProtoWriter.WriteInt32(93, dest);
                    break;
                case global::common.protocol.message_id.c2g_req_validate_stage:
                    global::ProtoBuf.ProtoWriter.WriteInt32(94, dest);
                    break;
                // The values written from here down must stay in step with the Read tables. For
                // example, g2c_ntf_start_authentication is 100 here and 100 is read back as the
                // same member.
                case global::common.protocol.message_id.g2c_ntf_start_authentication:
                    global::ProtoBuf.ProtoWriter.WriteInt32(100, dest);
                    break;
                case global::common.protocol.message_id.g2c_rep_authentication:
                    global::ProtoBuf.ProtoWriter.WriteInt32(101, dest);
                    break;
                case global::common.protocol.message_id.g2c_rep_validate_stage:
                    global::ProtoBuf.ProtoWriter.WriteInt32(102, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_join_stage:
                    global::ProtoBuf.ProtoWriter.WriteInt32(103, dest);
                    break;
                case global::common.protocol.message_id.g2c_rep_join_stage:
                    global::ProtoBuf.ProtoWriter.WriteInt32(104, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_start_game_reenter:
                    global::ProtoBuf.ProtoWriter.WriteInt32(105, dest);
                    break;
                // g2c_rep_reenter_stage is written as 106, the same number both Read methods map
                // back to that member.
                case global::common.protocol.message_id.g2c_rep_reenter_stage:
                    global::ProtoBuf.ProtoWriter.WriteInt32(106, dest);
                    break;
                case global::common.protocol.message_id.g2c_rep_enter_room:
                    global::ProtoBuf.ProtoWriter.WriteInt32(200, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_enter_room:
                    global::ProtoBuf.ProtoWriter.WriteInt32(201, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_cheat_list:
                    global::ProtoBuf.ProtoWriter.WriteInt32(202, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_loading_wait:
                    global::ProtoBuf.ProtoWriter.WriteInt32(203, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_ready_game:
                    global::ProtoBuf.ProtoWriter.WriteInt32(204, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_show_all_player:
                    global::ProtoBuf.ProtoWriter.WriteInt32(205, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_select_player_turn_order:
                    global::ProtoBuf.ProtoWriter.WriteInt32(206, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result:
                    global::ProtoBuf.ProtoWriter.WriteInt32(207, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_start_game:
                    global::ProtoBuf.ProtoWriter.WriteInt32(208, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_user_bankruptcy:
                    global::ProtoBuf.ProtoWriter.WriteInt32(209, dest);
                    break;
                case global::common.protocol.message_id.g2c_req_player_action:
                    global::ProtoBuf.ProtoWriter.WriteInt32(210, dest);
                    break;
                case global::common.protocol.message_id.g2c_rep_player_action_result:
                    global::ProtoBuf.ProtoWriter.WriteInt32(211, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_player_action:
                    global::ProtoBuf.ProtoWriter.WriteInt32(212, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_player_action_result:
                    global::ProtoBuf.ProtoWriter.WriteInt32(213, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_auto_play:
                    global::ProtoBuf.ProtoWriter.WriteInt32(214, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_emoticon:
                    global::ProtoBuf.ProtoWriter.WriteInt32(215, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_exit_game:
                    global::ProtoBuf.ProtoWriter.WriteInt32(216, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_game_operation:
                    global::ProtoBuf.ProtoWriter.WriteInt32(217, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_game_reward:
                    global::ProtoBuf.ProtoWriter.WriteInt32(218, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_verify_gamestatus:
                    global::ProtoBuf.ProtoWriter.WriteInt32(219, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_system_message:
                    global::ProtoBuf.ProtoWriter.WriteInt32(220, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_system_message_cheat:
                    global::ProtoBuf.ProtoWriter.WriteInt32(221, dest);
                    break;
                case global::common.protocol.message_id.g2c_ntf_system_message_error:
                    global::ProtoBuf.ProtoWriter.WriteInt32(222, dest);
                    break;
                case global::common.protocol.message_id.g2c_rep_pong:
                    global::ProtoBuf.ProtoWriter.WriteInt32(260, dest);
                    break;
                // The c2m members are written as 300 through 302 and the m2c members as 350
                // through 355, matching the Read tables exactly.
                case global::common.protocol.message_id.c2m_req_authentication:
                    global::ProtoBuf.ProtoWriter.WriteInt32(300, dest);
                    break;
                case global::common.protocol.message_id.c2m_req_join_match:
                    global::ProtoBuf.ProtoWriter.WriteInt32(301, dest);
                    break;
                case global::common.protocol.message_id.c2m_req_cancel_match:
                    global::ProtoBuf.ProtoWriter.WriteInt32(302, dest);
                    break;
                case global::common.protocol.message_id.m2c_ntf_start_authentication:
                    global::ProtoBuf.ProtoWriter.WriteInt32(350, dest);
                    break;
                case global::common.protocol.message_id.m2c_rep_authentication:
                    global::ProtoBuf.ProtoWriter.WriteInt32(351, dest);
                    break;
                case global::common.protocol.message_id.m2c_rep_join_match:
                    global::ProtoBuf.ProtoWriter.WriteInt32(352, dest);
                    break;
                case global::common.protocol.message_id.m2c_rep_cancel_match:
                    global::ProtoBuf.ProtoWriter.WriteInt32(353, dest);
                    break;
                case global::common.protocol.message_id.m2c_ntf_cancel_match:
                    global::ProtoBuf.ProtoWriter.WriteInt32(354, dest);
                    break;
                case global::common.protocol.message_id.m2c_ntf_succeed_match:
                    global::ProtoBuf.ProtoWriter.WriteInt32(355, dest);
                    break;
                // Members at 1001 and above are written like any other. A rep_validate_stage with
                // such a msg_id round-trips through the Read below.
                case global::common.protocol.message_id.local_internal_connected:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1001, dest);
                    break;
                case global::common.protocol.message_id.local_internal_session_closed:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1002, dest);
                    break;
                case global::common.protocol.message_id.local_internal_error_occurred:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1003, dest);
                    break;
                case global::common.protocol.message_id.client_internal_ntf_connect:
                    global::ProtoBuf.ProtoWriter.WriteInt32(10001, dest);
                    break;
                case global::common.protocol.message_id.client_internal_ntf_connected:
                    global::ProtoBuf.ProtoWriter.WriteInt32(10002, dest);
                    break;
                case global::common.protocol.message_id.client_internal_ntf_disconnected:
                    global::ProtoBuf.ProtoWriter.WriteInt32(10003, dest);
                    break;
                case global::common.protocol.message_id.client_internal_ntf_error:
                    global::ProtoBuf.ProtoWriter.WriteInt32(10009, dest);
                    break;
                // A value outside the listed members, for example an arbitrary integer cast to
                // message_id, throws through ThrowEnumException. This happens after the field 1
                // header has already been written to dest.
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, msg_id);
                    break;
            }
        }
        // result is omitted when it is 0. For example, result 3 writes header (2, Variant)
        // followed by 3, while result 0 writes nothing. On reading, result then keeps whatever
        // value the target instance already holds.
        int result = instance.result;
        if (result != 0)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(result, dest);
        }
        // Writes any unknown fields that Read kept through AppendExtensionData after the known
        // fields, so they carry over to the output when the same instance is written again.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Uses the same loop as the rep_reenter_stage Read but knows only fields 1 and 2. Every other
    /// field number goes to extension data. Absent fields leave the instance unchanged, which pairs
    /// with the Write above omitting default values. When instance is null on entry, the result is
    /// still a new object, never null.
    /// </summary>
    private static global::common.protocol.g2c.rep_validate_stage Read(
        global::common.protocol.g2c.rep_validate_stage instance,
        ProtoReader source
    )
    {
        // Scratch holder for the decoded enum. Each non-throwing branch of the switch below
        // assigns it, so its initial default is never copied to the instance.
        global::common.protocol.message_id msg_id = default(global::common.protocol.message_id);
        int num;
        // Reads headers until ReadFieldHeader returns 0 at the end of the message or of the
        // enclosing sub-item.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Field 1 is msg_id. Each occurrence is assigned, so the last one in a message
                // wins.
                case 1:
                    // Lazy creation keeps an instance passed in by the caller. A fresh object is
                    // registered with the reader through NoteObject before its first field is set.
                    if (instance == null)
                        ProtoReader.NoteObject(
                            (instance = new global::common.protocol.g2c.rep_validate_stage()),
                            source
                        );
                    // Any 32-bit value is accepted here. Whether it names a known member is
                    // decided only by the switch below.
                    int enumValue = source.ReadInt32();
                    // This table is an exact copy of the one in the rep_reenter_stage Read. Adding
                    // a member means adding it to both Read switches and to the Write switch with
                    // the same number.
                    switch (enumValue)
                    {
                        case 0:
                            msg_id = global::common.protocol.message_id.none;
                            break;
                        case 1:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .c2g_req_authentication;
                            break;
                        case 2:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .c2g_req_join_stage;
                            break;
                        case 3:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .c2g_req_enter_room;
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
                        // As in the other Read, 7 through 19 are gaps that reach the default
                        // branch.
                        case 20:
                            msg_id = global::common.protocol.message_id.c2g_req_exit_game;
                            break;
                        case 60:
                            msg_id = global::common.protocol.message_id.c2g_req_ping;
                            break;
                        case 90:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .c2g_req_cheat_open;
                            break;
                        case 91:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .c2g_req_cheat_addcmd;
                            break;
                        case 92:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .c2g_req_cheat_close;
                            break;
                        case 93:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .c2g_req_reenter_stage;
                            break;
                        case 94:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .c2g_req_validate_stage;
                            break;
                        case 100:
                            msg_id = global::common.protocol.message_id.g2c_ntf_start_authentication;
                            break;
                        case 101:
                            msg_id = global::common.protocol.message_id.g2c_rep_authentication;
                            break;
                        // 102 is the value Write skips for this type. It appears on the wire only
                        // from an encoder that does not omit it, and it is still accepted here.
                        case 102:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_rep_validate_stage;
                            break;
                        case 103:
                            msg_id = global::common.protocol.message_id.g2c_ntf_join_stage;
                            break;
                        case 104:
                            msg_id = global::common.protocol.message_id.g2c_rep_join_stage;
                            break;
                        case 105:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_ntf_start_game_reenter;
                            break;
                        case 106:
                            msg_id = global::common.protocol.message_id.g2c_rep_reenter_stage;
                            break;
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
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_ntf_select_player_turn_order;
                            break;
                        case 207:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_ntf_select_player_turn_order_result;
                            break;
                        case 208:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_ntf_start_game;
                            break;
                        case 209:
                            msg_id = global::common.protocol.message_id.g2c_ntf_user_bankruptcy;
                            break;
                        case 210:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_req_player_action;
                            break;
                        case 211:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_rep_player_action_result;
                            break;
                        case 212:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_ntf_player_action;
                            break;
                        case 213:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_ntf_player_action_result;
                            break;
                        case 214:
                            msg_id = global::common.protocol.message_id.g2c_ntf_auto_play;
                            break;
                        case 215:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_ntf_emoticon;
                            break;
                        case 216:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_ntf_exit_game;
                            break;
                        case 217:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_ntf_game_operation;
                            break;
                        case 218:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_ntf_game_reward;
                            break;
                        case 219:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_ntf_verify_gamestatus;
                            break;
                        case 220:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_ntf_system_message;
                            break;
                        case 221:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_ntf_system_message_cheat;
                            break;
                        case 222:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_ntf_system_message_error;
                            break;
                        // 260 is isolated, so 223 through 259 and 261 through 299 are rejected.
                        case 260:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .g2c_rep_pong;
                            break;
                        case 300:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .c2m_req_authentication;
                            break;
                        case 301:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .c2m_req_join_match;
                            break;
                        case 302:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .c2m_req_cancel_match;
                            break;
                        case 350:
                            msg_id = global::common.protocol.message_id.m2c_ntf_start_authentication;
                            break;
                        case 351:
                            msg_id = global::common.protocol.message_id.m2c_rep_authentication;
                            break;
                        case 352:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .m2c_rep_join_match;
                            break;
                        case 353:
                            msg_id = global::common.protocol.message_id.m2c_rep_cancel_match;
                            break;
                        case 354:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .m2c_ntf_cancel_match;
                            break;
                        case 355:
                            msg_id = global::common
                                .protocol
                                .message_id
                                .m2c_ntf_succeed_match;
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
                        // ThrowEnumException raises for an unmapped number, aborting the Read
                        // before instance.msg_id is touched.
                        default:
                            source.ThrowEnumException(
                                typeof(global::common.protocol.message_id),
                                enumValue
                            );
                            break;
                    }
                    // Assigned only after a successful lookup. When field 1 is absent from the
                    // message, msg_id keeps whatever value the instance already had.
                    instance.msg_id = msg_id;
                    continue;
                // Field 2, result, is a plain varint int32 stored without a range check.
                case 2:
                    if (instance == null)
                        ProtoReader.NoteObject(
                            (instance = new global::common.protocol.g2c.rep_validate_stage()),
                            source
                        );
                    instance.result = source.ReadInt32();
                    continue;
            }
            // Any field number other than 1 or 2, for example 3, lands here. The instance is
            // created first if needed so the extension data has somewhere to go.
            if (instance == null)
                ProtoReader.NoteObject(
                    (instance = new global::common.protocol.g2c.rep_validate_stage()),
                    source
                );
            // The unknown field is kept with the instance, and the Write above emits it again
            // through its own AppendExtensionData call.
            source.AppendExtensionData(instance);
        }
        // Covers a message with no fields at all, so a caller that passed null still receives a
        // new rep_validate_stage.
        if (instance == null)
            ProtoReader.NoteObject(
                (instance = new global::common.protocol.g2c.rep_validate_stage()),
                source
            );
        return instance;
    }
}
