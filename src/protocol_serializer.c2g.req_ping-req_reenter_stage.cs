/*
 * Decodes the protobuf wire form of req_ping, and encodes and decodes req_reenter_stage, as static
 * members of a partial TypeModel subclass. Each Read walks field headers until the stream reports
 * none left. It creates the target object the first time it needs one and registers it with
 * NoteObject, then assigns each known field and keeps unknown field numbers as extension data.
 * msg_id travels as an int32 that the reader and the writer both check against the same fixed list
 * of message_id codes, throwing on any other value. The req_reenter_stage writer emits fields 1 to
 * 6 in ascending order and then any extension data an earlier Read kept on the instance.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class protocol_serializer : TypeModel {
    /// <summary>
    /// Merges one req_ping message from source into instance, or into a new object when instance is
    /// null, and returns that object. Fields may arrive in any order and may repeat; each
    /// occurrence overwrites the property, so the last one wins. For example, field 3 seen with 4
    /// and then 9 leaves seqid at 9. Fields absent from the stream leave the instance's existing
    /// values untouched, which is what lets a caller merge into an object it already holds.
    /// </summary>
    private static common.protocol.c2g.req_ping Read(common.protocol.c2g.req_ping instance, ProtoReader source) {
        int fieldNumber;
        // ReadFieldHeader yields the next field number, or a value of zero or less once the
        // message ends, which ends the loop. An empty message therefore never enters the loop
        // body.
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    // Every branch repeats this lazy creation because any field may be the first
                    // one seen. NoteObject registers the new object with the reader as soon as it
                    // exists, before any field is assigned to it.
                    if(null == instance) {
                        instance = new common.protocol.c2g.req_ping();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // The raw int32 is cast to message_id first. The switch below then acts as a
                    // whitelist, reassigning the same member for each listed code. A negative or
                    // unlisted value, such as 7 or 95, falls to the default branch, because the
                    // listed codes are not contiguous.
                    common.protocol.message_id _msg_id = default(common.protocol.message_id);_msg_id=(common.protocol.message_id) source.ReadInt32();
                    switch ((int)_msg_id)
                    {
                        case 0:
                            _msg_id = common.protocol.message_id.none;
                            break;
                        case 1:
                            _msg_id = common.protocol.message_id.c2g_req_authentication;
                            break;
                        case 2:
                            _msg_id = common.protocol.message_id.c2g_req_join_stage;
                            break;
                        case 3:
                            _msg_id = common.protocol.message_id.c2g_req_enter_room;
                            break;
                        case 4:
                            _msg_id = common.protocol.message_id.c2g_rep_player_action;
                            break;
                        case 5:
                            _msg_id = common.protocol.message_id.c2g_req_auto_play;
                            break;
                        case 6:
                            _msg_id = common.protocol.message_id.c2g_req_emoticon;
                            break;
                        case 20:
                            _msg_id = common.protocol.message_id.c2g_req_exit_game;
                            break;
                        case 60:
                            _msg_id = common.protocol.message_id.c2g_req_ping;
                            break;
                        case 90:
                            _msg_id = common.protocol.message_id.c2g_req_cheat_open;
                            break;
                        case 91:
                            _msg_id = common.protocol.message_id.c2g_req_cheat_addcmd;
                            break;
                        case 92:
                            _msg_id = common.protocol.message_id.c2g_req_cheat_close;
                            break;
                        case 93:
                            _msg_id = common.protocol.message_id.c2g_req_reenter_stage;
                            break;
                        case 94:
                            _msg_id = common.protocol.message_id.c2g_req_validate_stage;
                            break;
                        case 100:
                            _msg_id = common.protocol.message_id.g2c_ntf_start_authentication;
                            break;
                        case 101:
                            _msg_id = common.protocol.message_id.g2c_rep_authentication;
                            break;
                        case 102:
                            _msg_id = common.protocol.message_id.g2c_rep_validate_stage;
                            break;
                        case 103:
                            _msg_id = common.protocol.message_id.g2c_ntf_join_stage;
                            break;
                        case 104:
                            _msg_id = common.protocol.message_id.g2c_rep_join_stage;
                            break;
                        case 105:
                            _msg_id = common.protocol.message_id.g2c_ntf_start_game_reenter;
                            break;
                        case 106:
                            _msg_id = common.protocol.message_id.g2c_rep_reenter_stage;
                            break;
                        case 200:
                            _msg_id = common.protocol.message_id.g2c_rep_enter_room;
                            break;
                        case 201:
                            _msg_id = common.protocol.message_id.g2c_ntf_enter_room;
                            break;
                        case 202:
                            _msg_id = common.protocol.message_id.g2c_ntf_cheat_list;
                            break;
                        case 203:
                            _msg_id = common.protocol.message_id.g2c_ntf_loading_wait;
                            break;
                        case 204:
                            _msg_id = common.protocol.message_id.g2c_ntf_ready_game;
                            break;
                        case 205:
                            _msg_id = common.protocol.message_id.g2c_ntf_show_all_player;
                            break;
                        case 206:
                            _msg_id = common.protocol.message_id.g2c_ntf_select_player_turn_order;
                            break;
                        case 207:
                            _msg_id = common.protocol.message_id.g2c_ntf_select_player_turn_order_result;
                            break;
                        case 208:
                            _msg_id = common.protocol.message_id.g2c_ntf_start_game;
                            break;
                        case 209:
                            _msg_id = common.protocol.message_id.g2c_ntf_user_bankruptcy;
                            break;
                        case 210:
                            _msg_id = common.protocol.message_id.g2c_req_player_action;
                            break;
                        case 211:
                            _msg_id = common.protocol.message_id.g2c_rep_player_action_result;
                            break;
                        case 212:
                            _msg_id = common.protocol.message_id.g2c_ntf_player_action;
                            break;
                        case 213:
                            _msg_id = common.protocol.message_id.g2c_ntf_player_action_result;
                            break;
                        case 214:
                            _msg_id = common.protocol.message_id.g2c_ntf_auto_play;
                            break;
                        case 215:
                            _msg_id = common.protocol.message_id.g2c_ntf_emoticon;
                            break;
                        case 216:
                            _msg_id = common.protocol.message_id.g2c_ntf_exit_game;
                            break;
                        case 217:
                            _msg_id = common.protocol.message_id.g2c_ntf_game_operation;
                            break;
                        case 218:
                            _msg_id = common.protocol.message_id.g2c_ntf_game_reward;
                            break;
                        case 219:
                            _msg_id = common.protocol.message_id.g2c_ntf_verify_gamestatus;
                            break;
                        case 220:
                            _msg_id = common.protocol.message_id.g2c_ntf_system_message;
                            break;
                        case 221:
                            _msg_id = common.protocol.message_id.g2c_ntf_system_message_cheat;
                            break;
                        case 222:
                            _msg_id = common.protocol.message_id.g2c_ntf_system_message_error;
                            break;
                        case 260:
                            _msg_id = common.protocol.message_id.g2c_rep_pong;
                            break;
                        case 300:
                            _msg_id = common.protocol.message_id.c2m_req_authentication;
                            break;
                        case 301:
                            _msg_id = common.protocol.message_id.c2m_req_join_match;
                            break;
                        case 302:
                            _msg_id = common.protocol.message_id.c2m_req_cancel_match;
                            break;
                        case 350:
                            _msg_id = common.protocol.message_id.m2c_ntf_start_authentication;
                            break;
                        case 351:
                            _msg_id = common.protocol.message_id.m2c_rep_authentication;
                            break;
                        case 352:
                            _msg_id = common.protocol.message_id.m2c_rep_join_match;
                            break;
                        case 353:
                            _msg_id = common.protocol.message_id.m2c_rep_cancel_match;
                            break;
                        case 354:
                            _msg_id = common.protocol.message_id.m2c_ntf_cancel_match;
                            break;
                        case 355:
                            _msg_id = common.protocol.message_id.m2c_ntf_succeed_match;
                            break;
                        case 1001:
                            _msg_id = common.protocol.message_id.local_internal_connected;
                            break;
                        case 1002:
                            _msg_id = common.protocol.message_id.local_internal_session_closed;
                            break;
                        case 1003:
                            _msg_id = common.protocol.message_id.local_internal_error_occurred;
                            break;
                        case 10001:
                            _msg_id = common.protocol.message_id.client_internal_ntf_connect;
                            break;
                        case 10002:
                            _msg_id = common.protocol.message_id.client_internal_ntf_connected;
                            break;
                        case 10003:
                            _msg_id = common.protocol.message_id.client_internal_ntf_disconnected;
                            break;
                        case 10009:
                            _msg_id = common.protocol.message_id.client_internal_ntf_error;
                            break;
                        // Any code outside the list ends up here and the reader raises an
                        // exception, so the assignment after the switch does not run for it and
                        // the rest of the stream is not consumed.
                        default:
                            source.ThrowEnumException(typeof(common.protocol.message_id), (int)_msg_id);
                            break;
                    }
                    // Only a code that matched a case reaches this assignment; for example, a wire
                    // value of 60 yields c2g_req_ping.
                    instance.msg_id = _msg_id;
                    break;
                case 2:
                    if(null == instance) {
                        instance = new common.protocol.c2g.req_ping();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // result is read as a plain int32 varint. A negative value arrives in the
                    // ten-byte varint form protobuf uses for negative int32 and still decodes to
                    // the same number.
                    int _result = default(int);_result=source.ReadInt32();
                    
                    instance.result = _result;
                    break;
                case 3:
                    if(null == instance) {
                        instance = new common.protocol.c2g.req_ping();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // In req_ping, field 3 is an int32 seqid, whereas in req_reenter_stage the
                    // same field number carries the string device_id. The two readers therefore
                    // disagree on that field's wire type and are not interchangeable. seqid gets
                    // no range check; any int32, including negatives, is stored as it arrives.
                    int _seqid = default(int);_seqid=source.ReadInt32();
                    
                    instance.seqid = _seqid;
                    break;
                // Unrecognised field numbers are not discarded. The instance is created first so
                // there is somewhere to keep them, and AppendExtensionData then stores the field's
                // raw data on it.
                default:
                    if(null == instance) {
                        instance = new common.protocol.c2g.req_ping();
                        ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        // Reached after the loop only when the message had no fields at all. Returning a fresh,
        // registered object instead of null means an empty payload still decodes to a req_ping
        // holding its constructor defaults.
        if(null == instance) {
            instance = new common.protocol.c2g.req_ping();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Encodes a req_reenter_stage to dest as fields 1 through 6 in ascending order, followed by
    /// any extension data the instance carries. msg_id, result and the two strings are skipped when
    /// they hold their omission value. stage_uid and is_gamescene are written every time, so even a
    /// default object produces at least fields 5 and 6. instance must not be null, since GetType is
    /// called on it before anything else.
    /// </summary>
    private static void Write(common.protocol.c2g.req_reenter_stage instance, ProtoWriter dest) {
        // Only the exact type is accepted. A subclass instance makes ThrowUnexpectedSubtype raise
        // an exception before anything is written, because this method only knows how to write the
        // base type's six fields.
        System.Type type = instance.GetType();
        if (type != typeof(common.protocol.c2g.req_reenter_stage)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(common.protocol.c2g.req_reenter_stage), type);
        }
        // msg_id is read once into a local so the skip test and the switch below both see the same
        // value.
        common.protocol.message_id __msg_id = instance.msg_id;
        // msg_id is left off the wire when it equals c2g_req_reenter_stage (code 93). The
        // reader then never assigns msg_id, so the decoded object keeps whatever a fresh or
        // caller-supplied instance already holds. A round trip gives back 93 only if that is also
        // the value a new req_reenter_stage starts with.
        if(__msg_id != common.protocol.message_id.c2g_req_reenter_stage) {
            // Field 1 uses the varint wire type. The header goes out before the switch validates
            // the value, so an unlisted code throws after the header has already reached dest.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // The switch writes the same integer it switches on, so its only effect beyond writing
            // is validation. A listed code such as 206 is written as 206, while any integer cast
            // into message_id from outside the list goes to the default branch. The list here has
            // to match the readers' lists; a code accepted here but not there would encode and
            // then fail to decode.
            switch ((int)__msg_id)
            {
                case 0:
                    ProtoWriter.WriteInt32(0, dest);
                    break;
                case 1:
                    ProtoWriter.WriteInt32(1, dest);
                    break;
                case 2:
                    ProtoWriter.WriteInt32(2, dest);
                    break;
                case 3:
                    ProtoWriter.WriteInt32(3, dest);
                    break;
                case 4:
                    ProtoWriter.WriteInt32(4, dest);
                    break;
                case 5:
                    ProtoWriter.WriteInt32(5, dest);
                    break;
                case 6:
                    ProtoWriter.WriteInt32(6, dest);
                    break;
                case 20:
                    ProtoWriter.WriteInt32(20, dest);
                    break;
                case 60:
                    ProtoWriter.WriteInt32(60, dest);
                    break;
                case 90:
                    ProtoWriter.WriteInt32(90, dest);
                    break;
                case 91:
                    ProtoWriter.WriteInt32(91, dest);
                    break;
                case 92:
                    ProtoWriter.WriteInt32(92, dest);
                    break;
                case 93:
                    ProtoWriter.WriteInt32(93, dest);
                    break;
                case 94:
                    ProtoWriter.WriteInt32(94, dest);
                    break;
                case 100:
                    ProtoWriter.WriteInt32(100, dest);
                    break;
                case 101:
                    ProtoWriter.WriteInt32(101, dest);
                    break;
                case 102:
                    ProtoWriter.WriteInt32(102, dest);
                    break;
                case 103:
                    ProtoWriter.WriteInt32(103, dest);
                    break;
                case 104:
                    ProtoWriter.WriteInt32(104, dest);
                    break;
                case 105:
                    ProtoWriter.WriteInt32(105, dest);
                    break;
                case 106:
                    ProtoWriter.WriteInt32(106, dest);
                    break;
                case 200:
                    ProtoWriter.WriteInt32(200, dest);
                    break;
                case 201:
                    ProtoWriter.WriteInt32(201, dest);
                    break;
                case 202:
                    ProtoWriter.WriteInt32(202, dest);
                    break;
                case 203:
                    ProtoWriter.WriteInt32(203, dest);
                    break;
                case 204:
                    ProtoWriter.WriteInt32(204, dest);
                    break;
                case 205:
                    ProtoWriter.WriteInt32(205, dest);
                    break;
                case 206:
                    ProtoWriter.WriteInt32(206, dest);
                    break;
                case 207:
                    ProtoWriter.WriteInt32(207, dest);
                    break;
                case 208:
                    ProtoWriter.WriteInt32(208, dest);
                    break;
                case 209:
                    ProtoWriter.WriteInt32(209, dest);
                    break;
                case 210:
                    ProtoWriter.WriteInt32(210, dest);
                    break;
                case 211:
                    ProtoWriter.WriteInt32(211, dest);
                    break;
                case 212:
                    ProtoWriter.WriteInt32(212, dest);
                    break;
                case 213:
                    ProtoWriter.WriteInt32(213, dest);
                    break;
                case 214:
                    ProtoWriter.WriteInt32(214, dest);
                    break;
                case 215:
                    ProtoWriter.WriteInt32(215, dest);
                    break;
                case 216:
                    ProtoWriter.WriteInt32(216, dest);
                    break;
                case 217:
                    ProtoWriter.WriteInt32(217, dest);
                    break;
                case 218:
                    ProtoWriter.WriteInt32(218, dest);
                    break;
                case 219:
                    ProtoWriter.WriteInt32(219, dest);
                    break;
                case 220:
                    ProtoWriter.WriteInt32(220, dest);
                    break;
                case 221:
                    ProtoWriter.WriteInt32(221, dest);
                    break;
                case 222:
                    ProtoWriter.WriteInt32(222, dest);
                    break;
                case 260:
                    ProtoWriter.WriteInt32(260, dest);
                    break;
                case 300:
                    ProtoWriter.WriteInt32(300, dest);
                    break;
                case 301:
                    ProtoWriter.WriteInt32(301, dest);
                    break;
                case 302:
                    ProtoWriter.WriteInt32(302, dest);
                    break;
                case 350:
                    ProtoWriter.WriteInt32(350, dest);
                    break;
                case 351:
                    ProtoWriter.WriteInt32(351, dest);
                    break;
                case 352:
                    ProtoWriter.WriteInt32(352, dest);
                    break;
                case 353:
                    ProtoWriter.WriteInt32(353, dest);
                    break;
                case 354:
                    ProtoWriter.WriteInt32(354, dest);
                    break;
                case 355:
                    ProtoWriter.WriteInt32(355, dest);
                    break;
                case 1001:
                    ProtoWriter.WriteInt32(1001, dest);
                    break;
                case 1002:
                    ProtoWriter.WriteInt32(1002, dest);
                    break;
                case 1003:
                    ProtoWriter.WriteInt32(1003, dest);
                    break;
                case 10001:
                    ProtoWriter.WriteInt32(10001, dest);
                    break;
                case 10002:
                    ProtoWriter.WriteInt32(10002, dest);
                    break;
                case 10003:
                    ProtoWriter.WriteInt32(10003, dest);
                    break;
                case 10009:
                    ProtoWriter.WriteInt32(10009, dest);
                    break;
                default:
                    // ProtoWriter.ThrowEnumException raises an exception for the unlisted value,
                    // so fields 2 to 6 and the extension data are not written.
                    ProtoWriter.ThrowEnumException(dest, __msg_id);
                    break;
            }
        }
        // result is omitted when zero. On decode, a missing field 2 leaves result at whatever the
        // target instance already holds. A nonzero value therefore survives a round trip, but zero
        // comes back as zero only if the target starts at zero.
        int __result = instance.result;
        if(__result != default(int)) {
            // The header and value are written together inside the nonzero check, so a zero result
            // leaves nothing in the output. A result of -1 costs a one-byte header plus a ten-byte
            // varint.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(__result, dest);
        }
        // Strings are skipped only when null. An empty string is still written as field 3 with
        // length zero and reads back as an empty string, not as null.
        string __device_id = instance.device_id;
        if (__device_id != null) {
            // WireType.String is the length-delimited wire type: the header is followed by the
            // UTF-8 byte count and then the bytes.
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(__device_id, dest);
        }
        // web_session_id follows the same rule as device_id: it is omitted only when null and
        // otherwise written as length-delimited field 4.
        string __web_session_id = instance.web_session_id;
        if (__web_session_id != null) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(__web_session_id, dest);
        }
        // stage_uid has no default check and is always written, so a zero value still costs a
        // one-byte header and a one-byte varint. A negative id is encoded as a ten-byte varint by
        // WriteInt64.
        long __stage_uid = instance.stage_uid;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt64(__stage_uid, dest);
        // is_gamescene is also written unconditionally. false goes out as varint 0 and true as 1,
        // so field 6 is present on the wire in both cases.
        bool __is_gamescene = instance.is_gamescene;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(__is_gamescene, dest);
        // Appends the unknown fields captured by an earlier Read into this instance, after the
        // known fields. Data from field numbers this code does not handle is thus carried forward
        // when a decoded message is re-encoded.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes req_reenter_stage with the same lazy-create, last-occurrence-wins loop as the
    /// req_ping reader, adding the string, int64 and bool fields 3 to 6. A target instance passed
    /// in keeps every property whose field is missing. The writer above does not send msg_id equal
    /// to 93, a zero result or null strings, so those properties come back holding whatever the
    /// target held.
    /// </summary>
    private static common.protocol.c2g.req_reenter_stage Read(common.protocol.c2g.req_reenter_stage instance, ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    if(null == instance) {
                        instance = new common.protocol.c2g.req_reenter_stage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // This is the same whitelist as in the req_ping reader. Each copy is
                    // independent, so adding a message_id code means updating both readers and the
                    // writer.
                    common.protocol.message_id _msg_id = default(common.protocol.message_id);_msg_id=(common.protocol.message_id) source.ReadInt32();
                    switch ((int)_msg_id)
                    {
                        case 0:
                            _msg_id = common.protocol.message_id.none;
                            break;
                        case 1:
                            _msg_id = common.protocol.message_id.c2g_req_authentication;
                            break;
                        case 2:
                            _msg_id = common.protocol.message_id.c2g_req_join_stage;
                            break;
                        case 3:
                            _msg_id = common.protocol.message_id.c2g_req_enter_room;
                            break;
                        case 4:
                            _msg_id = common.protocol.message_id.c2g_rep_player_action;
                            break;
                        case 5:
                            _msg_id = common.protocol.message_id.c2g_req_auto_play;
                            break;
                        case 6:
                            _msg_id = common.protocol.message_id.c2g_req_emoticon;
                            break;
                        case 20:
                            _msg_id = common.protocol.message_id.c2g_req_exit_game;
                            break;
                        case 60:
                            _msg_id = common.protocol.message_id.c2g_req_ping;
                            break;
                        case 90:
                            _msg_id = common.protocol.message_id.c2g_req_cheat_open;
                            break;
                        case 91:
                            _msg_id = common.protocol.message_id.c2g_req_cheat_addcmd;
                            break;
                        case 92:
                            _msg_id = common.protocol.message_id.c2g_req_cheat_close;
                            break;
                        case 93:
                            _msg_id = common.protocol.message_id.c2g_req_reenter_stage;
                            break;
                        case 94:
                            _msg_id = common.protocol.message_id.c2g_req_validate_stage;
                            break;
                        case 100:
                            _msg_id = common.protocol.message_id.g2c_ntf_start_authentication;
                            break;
                        case 101:
                            _msg_id = common.protocol.message_id.g2c_rep_authentication;
                            break;
                        case 102:
                            _msg_id = common.protocol.message_id.g2c_rep_validate_stage;
                            break;
                        case 103:
                            _msg_id = common.protocol.message_id.g2c_ntf_join_stage;
                            break;
                        case 104:
                            _msg_id = common.protocol.message_id.g2c_rep_join_stage;
                            break;
                        case 105:
                            _msg_id = common.protocol.message_id.g2c_ntf_start_game_reenter;
                            break;
                        case 106:
                            _msg_id = common.protocol.message_id.g2c_rep_reenter_stage;
                            break;
                        case 200:
                            _msg_id = common.protocol.message_id.g2c_rep_enter_room;
                            break;
                        case 201:
                            _msg_id = common.protocol.message_id.g2c_ntf_enter_room;
                            break;
                        case 202:
                            _msg_id = common.protocol.message_id.g2c_ntf_cheat_list;
                            break;
                        case 203:
                            _msg_id = common.protocol.message_id.g2c_ntf_loading_wait;
                            break;
                        case 204:
                            _msg_id = common.protocol.message_id.g2c_ntf_ready_game;
                            break;
                        case 205:
                            _msg_id = common.protocol.message_id.g2c_ntf_show_all_player;
                            break;
                        case 206:
                            _msg_id = common.protocol.message_id.g2c_ntf_select_player_turn_order;
                            break;
                        case 207:
                            _msg_id = common.protocol.message_id.g2c_ntf_select_player_turn_order_result;
                            break;
                        case 208:
                            _msg_id = common.protocol.message_id.g2c_ntf_start_game;
                            break;
                        case 209:
                            _msg_id = common.protocol.message_id.g2c_ntf_user_bankruptcy;
                            break;
                        case 210:
                            _msg_id = common.protocol.message_id.g2c_req_player_action;
                            break;
                        case 211:
                            _msg_id = common.protocol.message_id.g2c_rep_player_action_result;
                            break;
                        case 212:
                            _msg_id = common.protocol.message_id.g2c_ntf_player_action;
                            break;
                        case 213:
                            _msg_id = common.protocol.message_id.g2c_ntf_player_action_result;
                            break;
                        case 214:
                            _msg_id = common.protocol.message_id.g2c_ntf_auto_play;
                            break;
                        case 215:
                            _msg_id = common.protocol.message_id.g2c_ntf_emoticon;
                            break;
                        case 216:
                            _msg_id = common.protocol.message_id.g2c_ntf_exit_game;
                            break;
                        case 217:
                            _msg_id = common.protocol.message_id.g2c_ntf_game_operation;
                            break;
                        case 218:
                            _msg_id = common.protocol.message_id.g2c_ntf_game_reward;
                            break;
                        case 219:
                            _msg_id = common.protocol.message_id.g2c_ntf_verify_gamestatus;
                            break;
                        case 220:
                            _msg_id = common.protocol.message_id.g2c_ntf_system_message;
                            break;
                        case 221:
                            _msg_id = common.protocol.message_id.g2c_ntf_system_message_cheat;
                            break;
                        case 222:
                            _msg_id = common.protocol.message_id.g2c_ntf_system_message_error;
                            break;
                        case 260:
                            _msg_id = common.protocol.message_id.g2c_rep_pong;
                            break;
                        case 300:
                            _msg_id = common.protocol.message_id.c2m_req_authentication;
                            break;
                        case 301:
                            _msg_id = common.protocol.message_id.c2m_req_join_match;
                            break;
                        case 302:
                            _msg_id = common.protocol.message_id.c2m_req_cancel_match;
                            break;
                        case 350:
                            _msg_id = common.protocol.message_id.m2c_ntf_start_authentication;
                            break;
                        case 351:
                            _msg_id = common.protocol.message_id.m2c_rep_authentication;
                            break;
                        case 352:
                            _msg_id = common.protocol.message_id.m2c_rep_join_match;
                            break;
                        case 353:
                            _msg_id = common.protocol.message_id.m2c_rep_cancel_match;
                            break;
                        case 354:
                            _msg_id = common.protocol.message_id.m2c_ntf_cancel_match;
                            break;
                        case 355:
                            _msg_id = common.protocol.message_id.m2c_ntf_succeed_match;
                            break;
                        case 1001:
                            _msg_id = common.protocol.message_id.local_internal_connected;
                            break;
                        case 1002:
                            _msg_id = common.protocol.message_id.local_internal_session_closed;
                            break;
                        case 1003:
                            _msg_id = common.protocol.message_id.local_internal_error_occurred;
                            break;
                        case 10001:
                            _msg_id = common.protocol.message_id.client_internal_ntf_connect;
                            break;
                        case 10002:
                            _msg_id = common.protocol.message_id.client_internal_ntf_connected;
                            break;
                        case 10003:
                            _msg_id = common.protocol.message_id.client_internal_ntf_disconnected;
                            break;
                        case 10009:
                            _msg_id = common.protocol.message_id.client_internal_ntf_error;
                            break;
                        default:
                            // An unlisted code such as 95 ends the read here with an exception,
                            // leaving any later fields in the stream unread.
                            source.ThrowEnumException(typeof(common.protocol.message_id), (int)_msg_id);
                            break;
                    }
                    // Unlike the writer, the reader has no special case for 93. A field 1 holding
                    // 93, which the writer above never emits for this type, is still accepted and
                    // assigned.
                    instance.msg_id = _msg_id;
                    break;
                case 2:
                    if(null == instance) {
                        instance = new common.protocol.c2g.req_reenter_stage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    int _result = default(int);_result=source.ReadInt32();
                    
                    instance.result = _result;
                    break;
                case 3:
                    if(null == instance) {
                        instance = new common.protocol.c2g.req_reenter_stage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Assignment happens only when ReadString returns a value. A zero-length field
                    // gives an empty string, which is assigned and replaces any existing
                    // device_id.
                    string _device_id = default(string);_device_id=source.ReadString();
                    if (_device_id != null) {
                        instance.device_id = _device_id;
                    }
                    break;
                case 4:
                    if(null == instance) {
                        instance = new common.protocol.c2g.req_reenter_stage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // web_session_id is read as a length-prefixed UTF-8 string and, like
                    // device_id, replaces the existing value only when the read result is not
                    // null.
                    string _web_session_id = default(string);_web_session_id=source.ReadString();
                    if (_web_session_id != null) {
                        instance.web_session_id = _web_session_id;
                    }
                    break;
                case 5:
                    if(null == instance) {
                        instance = new common.protocol.c2g.req_reenter_stage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // stage_uid is decoded as int64 to match WriteInt64 in the writer. Since the
                    // writer always emits field 5, a message from it always sets stage_uid, even
                    // when the value is zero.
                    long _stage_uid = default(long);_stage_uid=source.ReadInt64();
                    
                    instance.stage_uid = _stage_uid;
                    break;
                case 6:
                    if(null == instance) {
                        instance = new common.protocol.c2g.req_reenter_stage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // The writer always emits field 6 as varint 0 or 1, so input from it always
                    // assigns is_gamescene, overwriting any value the target instance held.
                    bool _is_gamescene = default(bool);_is_gamescene=source.ReadBoolean();
                    
                    instance.is_gamescene = _is_gamescene;
                    break;
                // Unknown field numbers are stored as extension data on the instance, which the
                // writer above appends back after field 6 when the object is encoded again.
                default:
                    if(null == instance) {
                        instance = new common.protocol.c2g.req_reenter_stage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        // An empty payload produces a new, registered req_reenter_stage holding its constructor
        // defaults rather than null, so callers never receive a null result from this method.
        if(null == instance) {
            instance = new common.protocol.c2g.req_reenter_stage();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
}
