/*
 * Converts two message types, ntf_join_stage and ntf_loading_wait, between protobuf wire bytes and
 * objects by driving ProtoReader and ProtoWriter directly. Both Read methods run the same loop:
 * they pull field headers until the reader reports the end of the message, create the target only
 * when the caller passed null, dispatch on field numbers 1 to 3, and store every other field as
 * extension data on the object. Field 1 in each method is the message_id enum, sent as a varint.
 * Its number comes from an explicit case table rather than from the enum's own values, so the two
 * Read switches and the Write switch must list the same pairs. Write emits fields 1, 2 and 3 in
 * ascending order and leaves out field 1 and field 2 when they hold their skip values. It emits
 * field 3 on every call and ends with the object's stored extension data, which is the shape the
 * ntf_loading_wait Read consumes.
 */
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class protocol_serializer : TypeModel
{
    /// <summary>
    /// Decodes one ntf_join_stage and returns it. When the caller passes obj, it is filled in
    /// place; when obj is null, a new instance is filled instead. Only fields that appear on the
    /// wire are assigned, so with an existing obj every absent field keeps its prior value, and the
    /// call merges into that object instead of resetting it. Input with no fields at all still
    /// returns a non-null object, built with constructor defaults by the check after the loop.
    /// </summary>
    private static common.protocol.g2c.ntf_join_stage Read(common.protocol.g2c.ntf_join_stage obj, ProtoReader reader)
    {
        // Staging value for field 1. It starts at the enum's zero value because C# requires the
        // local to be definitely assigned before it is copied into obj. Each mapped case replaces
        // it and the default case throws. When field 1 never arrives, this local is never copied,
        // so obj.msg_id is left untouched.
        common.protocol.message_id msg_id = default(common.protocol.message_id);
        int num;
        // ReadFieldHeader returns the next field number, or 0 at the end of the message, which
        // stops the loop. Protobuf field numbers start at 1, so 0 cannot be a real field. Tracing
        // the bytes 08 67 10 05: the first call returns 1 and the case reads 103, the second
        // returns 2 and the case reads 5, and the third returns 0.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Field 1 is the message_id varint. Nothing stops it from appearing twice; each
                // occurrence runs this branch again and overwrites obj.msg_id, so the last one in
                // the stream wins.
                case 1:
                    {
                        // The same null guard appears in every branch and again after the loop, so
                        // whichever field arrives first allocates the instance and later fields
                        // reuse it. When the caller supplied obj, none of these blocks runs and no
                        // new object is noted with the reader.
                        if (obj == null)
                        {
                            common.protocol.g2c.ntf_join_stage _obj = new common.protocol.g2c.ntf_join_stage();
                            // NoteObject registers the fresh instance with the reader before any
                            // of its members are set. Every creation site in this method and in
                            // the ntf_loading_wait Read makes the same call right after
                            // construction.
                            ProtoReader.NoteObject(_obj, reader);
                            obj = _obj;
                        }
                        // The wire carries the numeric code, and this switch maps it back to a
                        // named member. The wire numbers have gaps, so any new message_id member
                        // needs a case here and in every other Read and Write switch, or it will
                        // throw. For example, a wire value of 94 becomes c2g_req_validate_stage.
                        int enumValue = reader.ReadInt32();
                        // The switch is on the raw integer and does not cast it to message_id. As
                        // a result, only numbers listed here can ever be stored, and an integer
                        // that matches no case never becomes an unnamed enum value.
                        switch (enumValue)
                        {
                            // Values 0 to 6 are the first unbroken run. After 6 the next accepted
                            // number is 20, so anything from 7 to 19 falls to the default branch
                            // and aborts the read.
                            case 0:
                                {
                                    msg_id = common.protocol.message_id.none;
                                    break;
                                }
                            case 1:
                                {
                                    msg_id = common.protocol.message_id.c2g_req_authentication;
                                    break;
                                }
                            case 2:
                                {
                                    msg_id = common.protocol.message_id.c2g_req_join_stage;
                                    break;
                                }
                            case 3:
                                {
                                    msg_id = common.protocol.message_id.c2g_req_enter_room;
                                    break;
                                }
                            case 4:
                                {
                                    msg_id = common.protocol.message_id.c2g_rep_player_action;
                                    break;
                                }
                            case 5:
                                {
                                    msg_id = common.protocol.message_id.c2g_req_auto_play;
                                    break;
                                }
                            case 6:
                                {
                                    msg_id = common.protocol.message_id.c2g_req_emoticon;
                                    break;
                                }
                            // Chosen when the varint is 20, which is the single byte 14 in hex.
                            // Numbers 21 to 59 have no case and are rejected.
                            case 20:
                                {
                                    msg_id = common.protocol.message_id.c2g_req_exit_game;
                                    break;
                                }
                            // 60 stands alone: both 59 and 61 fail, and the next accepted value
                            // after it is 90.
                            case 60:
                                {
                                    msg_id = common.protocol.message_id.c2g_req_ping;
                                    break;
                                }
                            case 90:
                                {
                                    msg_id = common.protocol.message_id.c2g_req_cheat_open;
                                    break;
                                }
                            case 91:
                                {
                                    msg_id = common.protocol.message_id.c2g_req_cheat_addcmd;
                                    break;
                                }
                            case 92:
                                {
                                    msg_id = common.protocol.message_id.c2g_req_cheat_close;
                                    break;
                                }
                            case 93:
                                {
                                    msg_id = common.protocol.message_id.c2g_req_reenter_stage;
                                    break;
                                }
                            case 94:
                                {
                                    msg_id = common.protocol.message_id.c2g_req_validate_stage;
                                    break;
                                }
                            // Numbers 100 to 106 form another run. Each is below 128, so its
                            // varint takes one byte, while 200 and above take two.
                            case 100:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_start_authentication;
                                    break;
                                }
                            case 101:
                                {
                                    msg_id = common.protocol.message_id.g2c_rep_authentication;
                                    break;
                                }
                            case 102:
                                {
                                    msg_id = common.protocol.message_id.g2c_rep_validate_stage;
                                    break;
                                }
                            case 103:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_join_stage;
                                    break;
                                }
                            case 104:
                                {
                                    msg_id = common.protocol.message_id.g2c_rep_join_stage;
                                    break;
                                }
                            case 105:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_start_game_reenter;
                                    break;
                                }
                            case 106:
                                {
                                    msg_id = common.protocol.message_id.g2c_rep_reenter_stage;
                                    break;
                                }
                            // 200 is the first two-byte value in the table and is sent as C8 01.
                            // 200 mod 128 is 72; adding the continuation bit 128 gives 200 (C8)
                            // for the low byte, and 200 >> 7 is 1 for the high byte.
                            case 200:
                                {
                                    msg_id = common.protocol.message_id.g2c_rep_enter_room;
                                    break;
                                }
                            case 201:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_enter_room;
                                    break;
                                }
                            case 202:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_cheat_list;
                                    break;
                                }
                            case 203:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_loading_wait;
                                    break;
                                }
                            case 204:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_ready_game;
                                    break;
                                }
                            case 205:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_show_all_player;
                                    break;
                                }
                            case 206:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_select_player_turn_order;
                                    break;
                                }
                            case 207:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_select_player_turn_order_result;
                                    break;
                                }
                            case 208:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_start_game;
                                    break;
                                }
                            case 209:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_user_bankruptcy;
                                    break;
                                }
                            case 210:
                                {
                                    msg_id = common.protocol.message_id.g2c_req_player_action;
                                    break;
                                }
                            case 211:
                                {
                                    msg_id = common.protocol.message_id.g2c_rep_player_action_result;
                                    break;
                                }
                            case 212:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_player_action;
                                    break;
                                }
                            case 213:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_player_action_result;
                                    break;
                                }
                            case 214:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_auto_play;
                                    break;
                                }
                            case 215:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_emoticon;
                                    break;
                                }
                            case 216:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_exit_game;
                                    break;
                                }
                            case 217:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_game_operation;
                                    break;
                                }
                            case 218:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_game_reward;
                                    break;
                                }
                            case 219:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_verify_gamestatus;
                                    break;
                                }
                            case 220:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_system_message;
                                    break;
                                }
                            case 221:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_system_message_cheat;
                                    break;
                                }
                            case 222:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_system_message_error;
                                    break;
                                }
                            // 260 is the only accepted number between 222 and 300, so 223 to 259
                            // and 261 to 299 are all rejected.
                            case 260:
                                {
                                    msg_id = common.protocol.message_id.g2c_rep_pong;
                                    break;
                                }
                            case 300:
                                {
                                    msg_id = common.protocol.message_id.c2m_req_authentication;
                                    break;
                                }
                            case 301:
                                {
                                    msg_id = common.protocol.message_id.c2m_req_join_match;
                                    break;
                                }
                            case 302:
                                {
                                    msg_id = common.protocol.message_id.c2m_req_cancel_match;
                                    break;
                                }
                            case 350:
                                {
                                    msg_id = common.protocol.message_id.m2c_ntf_start_authentication;
                                    break;
                                }
                            case 351:
                                {
                                    msg_id = common.protocol.message_id.m2c_rep_authentication;
                                    break;
                                }
                            case 352:
                                {
                                    msg_id = common.protocol.message_id.m2c_rep_join_match;
                                    break;
                                }
                            case 353:
                                {
                                    msg_id = common.protocol.message_id.m2c_rep_cancel_match;
                                    break;
                                }
                            case 354:
                                {
                                    msg_id = common.protocol.message_id.m2c_ntf_cancel_match;
                                    break;
                                }
                            case 355:
                                {
                                    msg_id = common.protocol.message_id.m2c_ntf_succeed_match;
                                    break;
                                }
                            // The table draws no line between groups of members. A value such as
                            // 1002 arriving from the wire is stored exactly like any other, here
                            // as local_internal_session_closed.
                            case 1001:
                                {
                                    msg_id = common.protocol.message_id.local_internal_connected;
                                    break;
                                }
                            case 1002:
                                {
                                    msg_id = common.protocol.message_id.local_internal_session_closed;
                                    break;
                                }
                            case 1003:
                                {
                                    msg_id = common.protocol.message_id.local_internal_error_occurred;
                                    break;
                                }
                            // The largest accepted values are 10001 to 10003 and 10009, and 10004
                            // to 10008 have no case. All of them fit in a positive int32, so no
                            // valid member depends on how negative varints are read.
                            case 10001:
                                {
                                    msg_id = common.protocol.message_id.client_internal_ntf_connect;
                                    break;
                                }
                            case 10002:
                                {
                                    msg_id = common.protocol.message_id.client_internal_ntf_connected;
                                    break;
                                }
                            case 10003:
                                {
                                    msg_id = common.protocol.message_id.client_internal_ntf_disconnected;
                                    break;
                                }
                            case 10009:
                                {
                                    msg_id = common.protocol.message_id.client_internal_ntf_error;
                                    break;
                                }
                            // Every number without a case lands here, including any negative
                            // value. ThrowEnumException raises the error at once, so for such
                            // input the copy into obj.msg_id below never runs and the method
                            // returns nothing.
                            default:
                                {
                                    reader.ThrowEnumException(typeof(common.protocol.message_id), enumValue);
                                    break;
                                }
                        }
                        // The copy happens only after the switch has mapped the number. continue
                        // then jumps straight to the next header and skips the extension-data step
                        // at the bottom of the loop, which handles only field numbers that no case
                        // matches.
                        obj.msg_id = msg_id;
                        continue;
                    }
                // Field 2, result, is stored as read with no range check. The bytes 10 05 give
                // result 5, and a ten-byte varint of nine FF bytes ending in 01 gives -1.
                case 2:
                    {
                        if (obj == null)
                        {
                            common.protocol.g2c.ntf_join_stage created = new common.protocol.g2c.ntf_join_stage();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // ReadInt32 takes the varint as a signed 32-bit value, so a negative
                        // result sent in its ten-byte form comes back negative rather than being
                        // refused.
                        int result = reader.ReadInt32();
                        obj.result = result;
                        continue;
                    }
                // Field 3, stage_uid, is a 64-bit varint, so identifiers beyond the int32 range
                // come through intact. For example, 5000000000 needs 33 bits and therefore five
                // varint bytes.
                case 3:
                    {
                        if (obj == null)
                        {
                            common.protocol.g2c.ntf_join_stage created = new common.protocol.g2c.ntf_join_stage();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // The decoded value goes into obj at once. If field 3 appears twice, the
                        // later stage_uid replaces the earlier one.
                        long stage_uid = reader.ReadInt64();
                        obj.stage_uid = stage_uid;
                        continue;
                    }
            }
            // Execution reaches this point only for a field number that no case matched, since
            // each handled case ends in continue. The object is created here as well, so an
            // unknown field that comes before any known one still has a target.
            if (obj == null)
            {
                common.protocol.g2c.ntf_join_stage created = new common.protocol.g2c.ntf_join_stage();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            // The unknown field, header and payload together, is passed to obj's extension data
            // instead of being skipped. A field such as 4 therefore neither stops the read nor is
            // lost.
            reader.AppendExtensionData(obj);
        }
        // Catches input where the loop never allocated anything, meaning the input held no fields
        // at all. Callers therefore receive a non-null object even for zero bytes.
        if (obj == null)
        {
            common.protocol.g2c.ntf_join_stage created = new common.protocol.g2c.ntf_join_stage();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        // The returned reference is the caller's obj whenever one was supplied; a new instance is
        // returned only when obj came in as null.
        return obj;
    }

    /// <summary>
    /// Encodes an ntf_loading_wait into writer. obj must not be null, because GetType is called on
    /// it before anything else. Fields go out as 1, 2, 3 and then extension data. This matches the
    /// Read below, though that Read accepts the fields in any order. A message with a skipped
    /// msg_id and zero result shrinks to just the field 3 bytes plus any extension data.
    /// </summary>
    private static void Write(common.protocol.g2c.ntf_loading_wait obj, ProtoWriter writer)
    {
        // Only the exact ntf_loading_wait type may be written. An instance of a derived class is
        // rejected before any byte is emitted, because this method writes only the three fields
        // listed here.
        if (obj.GetType() != typeof(common.protocol.g2c.ntf_loading_wait))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(common.protocol.g2c.ntf_loading_wait), obj.GetType());
        }
        // Each member is read into a local once, and that copy is both tested and written, so the
        // value checked against the skip rule is the same value that gets encoded.
        common.protocol.message_id msg_id = obj.msg_id;
        // The message code is omitted when it equals g2c_ntf_loading_wait, so that
        // value is treated as the default on the wire. The matching Read never assigns msg_id when
        // field 1 is absent. A round trip therefore gives back this code only if a freshly
        // constructed ntf_loading_wait already holds it.
        if (msg_id != common.protocol.message_id.g2c_ntf_loading_wait)
        {
            // Header byte 08 is field 1 with varint wire type: (1 << 3) | 0. It sits inside the
            // skip test, so a skipped msg_id produces no bytes at all rather than a header with an
            // empty value.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // The switch on the enum decides the wire number, so what is sent comes from this
            // table and not from the enum's underlying integers. Renumbering enum members alone
            // would not change what goes out.
            common.protocol.message_id code = msg_id;
            // Each member is written as its fixed wire number, so changing a number here without
            // changing the matching Read case breaks decoding on the other side. For example,
            // client_internal_ntf_error is written as 10009.
            switch (code)
            {
                // none is written explicitly as 08 00, because the skip test compares against
                // g2c_ntf_loading_wait, not against zero. Read then maps 0 back to none instead of
                // leaving msg_id untouched.
                case common.protocol.message_id.none:
                    {
                        ProtoWriter.WriteInt32(0, writer);
                        break;
                    }
                // Written as 08 01. Each value from 1 to 127 takes a single varint byte after the
                // header.
                case common.protocol.message_id.c2g_req_authentication:
                    {
                        ProtoWriter.WriteInt32(1, writer);
                        break;
                    }
                case common.protocol.message_id.c2g_req_join_stage:
                    {
                        ProtoWriter.WriteInt32(2, writer);
                        break;
                    }
                case common.protocol.message_id.c2g_req_enter_room:
                    {
                        ProtoWriter.WriteInt32(3, writer);
                        break;
                    }
                case common.protocol.message_id.c2g_rep_player_action:
                    {
                        ProtoWriter.WriteInt32(4, writer);
                        break;
                    }
                case common.protocol.message_id.c2g_req_auto_play:
                    {
                        ProtoWriter.WriteInt32(5, writer);
                        break;
                    }
                case common.protocol.message_id.c2g_req_emoticon:
                    {
                        ProtoWriter.WriteInt32(6, writer);
                        break;
                    }
                // 20 goes out as 08 14.
                case common.protocol.message_id.c2g_req_exit_game:
                    {
                        ProtoWriter.WriteInt32(20, writer);
                        break;
                    }
                case common.protocol.message_id.c2g_req_ping:
                    {
                        ProtoWriter.WriteInt32(60, writer);
                        break;
                    }
                case common.protocol.message_id.c2g_req_cheat_open:
                    {
                        ProtoWriter.WriteInt32(90, writer);
                        break;
                    }
                case common.protocol.message_id.c2g_req_cheat_addcmd:
                    {
                        ProtoWriter.WriteInt32(91, writer);
                        break;
                    }
                case common.protocol.message_id.c2g_req_cheat_close:
                    {
                        ProtoWriter.WriteInt32(92, writer);
                        break;
                    }
                case common.protocol.message_id.c2g_req_reenter_stage:
                    {
                        ProtoWriter.WriteInt32(93, writer);
                        break;
                    }
                case common.protocol.message_id.c2g_req_validate_stage:
                    {
                        ProtoWriter.WriteInt32(94, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_ntf_start_authentication:
                    {
                        ProtoWriter.WriteInt32(100, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_rep_authentication:
                    {
                        ProtoWriter.WriteInt32(101, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_rep_validate_stage:
                    {
                        ProtoWriter.WriteInt32(102, writer);
                        break;
                    }
                // An ntf_loading_wait may carry any member, not only its own. g2c_ntf_join_stage
                // is written as 08 67, since 103 is below 128.
                case common.protocol.message_id.g2c_ntf_join_stage:
                    {
                        ProtoWriter.WriteInt32(103, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_rep_join_stage:
                    {
                        ProtoWriter.WriteInt32(104, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_ntf_start_game_reenter:
                    {
                        ProtoWriter.WriteInt32(105, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_rep_reenter_stage:
                    {
                        ProtoWriter.WriteInt32(106, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_rep_enter_room:
                    {
                        ProtoWriter.WriteInt32(200, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_ntf_enter_room:
                    {
                        ProtoWriter.WriteInt32(201, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_ntf_cheat_list:
                    {
                        ProtoWriter.WriteInt32(202, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_ntf_loading_wait:
                    {
                        ProtoWriter.WriteInt32(203, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_ntf_ready_game:
                    {
                        ProtoWriter.WriteInt32(204, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_ntf_show_all_player:
                    {
                        ProtoWriter.WriteInt32(205, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_ntf_select_player_turn_order:
                    {
                        ProtoWriter.WriteInt32(206, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_ntf_select_player_turn_order_result:
                    {
                        ProtoWriter.WriteInt32(207, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_ntf_start_game:
                    {
                        ProtoWriter.WriteInt32(208, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_ntf_user_bankruptcy:
                    {
                        ProtoWriter.WriteInt32(209, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_req_player_action:
                    {
                        ProtoWriter.WriteInt32(210, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_rep_player_action_result:
                    {
                        ProtoWriter.WriteInt32(211, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_ntf_player_action:
                    {
                        ProtoWriter.WriteInt32(212, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_ntf_player_action_result:
                    {
                        ProtoWriter.WriteInt32(213, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_ntf_auto_play:
                    {
                        ProtoWriter.WriteInt32(214, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_ntf_emoticon:
                    {
                        ProtoWriter.WriteInt32(215, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_ntf_exit_game:
                    {
                        ProtoWriter.WriteInt32(216, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_ntf_game_operation:
                    {
                        ProtoWriter.WriteInt32(217, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_ntf_game_reward:
                    {
                        ProtoWriter.WriteInt32(218, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_ntf_verify_gamestatus:
                    {
                        ProtoWriter.WriteInt32(219, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_ntf_system_message:
                    {
                        ProtoWriter.WriteInt32(220, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_ntf_system_message_cheat:
                    {
                        ProtoWriter.WriteInt32(221, writer);
                        break;
                    }
                case common.protocol.message_id.g2c_ntf_system_message_error:
                    {
                        ProtoWriter.WriteInt32(222, writer);
                        break;
                    }
                // 260 is written as 84 02. 260 mod 128 is 4; adding the continuation bit gives 84
                // in hex, and 260 >> 7 is 2.
                case common.protocol.message_id.g2c_rep_pong:
                    {
                        ProtoWriter.WriteInt32(260, writer);
                        break;
                    }
                // 300 is written as AC 02. 300 mod 128 is 44; adding 128 gives 172 (AC), and 300
                // >> 7 is 2.
                case common.protocol.message_id.c2m_req_authentication:
                    {
                        ProtoWriter.WriteInt32(300, writer);
                        break;
                    }
                case common.protocol.message_id.c2m_req_join_match:
                    {
                        ProtoWriter.WriteInt32(301, writer);
                        break;
                    }
                case common.protocol.message_id.c2m_req_cancel_match:
                    {
                        ProtoWriter.WriteInt32(302, writer);
                        break;
                    }
                case common.protocol.message_id.m2c_ntf_start_authentication:
                    {
                        ProtoWriter.WriteInt32(350, writer);
                        break;
                    }
                case common.protocol.message_id.m2c_rep_authentication:
                    {
                        ProtoWriter.WriteInt32(351, writer);
                        break;
                    }
                case common.protocol.message_id.m2c_rep_join_match:
                    {
                        ProtoWriter.WriteInt32(352, writer);
                        break;
                    }
                case common.protocol.message_id.m2c_rep_cancel_match:
                    {
                        ProtoWriter.WriteInt32(353, writer);
                        break;
                    }
                case common.protocol.message_id.m2c_ntf_cancel_match:
                    {
                        ProtoWriter.WriteInt32(354, writer);
                        break;
                    }
                case common.protocol.message_id.m2c_ntf_succeed_match:
                    {
                        ProtoWriter.WriteInt32(355, writer);
                        break;
                    }
                // 1001 is written as E9 07. 1001 mod 128 is 105; adding 128 gives 233 (E9), and
                // 1001 >> 7 is 7.
                case common.protocol.message_id.local_internal_connected:
                    {
                        ProtoWriter.WriteInt32(1001, writer);
                        break;
                    }
                case common.protocol.message_id.local_internal_session_closed:
                    {
                        ProtoWriter.WriteInt32(1002, writer);
                        break;
                    }
                case common.protocol.message_id.local_internal_error_occurred:
                    {
                        ProtoWriter.WriteInt32(1003, writer);
                        break;
                    }
                // 10001 still fits in two varint bytes, 91 4E, because it is below 16384. 10001
                // mod 128 is 17; adding 128 gives 145 (91), and 10001 >> 7 is 78 (4E).
                case common.protocol.message_id.client_internal_ntf_connect:
                    {
                        ProtoWriter.WriteInt32(10001, writer);
                        break;
                    }
                case common.protocol.message_id.client_internal_ntf_connected:
                    {
                        ProtoWriter.WriteInt32(10002, writer);
                        break;
                    }
                case common.protocol.message_id.client_internal_ntf_disconnected:
                    {
                        ProtoWriter.WriteInt32(10003, writer);
                        break;
                    }
                case common.protocol.message_id.client_internal_ntf_error:
                    {
                        ProtoWriter.WriteInt32(10009, writer);
                        break;
                    }
                // Reached for a message_id with no named case, such as an arbitrary integer cast
                // to the enum. The field 1 header is already in the writer by this point, so the
                // exception leaves the output ending in a header with no value.
                default:
                    {
                        ProtoWriter.ThrowEnumException(writer, code);
                        break;
                    }
            }
        }
        // result is skipped when zero, so Read cannot tell a zero result from a missing field and
        // leaves result at the target's existing value. Only zero is skipped: a negative result is
        // still written, and under protobuf's int32 varint rule -1 takes ten bytes. A result of 5
        // produces 10 05.
        int result = obj.result;
        if (result != 0)
        {
            // Header byte 10 is field 2 with varint wire type: (2 << 3) | 0 = 16.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(result, writer);
        }
        // wait_start_time has no skip test, so field 3 is emitted on every call. A zero time goes
        // out as 18 00. When read back, it overwrites whatever the target held, which an omitted
        // field would not do.
        long wait_start_time = obj.wait_start_time;
        // Header byte 18 is field 3 as varint: (3 << 3) | 0 = 24.
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt64(wait_start_time, writer);
        // Extension data goes last, after the known fields. Fields that a Read stored through
        // AppendExtensionData, such as an unknown field 4, are emitted again here, so reading a
        // message and writing it back keeps them.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes one ntf_loading_wait as the reverse of the Write above, with field 3 going to
    /// wait_start_time. Suppose a caller passes an existing object and the message has no field 1.
    /// Then obj.msg_id stays exactly what it was before the call, whatever that value is, rather
    /// than taking the value Write skipped.
    /// </summary>
    private static common.protocol.g2c.ntf_loading_wait Read(common.protocol.g2c.ntf_loading_wait obj, ProtoReader reader)
    {
        // Holds the decoded field 1 until the switch finishes. Its initial value exists only so
        // the compiler sees the local assigned before the copy below.
        common.protocol.message_id msg_id = default(common.protocol.message_id);
        int num;
        // Fields are handled in the order they arrive, not only in ascending order. If field 3
        // precedes field 1, both still decode, since each branch writes straight into obj.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Field 1 again holds message_id, decoded the same way as in the ntf_join_stage
                // Read. When Write skipped the field, this branch never runs.
                case 1:
                    {
                        // When the caller passes obj, this block is skipped and every decoded
                        // field lands on that instance. Otherwise the first field to arrive,
                        // whatever its number, creates the object.
                        if (obj == null)
                        {
                            common.protocol.g2c.ntf_loading_wait _obj = new common.protocol.g2c.ntf_loading_wait();
                            ProtoReader.NoteObject(_obj, reader);
                            obj = _obj;
                        }
                        // This maps the wire number back to the enum. It must stay in step with
                        // the Write switch, where 203 corresponds to
                        // g2c_ntf_loading_wait.
                        int enumValue = reader.ReadInt32();
                        switch (enumValue)
                        {
                            // A 0 here comes from Write encoding none explicitly, since Write
                            // skips only g2c_ntf_loading_wait. So none survives a round trip
                            // through field 1, while g2c_ntf_loading_wait is carried only by the
                            // field being absent.
                            case 0:
                                {
                                    msg_id = common.protocol.message_id.none;
                                    break;
                                }
                            case 1:
                                {
                                    msg_id = common.protocol.message_id.c2g_req_authentication;
                                    break;
                                }
                            case 2:
                                {
                                    msg_id = common.protocol.message_id.c2g_req_join_stage;
                                    break;
                                }
                            case 3:
                                {
                                    msg_id = common.protocol.message_id.c2g_req_enter_room;
                                    break;
                                }
                            case 4:
                                {
                                    msg_id = common.protocol.message_id.c2g_rep_player_action;
                                    break;
                                }
                            case 5:
                                {
                                    msg_id = common.protocol.message_id.c2g_req_auto_play;
                                    break;
                                }
                            case 6:
                                {
                                    msg_id = common.protocol.message_id.c2g_req_emoticon;
                                    break;
                                }
                            case 20:
                                {
                                    msg_id = common.protocol.message_id.c2g_req_exit_game;
                                    break;
                                }
                            case 60:
                                {
                                    msg_id = common.protocol.message_id.c2g_req_ping;
                                    break;
                                }
                            case 90:
                                {
                                    msg_id = common.protocol.message_id.c2g_req_cheat_open;
                                    break;
                                }
                            case 91:
                                {
                                    msg_id = common.protocol.message_id.c2g_req_cheat_addcmd;
                                    break;
                                }
                            case 92:
                                {
                                    msg_id = common.protocol.message_id.c2g_req_cheat_close;
                                    break;
                                }
                            case 93:
                                {
                                    msg_id = common.protocol.message_id.c2g_req_reenter_stage;
                                    break;
                                }
                            case 94:
                                {
                                    msg_id = common.protocol.message_id.c2g_req_validate_stage;
                                    break;
                                }
                            case 100:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_start_authentication;
                                    break;
                                }
                            case 101:
                                {
                                    msg_id = common.protocol.message_id.g2c_rep_authentication;
                                    break;
                                }
                            case 102:
                                {
                                    msg_id = common.protocol.message_id.g2c_rep_validate_stage;
                                    break;
                                }
                            case 103:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_join_stage;
                                    break;
                                }
                            case 104:
                                {
                                    msg_id = common.protocol.message_id.g2c_rep_join_stage;
                                    break;
                                }
                            case 105:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_start_game_reenter;
                                    break;
                                }
                            case 106:
                                {
                                    msg_id = common.protocol.message_id.g2c_rep_reenter_stage;
                                    break;
                                }
                            case 200:
                                {
                                    msg_id = common.protocol.message_id.g2c_rep_enter_room;
                                    break;
                                }
                            case 201:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_enter_room;
                                    break;
                                }
                            case 202:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_cheat_list;
                                    break;
                                }
                            case 203:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_loading_wait;
                                    break;
                                }
                            case 204:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_ready_game;
                                    break;
                                }
                            case 205:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_show_all_player;
                                    break;
                                }
                            case 206:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_select_player_turn_order;
                                    break;
                                }
                            case 207:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_select_player_turn_order_result;
                                    break;
                                }
                            case 208:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_start_game;
                                    break;
                                }
                            case 209:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_user_bankruptcy;
                                    break;
                                }
                            case 210:
                                {
                                    msg_id = common.protocol.message_id.g2c_req_player_action;
                                    break;
                                }
                            case 211:
                                {
                                    msg_id = common.protocol.message_id.g2c_rep_player_action_result;
                                    break;
                                }
                            case 212:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_player_action;
                                    break;
                                }
                            case 213:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_player_action_result;
                                    break;
                                }
                            case 214:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_auto_play;
                                    break;
                                }
                            case 215:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_emoticon;
                                    break;
                                }
                            case 216:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_exit_game;
                                    break;
                                }
                            case 217:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_game_operation;
                                    break;
                                }
                            case 218:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_game_reward;
                                    break;
                                }
                            case 219:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_verify_gamestatus;
                                    break;
                                }
                            case 220:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_system_message;
                                    break;
                                }
                            case 221:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_system_message_cheat;
                                    break;
                                }
                            case 222:
                                {
                                    msg_id = common.protocol.message_id.g2c_ntf_system_message_error;
                                    break;
                                }
                            case 260:
                                {
                                    msg_id = common.protocol.message_id.g2c_rep_pong;
                                    break;
                                }
                            case 300:
                                {
                                    msg_id = common.protocol.message_id.c2m_req_authentication;
                                    break;
                                }
                            case 301:
                                {
                                    msg_id = common.protocol.message_id.c2m_req_join_match;
                                    break;
                                }
                            case 302:
                                {
                                    msg_id = common.protocol.message_id.c2m_req_cancel_match;
                                    break;
                                }
                            case 350:
                                {
                                    msg_id = common.protocol.message_id.m2c_ntf_start_authentication;
                                    break;
                                }
                            case 351:
                                {
                                    msg_id = common.protocol.message_id.m2c_rep_authentication;
                                    break;
                                }
                            case 352:
                                {
                                    msg_id = common.protocol.message_id.m2c_rep_join_match;
                                    break;
                                }
                            case 353:
                                {
                                    msg_id = common.protocol.message_id.m2c_rep_cancel_match;
                                    break;
                                }
                            case 354:
                                {
                                    msg_id = common.protocol.message_id.m2c_ntf_cancel_match;
                                    break;
                                }
                            case 355:
                                {
                                    msg_id = common.protocol.message_id.m2c_ntf_succeed_match;
                                    break;
                                }
                            case 1001:
                                {
                                    msg_id = common.protocol.message_id.local_internal_connected;
                                    break;
                                }
                            case 1002:
                                {
                                    msg_id = common.protocol.message_id.local_internal_session_closed;
                                    break;
                                }
                            case 1003:
                                {
                                    msg_id = common.protocol.message_id.local_internal_error_occurred;
                                    break;
                                }
                            case 10001:
                                {
                                    msg_id = common.protocol.message_id.client_internal_ntf_connect;
                                    break;
                                }
                            case 10002:
                                {
                                    msg_id = common.protocol.message_id.client_internal_ntf_connected;
                                    break;
                                }
                            case 10003:
                                {
                                    msg_id = common.protocol.message_id.client_internal_ntf_disconnected;
                                    break;
                                }
                            // 10009 arrives as 99 4E. 10009 mod 128 is 25; adding 128 gives 153
                            // (99), and 10009 >> 7 is 78 (4E).
                            case 10009:
                                {
                                    msg_id = common.protocol.message_id.client_internal_ntf_error;
                                    break;
                                }
                            // A msg_id number this table lacks, such as 223, fails the entire read
                            // here. An unknown field number, by contrast, is kept as extension
                            // data: an unexpected enum value is treated as an error, but an
                            // unexpected field is not.
                            default:
                                {
                                    reader.ThrowEnumException(typeof(common.protocol.message_id), enumValue);
                                    break;
                                }
                        }
                        // Stored only after a successful mapping. A later field 1 in the same
                        // stream overwrites it, so the last occurrence wins.
                        obj.msg_id = msg_id;
                        continue;
                    }
                // Field 2 goes straight into result. It is missing whenever Write saw a zero
                // result, and in that case result keeps its constructed or caller-supplied value.
                case 2:
                    {
                        if (obj == null)
                        {
                            common.protocol.g2c.ntf_loading_wait created = new common.protocol.g2c.ntf_loading_wait();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // No range check is applied here either. A negative result that Write sent
                        // as ten bytes comes back as the same negative int.
                        int result = reader.ReadInt32();
                        obj.result = result;
                        continue;
                    }
                // Field 3 carries wait_start_time instead of a stage identifier. Apart from the
                // target member, this branch matches field 3 of the ntf_join_stage Read.
                case 3:
                    {
                        if (obj == null)
                        {
                            common.protocol.g2c.ntf_loading_wait created = new common.protocol.g2c.ntf_loading_wait();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Read as a signed 64-bit varint to match WriteInt64 in Write. That Write
                        // sends the field on every call, so its output always sets
                        // wait_start_time, even when the value is 0.
                        long wait_start_time = reader.ReadInt64();
                        obj.wait_start_time = wait_start_time;
                        continue;
                    }
            }
            // Only field numbers outside 1 to 3 arrive here, because each of those cases ends in
            // continue.
            if (obj == null)
            {
                common.protocol.g2c.ntf_loading_wait created = new common.protocol.g2c.ntf_loading_wait();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            // Keeping the unknown field on obj is what lets the closing AppendExtensionData in
            // Write send it out again.
            reader.AppendExtensionData(obj);
        }
        // Covers input with no fields. The result is a new object with constructor defaults, and
        // it is still registered with NoteObject like the other creation sites.
        if (obj == null)
        {
            common.protocol.g2c.ntf_loading_wait created = new common.protocol.g2c.ntf_loading_wait();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        // Returns the caller's obj when one was given, and otherwise the instance created inside
        // this method.
        return obj;
    }
}
