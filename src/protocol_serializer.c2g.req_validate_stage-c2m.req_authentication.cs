/*
 * Converts three protocol message classes to and from the protobuf wire format through
 * protobuf-net's low-level ProtoWriter and ProtoReader. Each Write first rejects any subclass
 * instance, then emits known fields in field-number order, leaving out null strings, a zero result
 * and the message's own msg_id skip value, and finally re-emits any unknown fields kept from an
 * earlier read. Each Read loops over field headers, creates the target object when the first field
 * arrives if none was passed in, assigns known fields, and stores unrecognized field numbers as
 * extension data. c2m has no known fields, so everything in it travels as extension data. The
 * MessageId case lists appear in both directions and must name the same members, or a value one
 * side accepts will throw on the other.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using MessageId = common.protocol.message_id;

public sealed partial class protocol_serializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Serializes c2g.req_validate_stage as field 1 msg_id, 2 result, 3 web_session_id and 4
    /// stage_uid, in that order.
    /// </summary>
    private static void Write(common.protocol.c2g.req_validate_stage obj, ProtoBuf.ProtoWriter dest) {
        // The writer only knows this exact type's fields, so an instance of a derived class throws
        // here instead of being written as the base type.
        if (obj.GetType() != typeof(common.protocol.c2g.req_validate_stage)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.protocol.c2g.req_validate_stage), obj.GetType());
        }
        MessageId msgId = obj.msg_id;
        // c2g_req_validate_stage is the skip value for this message's msg_id: when it equals this,
        // field 1 is left out entirely, so the reader keeps whatever msg_id the new object starts
        // with.
        if (msgId != MessageId.c2g_req_validate_stage) {
            // The field 1 header is written before the value is checked, so an unnamed msg_id
            // throws partway through a message that has already been started.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            // Lists every named MessageId member; a value cast from an integer that matches no
            // member falls to default and throws, rather than being sent as a bare number.
            switch (msgId) {
                case MessageId.none:
                case MessageId.c2g_req_authentication:
                case MessageId.c2g_req_join_stage:
                case MessageId.c2g_req_enter_room:
                case MessageId.c2g_rep_player_action:
                case MessageId.c2g_req_auto_play:
                case MessageId.c2g_req_emoticon:
                case MessageId.c2g_req_exit_game:
                case MessageId.c2g_req_ping:
                case MessageId.c2g_req_cheat_open:
                case MessageId.c2g_req_cheat_addcmd:
                case MessageId.c2g_req_cheat_close:
                case MessageId.c2g_req_reenter_stage:
                case MessageId.c2g_req_validate_stage:
                case MessageId.g2c_ntf_start_authentication:
                case MessageId.g2c_rep_authentication:
                case MessageId.g2c_rep_validate_stage:
                case MessageId.g2c_ntf_join_stage:
                case MessageId.g2c_rep_join_stage:
                case MessageId.g2c_ntf_start_game_reenter:
                case MessageId.g2c_rep_reenter_stage:
                case MessageId.g2c_rep_enter_room:
                case MessageId.g2c_ntf_enter_room:
                case MessageId.g2c_ntf_cheat_list:
                case MessageId.g2c_ntf_loading_wait:
                case MessageId.g2c_ntf_ready_game:
                case MessageId.g2c_ntf_show_all_player:
                case MessageId.g2c_ntf_select_player_turn_order:
                case MessageId.g2c_ntf_select_player_turn_order_result:
                case MessageId.g2c_ntf_start_game:
                case MessageId.g2c_ntf_user_bankruptcy:
                case MessageId.g2c_req_player_action:
                case MessageId.g2c_rep_player_action_result:
                case MessageId.g2c_ntf_player_action:
                case MessageId.g2c_ntf_player_action_result:
                case MessageId.g2c_ntf_auto_play:
                case MessageId.g2c_ntf_emoticon:
                case MessageId.g2c_ntf_exit_game:
                case MessageId.g2c_ntf_game_operation:
                case MessageId.g2c_ntf_game_reward:
                case MessageId.g2c_ntf_verify_gamestatus:
                case MessageId.g2c_ntf_system_message:
                case MessageId.g2c_ntf_system_message_cheat:
                case MessageId.g2c_ntf_system_message_error:
                case MessageId.g2c_rep_pong:
                case MessageId.c2m_req_authentication:
                case MessageId.c2m_req_join_match:
                case MessageId.c2m_req_cancel_match:
                case MessageId.m2c_ntf_start_authentication:
                case MessageId.m2c_rep_authentication:
                case MessageId.m2c_rep_join_match:
                case MessageId.m2c_rep_cancel_match:
                case MessageId.m2c_ntf_cancel_match:
                case MessageId.m2c_ntf_succeed_match:
                case MessageId.local_internal_connected:
                case MessageId.local_internal_session_closed:
                case MessageId.local_internal_error_occurred:
                case MessageId.client_internal_ntf_connect:
                case MessageId.client_internal_ntf_connected:
                case MessageId.client_internal_ntf_disconnected:
                case MessageId.client_internal_ntf_error:
                    // The enum goes on the wire as a plain int32 varint, so the numeric values of
                    // MessageId are part of the wire contract, and renumbering a member changes
                    // what peers read.
                    ProtoBuf.ProtoWriter.WriteInt32((int)msgId, dest);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, msgId);
                    break;
            }
        }
        int result = obj.result;
        // A zero result writes nothing, so after a round trip result is zero only if the receiving
        // object starts with zero.
        if (result != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(result, dest);
        }
        string webSessionId = obj.web_session_id;
        // Null leaves field 3 out entirely, while an empty string is still written as a
        // zero-length field and comes back as an empty string, not null.
        if (webSessionId != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(webSessionId, dest);
        }
        // Unlike the other fields, stage_uid is written even when it is 0, so every encoded
        // message carries field 4 and the reader always assigns it.
        long stageUid = obj.stage_uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(stageUid, dest);
        // Re-emits fields that Read stored because their numbers were unknown, placing them after
        // all the known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Builds a new req_validate_stage when obj is null; otherwise merges into the given instance,
    /// so fields absent from the stream keep their current values.
    /// </summary>
    private static common.protocol.c2g.req_validate_stage Read(common.protocol.c2g.req_validate_stage obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the message, which ends the loop; each positive
        // value is a field number to dispatch on.
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            // The object is created only once a field is actually present, and NoteObject
            // registers it with the reader before any of its fields are filled.
            if (obj == null) {
                obj = new common.protocol.c2g.req_validate_stage();
                ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            switch (fieldNumber) {
                case 1:
                    // The raw int32 is checked against the named members before it is stored, so
                    // an unknown number throws here instead of leaving an unnamed enum value in
                    // msg_id.
                    int msgIdValue = source.ReadInt32();
                    switch ((MessageId)msgIdValue) {
                        case MessageId.none:
                        case MessageId.c2g_req_authentication:
                        case MessageId.c2g_req_join_stage:
                        case MessageId.c2g_req_enter_room:
                        case MessageId.c2g_rep_player_action:
                        case MessageId.c2g_req_auto_play:
                        case MessageId.c2g_req_emoticon:
                        case MessageId.c2g_req_exit_game:
                        case MessageId.c2g_req_ping:
                        case MessageId.c2g_req_cheat_open:
                        case MessageId.c2g_req_cheat_addcmd:
                        case MessageId.c2g_req_cheat_close:
                        case MessageId.c2g_req_reenter_stage:
                        case MessageId.c2g_req_validate_stage:
                        case MessageId.g2c_ntf_start_authentication:
                        case MessageId.g2c_rep_authentication:
                        case MessageId.g2c_rep_validate_stage:
                        case MessageId.g2c_ntf_join_stage:
                        case MessageId.g2c_rep_join_stage:
                        case MessageId.g2c_ntf_start_game_reenter:
                        case MessageId.g2c_rep_reenter_stage:
                        case MessageId.g2c_rep_enter_room:
                        case MessageId.g2c_ntf_enter_room:
                        case MessageId.g2c_ntf_cheat_list:
                        case MessageId.g2c_ntf_loading_wait:
                        case MessageId.g2c_ntf_ready_game:
                        case MessageId.g2c_ntf_show_all_player:
                        case MessageId.g2c_ntf_select_player_turn_order:
                        case MessageId.g2c_ntf_select_player_turn_order_result:
                        case MessageId.g2c_ntf_start_game:
                        case MessageId.g2c_ntf_user_bankruptcy:
                        case MessageId.g2c_req_player_action:
                        case MessageId.g2c_rep_player_action_result:
                        case MessageId.g2c_ntf_player_action:
                        case MessageId.g2c_ntf_player_action_result:
                        case MessageId.g2c_ntf_auto_play:
                        case MessageId.g2c_ntf_emoticon:
                        case MessageId.g2c_ntf_exit_game:
                        case MessageId.g2c_ntf_game_operation:
                        case MessageId.g2c_ntf_game_reward:
                        case MessageId.g2c_ntf_verify_gamestatus:
                        case MessageId.g2c_ntf_system_message:
                        case MessageId.g2c_ntf_system_message_cheat:
                        case MessageId.g2c_ntf_system_message_error:
                        case MessageId.g2c_rep_pong:
                        case MessageId.c2m_req_authentication:
                        case MessageId.c2m_req_join_match:
                        case MessageId.c2m_req_cancel_match:
                        case MessageId.m2c_ntf_start_authentication:
                        case MessageId.m2c_rep_authentication:
                        case MessageId.m2c_rep_join_match:
                        case MessageId.m2c_rep_cancel_match:
                        case MessageId.m2c_ntf_cancel_match:
                        case MessageId.m2c_ntf_succeed_match:
                        case MessageId.local_internal_connected:
                        case MessageId.local_internal_session_closed:
                        case MessageId.local_internal_error_occurred:
                        case MessageId.client_internal_ntf_connect:
                        case MessageId.client_internal_ntf_connected:
                        case MessageId.client_internal_ntf_disconnected:
                        case MessageId.client_internal_ntf_error:
                            break;
                        default:
                            source.ThrowEnumException(typeof(MessageId), msgIdValue);
                            break;
                    }
                    // Reached only when the number matched a named member, because the default
                    // branch throws first.
                    obj.msg_id = (MessageId)msgIdValue;
                    break;
                case 2:
                    // An explicit 0 on the wire is accepted and overwrites any existing result,
                    // even though Write itself never sends 0.
                    obj.result = source.ReadInt32();
                    break;
                case 3:
                    string webSessionId = source.ReadString();
                    // A null from ReadString leaves the current web_session_id unchanged instead
                    // of clearing it.
                    if (webSessionId != null) {
                        obj.web_session_id = webSessionId;
                    }
                    break;
                case 4:
                    obj.stage_uid = source.ReadInt64();
                    break;
                default:
                    // Any other field number, for example 7, is kept on obj as extension data so
                    // that a later Write can send it on unchanged.
                    source.AppendExtensionData(obj);
                    break;
            }
        }

        // An empty message with no fields, read with a null obj, still returns a new default
        // object rather than null.
        if (obj == null) {
            obj = new common.protocol.c2g.req_validate_stage();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }
    /// <summary>
    /// c2m declares no known fields, so writing it means checking the exact type and re-emitting
    /// whatever extension data it holds.
    /// </summary>
    private static void Write(common.protocol.c2m obj, ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(common.protocol.c2m)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.protocol.c2m), obj.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Every field number is unknown to c2m, so each field read is stored whole as extension data;
    /// an empty stream gives a fresh empty object.
    /// </summary>
    private static common.protocol.c2m Read(common.protocol.c2m obj, ProtoBuf.ProtoReader source) {
        while (source.ReadFieldHeader() > 0) {
            if (obj == null) {
                obj = new common.protocol.c2m();
                ProtoBuf.ProtoReader.NoteObject(obj, source);
            }

            // There is no switch here because no field number maps to a member; skipping this call
            // would leave the field unread and break the loop.
            source.AppendExtensionData(obj);
        }

        if (obj == null) {
            obj = new common.protocol.c2m();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }
    /// <summary>
    /// Serializes c2m.req_authentication as field 1 msg_id, 2 result, 3 device_id, 4 web_session_id
    /// and 5 team_game. Its web_session_id uses field 4, not the field 3 used by
    /// req_validate_stage.
    /// </summary>
    private static void Write(common.protocol.c2m.req_authentication obj, ProtoBuf.ProtoWriter dest) {
        // Same exact-type check as the other writers: a derived instance throws instead of losing
        // its extra members silently.
        if (obj.GetType() != typeof(common.protocol.c2m.req_authentication)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.protocol.c2m.req_authentication), obj.GetType());
        }
        MessageId msgId = obj.msg_id;
        // c2m_req_authentication is the skip value for this message's msg_id, so a request carrying
        // that id writes no field 1 and the reader must rely on the object's own default to
        // restore it.
        if (msgId != MessageId.c2m_req_authentication) {
            // As in the stage writer, the header is written before validation, so an unnamed
            // msg_id throws after field 1 has started.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            // The accepted list matches the one in the other writer; a member added to MessageId
            // must be added to every such list before it can be sent.
            switch (msgId) {
                case MessageId.none:
                case MessageId.c2g_req_authentication:
                case MessageId.c2g_req_join_stage:
                case MessageId.c2g_req_enter_room:
                case MessageId.c2g_rep_player_action:
                case MessageId.c2g_req_auto_play:
                case MessageId.c2g_req_emoticon:
                case MessageId.c2g_req_exit_game:
                case MessageId.c2g_req_ping:
                case MessageId.c2g_req_cheat_open:
                case MessageId.c2g_req_cheat_addcmd:
                case MessageId.c2g_req_cheat_close:
                case MessageId.c2g_req_reenter_stage:
                case MessageId.c2g_req_validate_stage:
                case MessageId.g2c_ntf_start_authentication:
                case MessageId.g2c_rep_authentication:
                case MessageId.g2c_rep_validate_stage:
                case MessageId.g2c_ntf_join_stage:
                case MessageId.g2c_rep_join_stage:
                case MessageId.g2c_ntf_start_game_reenter:
                case MessageId.g2c_rep_reenter_stage:
                case MessageId.g2c_rep_enter_room:
                case MessageId.g2c_ntf_enter_room:
                case MessageId.g2c_ntf_cheat_list:
                case MessageId.g2c_ntf_loading_wait:
                case MessageId.g2c_ntf_ready_game:
                case MessageId.g2c_ntf_show_all_player:
                case MessageId.g2c_ntf_select_player_turn_order:
                case MessageId.g2c_ntf_select_player_turn_order_result:
                case MessageId.g2c_ntf_start_game:
                case MessageId.g2c_ntf_user_bankruptcy:
                case MessageId.g2c_req_player_action:
                case MessageId.g2c_rep_player_action_result:
                case MessageId.g2c_ntf_player_action:
                case MessageId.g2c_ntf_player_action_result:
                case MessageId.g2c_ntf_auto_play:
                case MessageId.g2c_ntf_emoticon:
                case MessageId.g2c_ntf_exit_game:
                case MessageId.g2c_ntf_game_operation:
                case MessageId.g2c_ntf_game_reward:
                case MessageId.g2c_ntf_verify_gamestatus:
                case MessageId.g2c_ntf_system_message:
                case MessageId.g2c_ntf_system_message_cheat:
                case MessageId.g2c_ntf_system_message_error:
                case MessageId.g2c_rep_pong:
                case MessageId.c2m_req_authentication:
                case MessageId.c2m_req_join_match:
                case MessageId.c2m_req_cancel_match:
                case MessageId.m2c_ntf_start_authentication:
                case MessageId.m2c_rep_authentication:
                case MessageId.m2c_rep_join_match:
                case MessageId.m2c_rep_cancel_match:
                case MessageId.m2c_ntf_cancel_match:
                case MessageId.m2c_ntf_succeed_match:
                case MessageId.local_internal_connected:
                case MessageId.local_internal_session_closed:
                case MessageId.local_internal_error_occurred:
                case MessageId.client_internal_ntf_connect:
                case MessageId.client_internal_ntf_connected:
                case MessageId.client_internal_ntf_disconnected:
                case MessageId.client_internal_ntf_error:
                    // Written as an int32 varint, so a negative enum value would take the full
                    // ten-byte varint form, while small positive values take one or two bytes.
                    ProtoBuf.ProtoWriter.WriteInt32((int)msgId, dest);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, msgId);
                    break;
            }
        }
        int result = obj.result;
        // A zero result is left out, the same as in the stage message.
        if (result != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(result, dest);
        }
        string deviceId = obj.device_id;
        // A null device_id omits field 3; an empty string is still sent as a zero-length field.
        if (deviceId != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(deviceId, dest);
        }
        string webSessionId = obj.web_session_id;
        // A null web_session_id omits field 4; a decoder that expects the stage message's
        // numbering would read this field under a different number.
        if (webSessionId != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(webSessionId, dest);
        }
        // team_game is always written, with false sent as varint 0 and true as 1, so field 5
        // appears in every encoded request.
        bool teamGame = obj.team_game;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(teamGame, dest);
        // Unknown fields captured earlier on this object are appended after field 5, keeping them
        // when a message is passed on.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}
