/*
 * Converts the c2g req_acthentication and req_auto_play messages between objects and the
 * protocol-buffer wire format through protobuf-net's ProtoReader and ProtoWriter, as static
 * members of the protocol_serializer type model. Each Read pulls field headers until the reader
 * reports none left, creates its target object the first time it needs one, registers that object
 * with the reader, then fills members by field number and keeps unknown fields as extension data.
 * Field 1 in both messages carries a message_id enum through an explicit table of integer codes,
 * and the read and write tables must agree code for code. The req_auto_play Write skips fields
 * that hold their omitted values but always emits the boolean, so what it produces is read back by
 * the matching Read below.
 */
using ProtoBuf.Meta;
using ProtoBuf;

public sealed partial class protocol_serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills a req_acthentication from the reader and returns it, or builds a new one when instance
    /// is null. Fields missing from the stream leave the matching members untouched, so an instance
    /// passed in is merged into rather than reset. A field that appears twice in the stream ends
    /// with its last value, because each occurrence simply overwrites the member again.
    /// </summary>
    private static common.protocol.c2g.req_acthentication Read(common.protocol.c2g.req_acthentication instance, ProtoBuf.ProtoReader reader)
    {
        // Holds the decoded enum for the moment. It starts at none, but it reaches the instance
        // only after a field 1 code has been read and matched.
        common.protocol.message_id __pbn__msg_id = default;
        int num;
        // ReadFieldHeader returns the next field number, and zero or less once the message ends,
        // which stops the loop. Fields may arrive in any order, and the switch handles each one
        // independently.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            int raw;
            switch (num)
            {
                // Field 1 is the message_id, sent on the wire as a varint integer code rather than
                // by name.
                case 1:
                    // Every branch repeats this lazy creation so that an object exists before any
                    // member is set. NoteObject records the new object with the reader before it
                    // is filled, which lets protobuf-net keep track of it while reading.
                    if (instance == null)
                    {
                        common.protocol.c2g.req_acthentication _;
                        ProtoBuf.ProtoReader.NoteObject(_ = new common.protocol.c2g.req_acthentication(), reader);
                        instance = _;
                    }
                    // ReadInt32 decodes the varint into a signed int, and the switch below then
                    // looks that int up.
                    raw = reader.ReadInt32();
                    // Maps the integer code to the enum through explicit cases rather than a cast,
                    // so only the listed codes are accepted. For example, a raw 5 becomes
                    // c2g_req_auto_play, a raw 94 becomes c2g_req_validate_stage and a raw 214
                    // becomes g2c_ntf_auto_play. The codes are not contiguous, with gaps such as 7
                    // to 19, so every valid value needs its own case.
                    switch (raw)
                    {
                        case 0: __pbn__msg_id = common.protocol.message_id.none; break;
                        case 1: __pbn__msg_id = common.protocol.message_id.c2g_req_authentication; break;
                        case 2: __pbn__msg_id = common.protocol.message_id.c2g_req_join_stage; break;
                        case 3: __pbn__msg_id = common.protocol.message_id.c2g_req_enter_room; break;
                        case 4: __pbn__msg_id = common.protocol.message_id.c2g_rep_player_action; break;
                        case 5: __pbn__msg_id = common.protocol.message_id.c2g_req_auto_play; break;
                        case 6: __pbn__msg_id = common.protocol.message_id.c2g_req_emoticon; break;
                        case 20: __pbn__msg_id = common.protocol.message_id.c2g_req_exit_game; break;
                        case 60: __pbn__msg_id = common.protocol.message_id.c2g_req_ping; break;
                        case 90: __pbn__msg_id = common.protocol.message_id.c2g_req_cheat_open; break;
                        case 91: __pbn__msg_id = common.protocol.message_id.c2g_req_cheat_addcmd; break;
                        case 92: __pbn__msg_id = common.protocol.message_id.c2g_req_cheat_close; break;
                        case 93: __pbn__msg_id = common.protocol.message_id.c2g_req_reenter_stage; break;
                        case 94: __pbn__msg_id = common.protocol.message_id.c2g_req_validate_stage; break;
                        case 100: __pbn__msg_id = common.protocol.message_id.g2c_ntf_start_authentication; break;
                        case 101: __pbn__msg_id = common.protocol.message_id.g2c_rep_authentication; break;
                        case 102: __pbn__msg_id = common.protocol.message_id.g2c_rep_validate_stage; break;
                        case 103: __pbn__msg_id = common.protocol.message_id.g2c_ntf_join_stage; break;
                        case 104: __pbn__msg_id = common.protocol.message_id.g2c_rep_join_stage; break;
                        case 105: __pbn__msg_id = common.protocol.message_id.g2c_ntf_start_game_reenter; break;
                        case 106: __pbn__msg_id = common.protocol.message_id.g2c_rep_reenter_stage; break;
                        case 200: __pbn__msg_id = common.protocol.message_id.g2c_rep_enter_room; break;
                        case 201: __pbn__msg_id = common.protocol.message_id.g2c_ntf_enter_room; break;
                        case 202: __pbn__msg_id = common.protocol.message_id.g2c_ntf_cheat_list; break;
                        case 203: __pbn__msg_id = common.protocol.message_id.g2c_ntf_loading_wait; break;
                        case 204: __pbn__msg_id = common.protocol.message_id.g2c_ntf_ready_game; break;
                        case 205: __pbn__msg_id = common.protocol.message_id.g2c_ntf_show_all_player; break;
                        case 206: __pbn__msg_id = common.protocol.message_id.g2c_ntf_select_player_turn_order; break;
                        case 207: __pbn__msg_id = common.protocol.message_id.g2c_ntf_select_player_turn_order_result; break;
                        case 208: __pbn__msg_id = common.protocol.message_id.g2c_ntf_start_game; break;
                        case 209: __pbn__msg_id = common.protocol.message_id.g2c_ntf_user_bankruptcy; break;
                        case 210: __pbn__msg_id = common.protocol.message_id.g2c_req_player_action; break;
                        case 211: __pbn__msg_id = common.protocol.message_id.g2c_rep_player_action_result; break;
                        case 212: __pbn__msg_id = common.protocol.message_id.g2c_ntf_player_action; break;
                        case 213: __pbn__msg_id = common.protocol.message_id.g2c_ntf_player_action_result; break;
                        case 214: __pbn__msg_id = common.protocol.message_id.g2c_ntf_auto_play; break;
                        case 215: __pbn__msg_id = common.protocol.message_id.g2c_ntf_emoticon; break;
                        case 216: __pbn__msg_id = common.protocol.message_id.g2c_ntf_exit_game; break;
                        case 217: __pbn__msg_id = common.protocol.message_id.g2c_ntf_game_operation; break;
                        case 218: __pbn__msg_id = common.protocol.message_id.g2c_ntf_game_reward; break;
                        case 219: __pbn__msg_id = common.protocol.message_id.g2c_ntf_verify_gamestatus; break;
                        case 220: __pbn__msg_id = common.protocol.message_id.g2c_ntf_system_message; break;
                        case 221: __pbn__msg_id = common.protocol.message_id.g2c_ntf_system_message_cheat; break;
                        case 222: __pbn__msg_id = common.protocol.message_id.g2c_ntf_system_message_error; break;
                        case 260: __pbn__msg_id = common.protocol.message_id.g2c_rep_pong; break;
                        case 300: __pbn__msg_id = common.protocol.message_id.c2m_req_authentication; break;
                        case 301: __pbn__msg_id = common.protocol.message_id.c2m_req_join_match; break;
                        case 302: __pbn__msg_id = common.protocol.message_id.c2m_req_cancel_match; break;
                        case 350: __pbn__msg_id = common.protocol.message_id.m2c_ntf_start_authentication; break;
                        case 351: __pbn__msg_id = common.protocol.message_id.m2c_rep_authentication; break;
                        case 352: __pbn__msg_id = common.protocol.message_id.m2c_rep_join_match; break;
                        case 353: __pbn__msg_id = common.protocol.message_id.m2c_rep_cancel_match; break;
                        case 354: __pbn__msg_id = common.protocol.message_id.m2c_ntf_cancel_match; break;
                        case 355: __pbn__msg_id = common.protocol.message_id.m2c_ntf_succeed_match; break;
                        case 1001: __pbn__msg_id = common.protocol.message_id.local_internal_connected; break;
                        case 1002: __pbn__msg_id = common.protocol.message_id.local_internal_session_closed; break;
                        case 1003: __pbn__msg_id = common.protocol.message_id.local_internal_error_occurred; break;
                        case 10001: __pbn__msg_id = common.protocol.message_id.client_internal_ntf_connect; break;
                        case 10002: __pbn__msg_id = common.protocol.message_id.client_internal_ntf_connected; break;
                        case 10003: __pbn__msg_id = common.protocol.message_id.client_internal_ntf_disconnected; break;
                        case 10009: __pbn__msg_id = common.protocol.message_id.client_internal_ntf_error; break;
                        // A code with no case, say 7 or 999, goes to ThrowEnumException, which
                        // throws. The assignment to msg_id below is therefore never reached for
                        // that code, and the whole read fails instead of storing a guessed value.
                        default: reader.ThrowEnumException(typeof(common.protocol.message_id), raw); break;
                    }
                    // Assigned after the switch so that the member changes only once a listed code
                    // has been matched.
                    instance.msg_id = __pbn__msg_id;
                    break;
                // Field 2 is result, a plain int32 copied as read with no range check.
                case 2:
                    if (instance == null)
                    {
                        common.protocol.c2g.req_acthentication _;
                        ProtoBuf.ProtoReader.NoteObject(_ = new common.protocol.c2g.req_acthentication(), reader);
                        instance = _;
                    }
                    // The same raw variable is reused for each integer field. It carries nothing
                    // from one case to the next, because it is assigned before each use.
                    raw = reader.ReadInt32();
                    instance.result = raw;
                    break;
                case 3:
                    if (instance == null)
                    {
                        common.protocol.c2g.req_acthentication _;
                        ProtoBuf.ProtoReader.NoteObject(_ = new common.protocol.c2g.req_acthentication(), reader);
                        instance = _;
                    }
                    // Fields 3, 4 and 5 are length-delimited strings, holding device_id,
                    // web_session_id and auth_token in that order.
                    string deviceId = reader.ReadString();
                    // The null check keeps the member's earlier value if the reader yields null.
                    // Any non-null string replaces that value.
                    if (deviceId != null) instance.device_id = deviceId;
                    break;
                case 4:
                    if (instance == null)
                    {
                        common.protocol.c2g.req_acthentication _;
                        ProtoBuf.ProtoReader.NoteObject(_ = new common.protocol.c2g.req_acthentication(), reader);
                        instance = _;
                    }
                    // Same pattern as field 3: read the string, then assign it only when it is not
                    // null.
                    string webSessionId = reader.ReadString();
                    if (webSessionId != null) instance.web_session_id = webSessionId;
                    break;
                case 5:
                    if (instance == null)
                    {
                        common.protocol.c2g.req_acthentication _;
                        ProtoBuf.ProtoReader.NoteObject(_ = new common.protocol.c2g.req_acthentication(), reader);
                        instance = _;
                    }
                    // Same pattern again for field 5. Because of the null guard, a merged instance
                    // keeps its previous auth_token unless the stream supplies a value.
                    string authToken = reader.ReadString();
                    if (authToken != null) instance.auth_token = authToken;
                    break;
                case 6:
                    if (instance == null)
                    {
                        common.protocol.c2g.req_acthentication _;
                        ProtoBuf.ProtoReader.NoteObject(_ = new common.protocol.c2g.req_acthentication(), reader);
                        instance = _;
                    }
                    // Field 6, gameinfo_id, is an int32 stored as read. Like result, it is not
                    // checked against any range.
                    raw = reader.ReadInt32();
                    instance.gameinfo_id = raw;
                    break;
                // Any field number other than 1 to 6 lands here, so newer senders that add fields
                // do not break this reader.
                default:
                    if (instance == null)
                    {
                        common.protocol.c2g.req_acthentication _;
                        ProtoBuf.ProtoReader.NoteObject(_ = new common.protocol.c2g.req_acthentication(), reader);
                        instance = _;
                    }
                    // AppendExtensionData stores the unrecognized field on the instance instead of
                    // skipping it, so its bytes can be written back out later.
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        // An empty message never enters the loop body, so this final check is what guarantees a
        // non-null result. A null instance combined with zero bytes of input yields a fresh,
        // unfilled object.
        if (instance == null)
        {
            common.protocol.c2g.req_acthentication _;
            ProtoBuf.ProtoReader.NoteObject(_ = new common.protocol.c2g.req_acthentication(), reader);
            instance = _;
        }
        // Returns either the caller's instance, now updated, or the object created during the
        // read.
        return instance;
    }
    /// <summary>
    /// Serializes a req_auto_play into the writer as up to three known fields, followed by any
    /// stored extension data. The caller must pass a non-null instance, since GetType is called on
    /// it first.
    /// </summary>
    private static void Write(common.protocol.c2g.req_auto_play instance, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted. A subclass instance is rejected through
        // ThrowUnexpectedSubtype rather than written as if it were the base type, because this
        // method knows only these three fields.
        if (instance.GetType() != typeof(common.protocol.c2g.req_auto_play))
        { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.protocol.c2g.req_auto_play), instance.GetType()); }
        // The value is copied to a local once, so the comparison and the switch below both see the
        // same msg_id.
        common.protocol.message_id __pbn__msg_id = instance.msg_id;
        // A msg_id equal to c2g_req_auto_play is left out of the output entirely. The Read below
        // does not touch msg_id when field 1 is absent, so after a round trip that member holds
        // whatever a freshly built req_auto_play holds. Any other value is written, none included,
        // which goes out as code 0.
        if (__pbn__msg_id != common.protocol.message_id.c2g_req_auto_play)
        {
            // The header announces field 1 with the varint wire type, and the matching code is
            // written right after it.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            common.protocol.message_id __loc__pbn__value = __pbn__msg_id;
            // This is the read-side table in reverse. For example, g2c_rep_pong is written as 260,
            // m2c_ntf_succeed_match as 355 and client_internal_ntf_error as 10009. Adding an enum
            // member needs a case here and in both Read switches, or that member is rejected on
            // one side.
            switch (__loc__pbn__value)
            {
                // The explicit int cast writes the same varint as the plain literals in the cases
                // below.
                case common.protocol.message_id.none: ProtoBuf.ProtoWriter.WriteInt32((int)(0), writer); break;
                case common.protocol.message_id.c2g_req_authentication: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                case common.protocol.message_id.c2g_req_join_stage: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                case common.protocol.message_id.c2g_req_enter_room: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                case common.protocol.message_id.c2g_rep_player_action: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                // This case cannot be reached through the guard above, because c2g_req_auto_play
                // is filtered out before the switch, but the table stays complete.
                case common.protocol.message_id.c2g_req_auto_play: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                case common.protocol.message_id.c2g_req_emoticon: ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
                case common.protocol.message_id.c2g_req_exit_game: ProtoBuf.ProtoWriter.WriteInt32(20, writer); break;
                case common.protocol.message_id.c2g_req_ping: ProtoBuf.ProtoWriter.WriteInt32(60, writer); break;
                case common.protocol.message_id.c2g_req_cheat_open: ProtoBuf.ProtoWriter.WriteInt32(90, writer); break;
                case common.protocol.message_id.c2g_req_cheat_addcmd: ProtoBuf.ProtoWriter.WriteInt32(91, writer); break;
                case common.protocol.message_id.c2g_req_cheat_close: ProtoBuf.ProtoWriter.WriteInt32(92, writer); break;
                case common.protocol.message_id.c2g_req_reenter_stage: ProtoBuf.ProtoWriter.WriteInt32(93, writer); break;
                case common.protocol.message_id.c2g_req_validate_stage: ProtoBuf.ProtoWriter.WriteInt32(94, writer); break;
                case common.protocol.message_id.g2c_ntf_start_authentication: ProtoBuf.ProtoWriter.WriteInt32(100, writer); break;
                case common.protocol.message_id.g2c_rep_authentication: ProtoBuf.ProtoWriter.WriteInt32(101, writer); break;
                case common.protocol.message_id.g2c_rep_validate_stage: ProtoBuf.ProtoWriter.WriteInt32(102, writer); break;
                case common.protocol.message_id.g2c_ntf_join_stage: ProtoBuf.ProtoWriter.WriteInt32(103, writer); break;
                case common.protocol.message_id.g2c_rep_join_stage: ProtoBuf.ProtoWriter.WriteInt32(104, writer); break;
                case common.protocol.message_id.g2c_ntf_start_game_reenter: ProtoBuf.ProtoWriter.WriteInt32(105, writer); break;
                case common.protocol.message_id.g2c_rep_reenter_stage: ProtoBuf.ProtoWriter.WriteInt32(106, writer); break;
                case common.protocol.message_id.g2c_rep_enter_room: ProtoBuf.ProtoWriter.WriteInt32(200, writer); break;
                case common.protocol.message_id.g2c_ntf_enter_room: ProtoBuf.ProtoWriter.WriteInt32(201, writer); break;
                case common.protocol.message_id.g2c_ntf_cheat_list: ProtoBuf.ProtoWriter.WriteInt32(202, writer); break;
                case common.protocol.message_id.g2c_ntf_loading_wait: ProtoBuf.ProtoWriter.WriteInt32(203, writer); break;
                case common.protocol.message_id.g2c_ntf_ready_game: ProtoBuf.ProtoWriter.WriteInt32(204, writer); break;
                case common.protocol.message_id.g2c_ntf_show_all_player: ProtoBuf.ProtoWriter.WriteInt32(205, writer); break;
                case common.protocol.message_id.g2c_ntf_select_player_turn_order: ProtoBuf.ProtoWriter.WriteInt32(206, writer); break;
                case common.protocol.message_id.g2c_ntf_select_player_turn_order_result: ProtoBuf.ProtoWriter.WriteInt32(207, writer); break;
                case common.protocol.message_id.g2c_ntf_start_game: ProtoBuf.ProtoWriter.WriteInt32(208, writer); break;
                case common.protocol.message_id.g2c_ntf_user_bankruptcy: ProtoBuf.ProtoWriter.WriteInt32(209, writer); break;
                case common.protocol.message_id.g2c_req_player_action: ProtoBuf.ProtoWriter.WriteInt32(210, writer); break;
                case common.protocol.message_id.g2c_rep_player_action_result: ProtoBuf.ProtoWriter.WriteInt32(211, writer); break;
                case common.protocol.message_id.g2c_ntf_player_action: ProtoBuf.ProtoWriter.WriteInt32(212, writer); break;
                case common.protocol.message_id.g2c_ntf_player_action_result: ProtoBuf.ProtoWriter.WriteInt32(213, writer); break;
                case common.protocol.message_id.g2c_ntf_auto_play: ProtoBuf.ProtoWriter.WriteInt32(214, writer); break;
                case common.protocol.message_id.g2c_ntf_emoticon: ProtoBuf.ProtoWriter.WriteInt32(215, writer); break;
                case common.protocol.message_id.g2c_ntf_exit_game: ProtoBuf.ProtoWriter.WriteInt32(216, writer); break;
                case common.protocol.message_id.g2c_ntf_game_operation: ProtoBuf.ProtoWriter.WriteInt32(217, writer); break;
                case common.protocol.message_id.g2c_ntf_game_reward: ProtoBuf.ProtoWriter.WriteInt32(218, writer); break;
                case common.protocol.message_id.g2c_ntf_verify_gamestatus: ProtoBuf.ProtoWriter.WriteInt32(219, writer); break;
                case common.protocol.message_id.g2c_ntf_system_message: ProtoBuf.ProtoWriter.WriteInt32(220, writer); break;
                case common.protocol.message_id.g2c_ntf_system_message_cheat: ProtoBuf.ProtoWriter.WriteInt32(221, writer); break;
                case common.protocol.message_id.g2c_ntf_system_message_error: ProtoBuf.ProtoWriter.WriteInt32(222, writer); break;
                case common.protocol.message_id.g2c_rep_pong: ProtoBuf.ProtoWriter.WriteInt32(260, writer); break;
                case common.protocol.message_id.c2m_req_authentication: ProtoBuf.ProtoWriter.WriteInt32(300, writer); break;
                case common.protocol.message_id.c2m_req_join_match: ProtoBuf.ProtoWriter.WriteInt32(301, writer); break;
                case common.protocol.message_id.c2m_req_cancel_match: ProtoBuf.ProtoWriter.WriteInt32(302, writer); break;
                case common.protocol.message_id.m2c_ntf_start_authentication: ProtoBuf.ProtoWriter.WriteInt32(350, writer); break;
                case common.protocol.message_id.m2c_rep_authentication: ProtoBuf.ProtoWriter.WriteInt32(351, writer); break;
                case common.protocol.message_id.m2c_rep_join_match: ProtoBuf.ProtoWriter.WriteInt32(352, writer); break;
                case common.protocol.message_id.m2c_rep_cancel_match: ProtoBuf.ProtoWriter.WriteInt32(353, writer); break;
                case common.protocol.message_id.m2c_ntf_cancel_match: ProtoBuf.ProtoWriter.WriteInt32(354, writer); break;
                case common.protocol.message_id.m2c_ntf_succeed_match: ProtoBuf.ProtoWriter.WriteInt32(355, writer); break;
                case common.protocol.message_id.local_internal_connected: ProtoBuf.ProtoWriter.WriteInt32(1001, writer); break;
                case common.protocol.message_id.local_internal_session_closed: ProtoBuf.ProtoWriter.WriteInt32(1002, writer); break;
                case common.protocol.message_id.local_internal_error_occurred: ProtoBuf.ProtoWriter.WriteInt32(1003, writer); break;
                case common.protocol.message_id.client_internal_ntf_connect: ProtoBuf.ProtoWriter.WriteInt32(10001, writer); break;
                case common.protocol.message_id.client_internal_ntf_connected: ProtoBuf.ProtoWriter.WriteInt32(10002, writer); break;
                case common.protocol.message_id.client_internal_ntf_disconnected: ProtoBuf.ProtoWriter.WriteInt32(10003, writer); break;
                case common.protocol.message_id.client_internal_ntf_error: ProtoBuf.ProtoWriter.WriteInt32(10009, writer); break;
                // An enum value that is not in the table, such as one produced by casting an
                // arbitrary integer, goes to ThrowEnumException instead of being written as a raw
                // number.
                default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, __loc__pbn__value); break;
            }
        }
        // The local copy keeps the read of the member separate from the zero check.
        int __pbn__result = instance.result;
        // result is omitted when it is zero, so a reader sees no field 2 and keeps its own value
        // for result. For result 3, the writer emits header 2 and then the varint 3. For result 0,
        // it emits nothing for this field.
        if (__pbn__result != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(__pbn__result, writer);
        }
        // bAuto has no default check, so field 3 is written on every call, false as well as true.
        bool __pbn__bAuto = instance.bAuto;
        // The boolean goes out as a varint under field 3, which is the field number the Read below
        // expects for bAuto.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(__pbn__bAuto, writer);
        // Re-emits, after the known fields, any fields that an earlier Read stored through
        // AppendExtensionData. Unknown data therefore survives a read followed by a write.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Does for req_auto_play what the req_acthentication reader above does: the same loop, lazy
    /// creation and field 1 table, with field 2 as result and field 3 as the bAuto flag. The
    /// returned instance is the caller's object when one was given, otherwise a new one.
    /// </summary>
    private static common.protocol.c2g.req_auto_play Read(common.protocol.c2g.req_auto_play instance, ProtoBuf.ProtoReader reader)
    {
        // Starts at none, and is copied into the instance only when a field 1 code matches a
        // listed case.
        common.protocol.message_id __pbn__msg_id = default;
        int num;
        // The loop ends when ReadFieldHeader returns zero or less, which marks the end of this
        // message.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            int raw;
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        common.protocol.c2g.req_auto_play _;
                        ProtoBuf.ProtoReader.NoteObject(_ = new common.protocol.c2g.req_auto_play(), reader);
                        instance = _;
                    }
                    // Reads field 1 with the same code list the writer above uses, so a 5 maps
                    // back to c2g_req_auto_play and a 260 back to g2c_rep_pong.
                    raw = reader.ReadInt32();
                    switch (raw)
                    {
                        case 0: __pbn__msg_id = common.protocol.message_id.none; break;
                        case 1: __pbn__msg_id = common.protocol.message_id.c2g_req_authentication; break;
                        case 2: __pbn__msg_id = common.protocol.message_id.c2g_req_join_stage; break;
                        case 3: __pbn__msg_id = common.protocol.message_id.c2g_req_enter_room; break;
                        case 4: __pbn__msg_id = common.protocol.message_id.c2g_rep_player_action; break;
                        case 5: __pbn__msg_id = common.protocol.message_id.c2g_req_auto_play; break;
                        case 6: __pbn__msg_id = common.protocol.message_id.c2g_req_emoticon; break;
                        case 20: __pbn__msg_id = common.protocol.message_id.c2g_req_exit_game; break;
                        case 60: __pbn__msg_id = common.protocol.message_id.c2g_req_ping; break;
                        case 90: __pbn__msg_id = common.protocol.message_id.c2g_req_cheat_open; break;
                        case 91: __pbn__msg_id = common.protocol.message_id.c2g_req_cheat_addcmd; break;
                        case 92: __pbn__msg_id = common.protocol.message_id.c2g_req_cheat_close; break;
                        case 93: __pbn__msg_id = common.protocol.message_id.c2g_req_reenter_stage; break;
                        case 94: __pbn__msg_id = common.protocol.message_id.c2g_req_validate_stage; break;
                        case 100: __pbn__msg_id = common.protocol.message_id.g2c_ntf_start_authentication; break;
                        case 101: __pbn__msg_id = common.protocol.message_id.g2c_rep_authentication; break;
                        case 102: __pbn__msg_id = common.protocol.message_id.g2c_rep_validate_stage; break;
                        case 103: __pbn__msg_id = common.protocol.message_id.g2c_ntf_join_stage; break;
                        case 104: __pbn__msg_id = common.protocol.message_id.g2c_rep_join_stage; break;
                        case 105: __pbn__msg_id = common.protocol.message_id.g2c_ntf_start_game_reenter; break;
                        case 106: __pbn__msg_id = common.protocol.message_id.g2c_rep_reenter_stage; break;
                        case 200: __pbn__msg_id = common.protocol.message_id.g2c_rep_enter_room; break;
                        case 201: __pbn__msg_id = common.protocol.message_id.g2c_ntf_enter_room; break;
                        case 202: __pbn__msg_id = common.protocol.message_id.g2c_ntf_cheat_list; break;
                        case 203: __pbn__msg_id = common.protocol.message_id.g2c_ntf_loading_wait; break;
                        case 204: __pbn__msg_id = common.protocol.message_id.g2c_ntf_ready_game; break;
                        case 205: __pbn__msg_id = common.protocol.message_id.g2c_ntf_show_all_player; break;
                        case 206: __pbn__msg_id = common.protocol.message_id.g2c_ntf_select_player_turn_order; break;
                        case 207: __pbn__msg_id = common.protocol.message_id.g2c_ntf_select_player_turn_order_result; break;
                        case 208: __pbn__msg_id = common.protocol.message_id.g2c_ntf_start_game; break;
                        case 209: __pbn__msg_id = common.protocol.message_id.g2c_ntf_user_bankruptcy; break;
                        case 210: __pbn__msg_id = common.protocol.message_id.g2c_req_player_action; break;
                        case 211: __pbn__msg_id = common.protocol.message_id.g2c_rep_player_action_result; break;
                        case 212: __pbn__msg_id = common.protocol.message_id.g2c_ntf_player_action; break;
                        case 213: __pbn__msg_id = common.protocol.message_id.g2c_ntf_player_action_result; break;
                        case 214: __pbn__msg_id = common.protocol.message_id.g2c_ntf_auto_play; break;
                        case 215: __pbn__msg_id = common.protocol.message_id.g2c_ntf_emoticon; break;
                        case 216: __pbn__msg_id = common.protocol.message_id.g2c_ntf_exit_game; break;
                        case 217: __pbn__msg_id = common.protocol.message_id.g2c_ntf_game_operation; break;
                        case 218: __pbn__msg_id = common.protocol.message_id.g2c_ntf_game_reward; break;
                        case 219: __pbn__msg_id = common.protocol.message_id.g2c_ntf_verify_gamestatus; break;
                        case 220: __pbn__msg_id = common.protocol.message_id.g2c_ntf_system_message; break;
                        case 221: __pbn__msg_id = common.protocol.message_id.g2c_ntf_system_message_cheat; break;
                        case 222: __pbn__msg_id = common.protocol.message_id.g2c_ntf_system_message_error; break;
                        case 260: __pbn__msg_id = common.protocol.message_id.g2c_rep_pong; break;
                        case 300: __pbn__msg_id = common.protocol.message_id.c2m_req_authentication; break;
                        case 301: __pbn__msg_id = common.protocol.message_id.c2m_req_join_match; break;
                        case 302: __pbn__msg_id = common.protocol.message_id.c2m_req_cancel_match; break;
                        case 350: __pbn__msg_id = common.protocol.message_id.m2c_ntf_start_authentication; break;
                        case 351: __pbn__msg_id = common.protocol.message_id.m2c_rep_authentication; break;
                        case 352: __pbn__msg_id = common.protocol.message_id.m2c_rep_join_match; break;
                        case 353: __pbn__msg_id = common.protocol.message_id.m2c_rep_cancel_match; break;
                        case 354: __pbn__msg_id = common.protocol.message_id.m2c_ntf_cancel_match; break;
                        case 355: __pbn__msg_id = common.protocol.message_id.m2c_ntf_succeed_match; break;
                        case 1001: __pbn__msg_id = common.protocol.message_id.local_internal_connected; break;
                        case 1002: __pbn__msg_id = common.protocol.message_id.local_internal_session_closed; break;
                        case 1003: __pbn__msg_id = common.protocol.message_id.local_internal_error_occurred; break;
                        case 10001: __pbn__msg_id = common.protocol.message_id.client_internal_ntf_connect; break;
                        case 10002: __pbn__msg_id = common.protocol.message_id.client_internal_ntf_connected; break;
                        case 10003: __pbn__msg_id = common.protocol.message_id.client_internal_ntf_disconnected; break;
                        case 10009: __pbn__msg_id = common.protocol.message_id.client_internal_ntf_error; break;
                        // An unlisted code throws here, just as in the req_acthentication reader,
                        // and the read stops.
                        default: reader.ThrowEnumException(typeof(common.protocol.message_id), raw); break;
                    }
                    // Set for every matched code, including 5, even though this type's Write never
                    // sends 5 itself. A field 1 from another sender is still honoured.
                    instance.msg_id = __pbn__msg_id;
                    break;
                case 2:
                    if (instance == null)
                    {
                        common.protocol.c2g.req_auto_play _;
                        ProtoBuf.ProtoReader.NoteObject(_ = new common.protocol.c2g.req_auto_play(), reader);
                        instance = _;
                    }
                    // result is copied as read. When field 2 is absent, as it is whenever the
                    // writer saw zero, the member keeps its earlier value.
                    raw = reader.ReadInt32();
                    instance.result = raw;
                    break;
                case 3:
                    if (instance == null)
                    {
                        common.protocol.c2g.req_auto_play _;
                        ProtoBuf.ProtoReader.NoteObject(_ = new common.protocol.c2g.req_auto_play(), reader);
                        instance = _;
                    }
                    // ReadBoolean decodes the varint in field 3. Since Write always sends this
                    // field, any data from that method always sets bAuto here.
                    bool auto = reader.ReadBoolean();
                    instance.bAuto = auto;
                    break;
                // Any field number other than 1, 2 or 3 lands here.
                default:
                    if (instance == null)
                    {
                        common.protocol.c2g.req_auto_play _;
                        ProtoBuf.ProtoReader.NoteObject(_ = new common.protocol.c2g.req_auto_play(), reader);
                        instance = _;
                    }
                    // Unrecognized fields are kept on the instance so that Write can append them
                    // again through AppendExtensionData.
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        // As in the other reader, this covers an empty message, so the method never returns null.
        if (instance == null)
        {
            common.protocol.c2g.req_auto_play _;
            ProtoBuf.ProtoReader.NoteObject(_ = new common.protocol.c2g.req_auto_play(), reader);
            instance = _;
        }
        // Returns the filled instance, either the caller's own or the one created during the read.
        return instance;
    }
}
