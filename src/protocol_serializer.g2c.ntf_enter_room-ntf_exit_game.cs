/*
 * Serializes two game-server-to-client notification messages in the protobuf wire format: it reads
 * ntf_enter_room and both writes and reads ntf_exit_game. Each Read loops over field headers from
 * a ProtoReader and creates its target object lazily, on the first field or at the end. It then
 * stores field 1 as a message_id looked up in an explicit code table, field 2 as an int32 result,
 * and field 3 as either a list of 64-bit user ids or a single user id. Write turns the same enum
 * back into codes with the inverse table and skips some fields when they hold default values.
 * Fields with unknown numbers are kept as extension data on the object, and Write appends them
 * again after the known fields.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using System;
using System.Collections.Generic;

    public sealed partial class protocol_serializer : TypeModel
    {
        /// <summary>
        /// Builds or fills an ntf_enter_room from the reader's current message. If the caller
        /// passes an existing obj, fields found on the wire are stored into that instance. Scalar
        /// fields are overwritten, and fields that do not appear keep their prior values. If obj is
        /// null, an instance is created the first time any field is seen, or at the end when there
        /// are none, so the method never returns null.
        /// </summary>
        private static global::common.protocol.g2c.ntf_enter_room Read(global::common.protocol.g2c.ntf_enter_room obj, ProtoReader source)
        {
            // Starts at default only so the variable is definitely assigned on every path. Each
            // known code overwrites it, and an unknown code throws before the value is ever stored
            // on the object.
            global::common.protocol.message_id regionValue = default(global::common.protocol.message_id);
            int num;
            // ReadFieldHeader returns 0 once the current message or stream is used up, which ends
            // the loop. Each positive value is a field number, and the switch below dispatches on
            // it. Fields can come in any order and can repeat, so a later scalar value replaces an
            // earlier one.
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                        // The object is created lazily inside each case, and it is registered with
                        // the reader before any value is stored on it. Every branch repeats this
                        // check because any field number may be the first one seen.
                        if(obj == null)
                        {
                            obj = new global::common.protocol.g2c.ntf_enter_room();
                            ProtoReader.NoteObject(obj, source);
                        }
                        int enumValue;
                        // The enum is carried on the wire as a plain varint int32 code, not as the
                        // enum's own numeric value. The switch below turns the code into a member.
                        enumValue = source.ReadInt32();
                        // Maps each wire code to its message_id member. For example, a code of 201
                        // becomes g2c_ntf_enter_room, and 10009 becomes client_internal_ntf_error.
                        // The codes are not contiguous: values in gaps such as 7 through 19 or 223
                        // through 259 match no case and fall to the default. This table must stay
                        // in step with the Write table and with the one in the other Read.
                        switch(enumValue)
                        {
                            case 0:
                                regionValue = global::common.protocol.message_id.none;
                                break;
                            case 1:
                                regionValue = global::common.protocol.message_id.c2g_req_authentication;
                                break;
                            case 2:
                                regionValue = global::common.protocol.message_id.c2g_req_join_stage;
                                break;
                            case 3:
                                regionValue = global::common.protocol.message_id.c2g_req_enter_room;
                                break;
                            case 4:
                                regionValue = global::common.protocol.message_id.c2g_rep_player_action;
                                break;
                            case 5:
                                regionValue = global::common.protocol.message_id.c2g_req_auto_play;
                                break;
                            case 6:
                                regionValue = global::common.protocol.message_id.c2g_req_emoticon;
                                break;
                            case 20:
                                regionValue = global::common.protocol.message_id.c2g_req_exit_game;
                                break;
                            case 60:
                                regionValue = global::common.protocol.message_id.c2g_req_ping;
                                break;
                            case 90:
                                regionValue = global::common.protocol.message_id.c2g_req_cheat_open;
                                break;
                            case 91:
                                regionValue = global::common.protocol.message_id.c2g_req_cheat_addcmd;
                                break;
                            case 92:
                                regionValue = global::common.protocol.message_id.c2g_req_cheat_close;
                                break;
                            case 93:
                                regionValue = global::common.protocol.message_id.c2g_req_reenter_stage;
                                break;
                            case 94:
                                regionValue = global::common.protocol.message_id.c2g_req_validate_stage;
                                break;
                            case 100:
                                regionValue = global::common.protocol.message_id.g2c_ntf_start_authentication;
                                break;
                            case 101:
                                regionValue = global::common.protocol.message_id.g2c_rep_authentication;
                                break;
                            case 102:
                                regionValue = global::common.protocol.message_id.g2c_rep_validate_stage;
                                break;
                            case 103:
                                regionValue = global::common.protocol.message_id.g2c_ntf_join_stage;
                                break;
                            case 104:
                                regionValue = global::common.protocol.message_id.g2c_rep_join_stage;
                                break;
                            case 105:
                                regionValue = global::common.protocol.message_id.g2c_ntf_start_game_reenter;
                                break;
                            case 106:
                                regionValue = global::common.protocol.message_id.g2c_rep_reenter_stage;
                                break;
                            case 200:
                                regionValue = global::common.protocol.message_id.g2c_rep_enter_room;
                                break;
                            case 201:
                                regionValue = global::common.protocol.message_id.g2c_ntf_enter_room;
                                break;
                            case 202:
                                regionValue = global::common.protocol.message_id.g2c_ntf_cheat_list;
                                break;
                            case 203:
                                regionValue = global::common.protocol.message_id.g2c_ntf_loading_wait;
                                break;
                            case 204:
                                regionValue = global::common.protocol.message_id.g2c_ntf_ready_game;
                                break;
                            case 205:
                                regionValue = global::common.protocol.message_id.g2c_ntf_show_all_player;
                                break;
                            case 206:
                                regionValue = global::common.protocol.message_id.g2c_ntf_select_player_turn_order;
                                break;
                            case 207:
                                regionValue = global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result;
                                break;
                            case 208:
                                regionValue = global::common.protocol.message_id.g2c_ntf_start_game;
                                break;
                            case 209:
                                regionValue = global::common.protocol.message_id.g2c_ntf_user_bankruptcy;
                                break;
                            case 210:
                                regionValue = global::common.protocol.message_id.g2c_req_player_action;
                                break;
                            case 211:
                                regionValue = global::common.protocol.message_id.g2c_rep_player_action_result;
                                break;
                            case 212:
                                regionValue = global::common.protocol.message_id.g2c_ntf_player_action;
                                break;
                            case 213:
                                regionValue = global::common.protocol.message_id.g2c_ntf_player_action_result;
                                break;
                            case 214:
                                regionValue = global::common.protocol.message_id.g2c_ntf_auto_play;
                                break;
                            case 215:
                                regionValue = global::common.protocol.message_id.g2c_ntf_emoticon;
                                break;
                            case 216:
                                regionValue = global::common.protocol.message_id.g2c_ntf_exit_game;
                                break;
                            case 217:
                                regionValue = global::common.protocol.message_id.g2c_ntf_game_operation;
                                break;
                            case 218:
                                regionValue = global::common.protocol.message_id.g2c_ntf_game_reward;
                                break;
                            case 219:
                                regionValue = global::common.protocol.message_id.g2c_ntf_verify_gamestatus;
                                break;
                            case 220:
                                regionValue = global::common.protocol.message_id.g2c_ntf_system_message;
                                break;
                            case 221:
                                regionValue = global::common.protocol.message_id.g2c_ntf_system_message_cheat;
                                break;
                            case 222:
                                regionValue = global::common.protocol.message_id.g2c_ntf_system_message_error;
                                break;
                            case 260:
                                regionValue = global::common.protocol.message_id.g2c_rep_pong;
                                break;
                            case 300:
                                regionValue = global::common.protocol.message_id.c2m_req_authentication;
                                break;
                            case 301:
                                regionValue = global::common.protocol.message_id.c2m_req_join_match;
                                break;
                            case 302:
                                regionValue = global::common.protocol.message_id.c2m_req_cancel_match;
                                break;
                            case 350:
                                regionValue = global::common.protocol.message_id.m2c_ntf_start_authentication;
                                break;
                            case 351:
                                regionValue = global::common.protocol.message_id.m2c_rep_authentication;
                                break;
                            case 352:
                                regionValue = global::common.protocol.message_id.m2c_rep_join_match;
                                break;
                            case 353:
                                regionValue = global::common.protocol.message_id.m2c_rep_cancel_match;
                                break;
                            case 354:
                                regionValue = global::common.protocol.message_id.m2c_ntf_cancel_match;
                                break;
                            case 355:
                                regionValue = global::common.protocol.message_id.m2c_ntf_succeed_match;
                                break;
                            case 1001:
                                regionValue = global::common.protocol.message_id.local_internal_connected;
                                break;
                            case 1002:
                                regionValue = global::common.protocol.message_id.local_internal_session_closed;
                                break;
                            case 1003:
                                regionValue = global::common.protocol.message_id.local_internal_error_occurred;
                                break;
                            case 10001:
                                regionValue = global::common.protocol.message_id.client_internal_ntf_connect;
                                break;
                            case 10002:
                                regionValue = global::common.protocol.message_id.client_internal_ntf_connected;
                                break;
                            case 10003:
                                regionValue = global::common.protocol.message_id.client_internal_ntf_disconnected;
                                break;
                            case 10009:
                                regionValue = global::common.protocol.message_id.client_internal_ntf_error;
                                break;
                            default:
                                // A code missing from the table makes the reader throw an enum
                                // exception. Because of that, the message is never returned with a
                                // guessed msg_id.
                                source.ThrowEnumException(typeof(global::common.protocol.message_id), enumValue);
                                break;
                        }
                        // Stored once after the lookup, unlike the other Read, which assigns
                        // obj.msg_id inside each case. If field 1 appears twice, the second code
                        // wins.
                        obj.msg_id = regionValue;
                        break;
                    case 2:
                        if(obj == null)
                        {
                            obj = new global::common.protocol.g2c.ntf_enter_room();
                            ProtoReader.NoteObject(obj, source);
                        }
                        // The raw int32 is stored with no range check. Negative values are
                        // accepted as read.
                        obj.result = source.ReadInt32();
                        break;
                    case 3:
                        if(obj == null)
                        {
                            obj = new global::common.protocol.g2c.ntf_enter_room();
                            ProtoReader.NoteObject(obj, source);
                        }
                        System.Collections.Generic.List<long> regionField;
                        // The repeated field is appended to whatever list the object already
                        // holds, so values from an earlier pass or from several field-3 runs build
                        // up instead of replacing each other.
                        regionField = obj.all_users;
                        if(regionField == null)
                        {
                            regionField = new System.Collections.Generic.List<long>();
                        }
                        // A repeated int64 can arrive in two encodings. In the unpacked form, each
                        // element is its own varint field 3. In the packed form, there is one
                        // length-delimited block (WireType.String) holding back-to-back varints.
                        // The wire type of the header that was just read decides which branch
                        // runs.
                        if(source.WireType != WireType.String)
                        {
                            int nums;
                            // Remembers the field number so the loop can tell whether the next
                            // header continues this same repeated field.
                            nums = source.FieldNumber;
                            do
                            {
                                // TryReadFieldHeader consumes the next header only when it carries
                                // the same field number. For example, three unpacked ids 7, 8 and
                                // 9 show up as three field-3 entries and are all added in this one
                                // pass. A header for another field is left for the outer loop to
                                // read.
                                regionField.Add(source.ReadInt64());
                            }
                            while(source.TryReadFieldHeader(nums));
                        }
                        else
                        {
                            SubItemToken regiontoken;
                            // Enters the length-delimited block. The returned token must be handed
                            // back to EndSubItem so the reader can return to the enclosing
                            // message's limits.
                            regiontoken = ProtoReader.StartSubItem(source);
                            // HasSubValue reports whether bytes remain inside the block, so this
                            // loop reads exactly the packed varints and stops at the block's end.
                            // An empty block adds nothing.
                            while(ProtoReader.HasSubValue(WireType.Variant, source))
                            {
                                regionField.Add(source.ReadInt64());
                            }
                            // Must pair with StartSubItem. If it were skipped, the reader would
                            // stay bounded to the block and the following fields would be misread.
                            ProtoReader.EndSubItem(regiontoken, source);
                        }
                        break;
                    default:
                        if(obj == null)
                        {
                            obj = new global::common.protocol.g2c.ntf_enter_room();
                            ProtoReader.NoteObject(obj, source);
                        }
                        // A field number this type does not know is not dropped. Its raw data is
                        // stored on the object as extension data, so a later Write can send it
                        // along again.
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            // Input with no fields at all, such as an empty message, still yields a fresh instance
            // holding only the values set when it was constructed.
            if(obj == null)
            {
                obj = new global::common.protocol.g2c.ntf_enter_room();
                ProtoReader.NoteObject(obj, source);
            }
            return obj;
        }

        /// <summary>
        /// Writes an ntf_exit_game as up to three known fields in the order 1, 2, 3, followed by
        /// any retained extension data. The reads below must decode the same numbers and wire
        /// types.
        /// </summary>
        private static void Write(global::common.protocol.g2c.ntf_exit_game obj, ProtoWriter dest)
        {
            // Only the exact type is accepted. An instance of a derived class makes the model
            // throw, because this writer knows only the base type's fields and would otherwise
            // lose the subclass data without notice.
            if (obj.GetType() != typeof(global::common.protocol.g2c.ntf_exit_game)) TypeModel.ThrowUnexpectedSubtype(typeof(global::common.protocol.g2c.ntf_exit_game), obj.GetType());

            global::common.protocol.message_id regionValue;
            regionValue = obj.msg_id;
            // The message id is left off the wire when it equals g2c_ntf_exit_game, so that value is
            // treated as the default. A reader that sees no field 1 keeps whatever msg_id the new
            // object already holds. Changing this skipped value without changing the type's own
            // default would silently alter the msg_id that readers see.
            if(regionValue != global::common.protocol.message_id.g2c_ntf_exit_game)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                global::common.protocol.message_id typedRegionValue = regionValue;
                // Each enum member is written as its fixed wire code. For example, c2g_req_validate_stage
                // is written as 94. This table is the inverse of the Read tables and must be kept
                // in step with them.
                switch(typedRegionValue)
                {
                    case global::common.protocol.message_id.none:
                        ProtoWriter.WriteInt32(0, dest);
                        break;
                    case global::common.protocol.message_id.c2g_req_authentication:
                        ProtoWriter.WriteInt32(1, dest);
                        break;
                    case global::common.protocol.message_id.c2g_req_join_stage:
                        ProtoWriter.WriteInt32(2, dest);
                        break;
                    case global::common.protocol.message_id.c2g_req_enter_room:
                        ProtoWriter.WriteInt32(3, dest);
                        break;
                    case global::common.protocol.message_id.c2g_rep_player_action:
                        ProtoWriter.WriteInt32(4, dest);
                        break;
                    case global::common.protocol.message_id.c2g_req_auto_play:
                        ProtoWriter.WriteInt32(5, dest);
                        break;
                    case global::common.protocol.message_id.c2g_req_emoticon:
                        ProtoWriter.WriteInt32(6, dest);
                        break;
                    case global::common.protocol.message_id.c2g_req_exit_game:
                        ProtoWriter.WriteInt32(20, dest);
                        break;
                    case global::common.protocol.message_id.c2g_req_ping:
                        ProtoWriter.WriteInt32(60, dest);
                        break;
                    case global::common.protocol.message_id.c2g_req_cheat_open:
                        ProtoWriter.WriteInt32(90, dest);
                        break;
                    case global::common.protocol.message_id.c2g_req_cheat_addcmd:
                        ProtoWriter.WriteInt32(91, dest);
                        break;
                    case global::common.protocol.message_id.c2g_req_cheat_close:
                        ProtoWriter.WriteInt32(92, dest);
                        break;
                    case global::common.protocol.message_id.c2g_req_reenter_stage:
                        ProtoWriter.WriteInt32(93, dest);
                        break;
                    case global::common.protocol.message_id.c2g_req_validate_stage:
                        ProtoWriter.WriteInt32(94, dest);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_start_authentication:
                        ProtoWriter.WriteInt32(100, dest);
                        break;
                    case global::common.protocol.message_id.g2c_rep_authentication:
                        ProtoWriter.WriteInt32(101, dest);
                        break;
                    case global::common.protocol.message_id.g2c_rep_validate_stage:
                        ProtoWriter.WriteInt32(102, dest);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_join_stage:
                        ProtoWriter.WriteInt32(103, dest);
                        break;
                    case global::common.protocol.message_id.g2c_rep_join_stage:
                        ProtoWriter.WriteInt32(104, dest);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_start_game_reenter:
                        ProtoWriter.WriteInt32(105, dest);
                        break;
                    case global::common.protocol.message_id.g2c_rep_reenter_stage:
                        ProtoWriter.WriteInt32(106, dest);
                        break;
                    case global::common.protocol.message_id.g2c_rep_enter_room:
                        ProtoWriter.WriteInt32(200, dest);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_enter_room:
                        ProtoWriter.WriteInt32(201, dest);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_cheat_list:
                        ProtoWriter.WriteInt32(202, dest);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_loading_wait:
                        ProtoWriter.WriteInt32(203, dest);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_ready_game:
                        ProtoWriter.WriteInt32(204, dest);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_show_all_player:
                        ProtoWriter.WriteInt32(205, dest);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_select_player_turn_order:
                        ProtoWriter.WriteInt32(206, dest);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result:
                        ProtoWriter.WriteInt32(207, dest);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_start_game:
                        ProtoWriter.WriteInt32(208, dest);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_user_bankruptcy:
                        ProtoWriter.WriteInt32(209, dest);
                        break;
                    case global::common.protocol.message_id.g2c_req_player_action:
                        ProtoWriter.WriteInt32(210, dest);
                        break;
                    case global::common.protocol.message_id.g2c_rep_player_action_result:
                        ProtoWriter.WriteInt32(211, dest);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_player_action:
                        ProtoWriter.WriteInt32(212, dest);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_player_action_result:
                        ProtoWriter.WriteInt32(213, dest);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_auto_play:
                        ProtoWriter.WriteInt32(214, dest);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_emoticon:
                        ProtoWriter.WriteInt32(215, dest);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_exit_game:
                        ProtoWriter.WriteInt32(216, dest);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_game_operation:
                        ProtoWriter.WriteInt32(217, dest);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_game_reward:
                        ProtoWriter.WriteInt32(218, dest);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_verify_gamestatus:
                        ProtoWriter.WriteInt32(219, dest);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_system_message:
                        ProtoWriter.WriteInt32(220, dest);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_system_message_cheat:
                        ProtoWriter.WriteInt32(221, dest);
                        break;
                    case global::common.protocol.message_id.g2c_ntf_system_message_error:
                        ProtoWriter.WriteInt32(222, dest);
                        break;
                    case global::common.protocol.message_id.g2c_rep_pong:
                        ProtoWriter.WriteInt32(260, dest);
                        break;
                    case global::common.protocol.message_id.c2m_req_authentication:
                        ProtoWriter.WriteInt32(300, dest);
                        break;
                    case global::common.protocol.message_id.c2m_req_join_match:
                        ProtoWriter.WriteInt32(301, dest);
                        break;
                    case global::common.protocol.message_id.c2m_req_cancel_match:
                        ProtoWriter.WriteInt32(302, dest);
                        break;
                    case global::common.protocol.message_id.m2c_ntf_start_authentication:
                        ProtoWriter.WriteInt32(350, dest);
                        break;
                    case global::common.protocol.message_id.m2c_rep_authentication:
                        ProtoWriter.WriteInt32(351, dest);
                        break;
                    case global::common.protocol.message_id.m2c_rep_join_match:
                        ProtoWriter.WriteInt32(352, dest);
                        break;
                    case global::common.protocol.message_id.m2c_rep_cancel_match:
                        ProtoWriter.WriteInt32(353, dest);
                        break;
                    case global::common.protocol.message_id.m2c_ntf_cancel_match:
                        ProtoWriter.WriteInt32(354, dest);
                        break;
                    case global::common.protocol.message_id.m2c_ntf_succeed_match:
                        ProtoWriter.WriteInt32(355, dest);
                        break;
                    case global::common.protocol.message_id.local_internal_connected:
                        ProtoWriter.WriteInt32(1001, dest);
                        break;
                    case global::common.protocol.message_id.local_internal_session_closed:
                        ProtoWriter.WriteInt32(1002, dest);
                        break;
                    case global::common.protocol.message_id.local_internal_error_occurred:
                        ProtoWriter.WriteInt32(1003, dest);
                        break;
                    case global::common.protocol.message_id.client_internal_ntf_connect:
                        ProtoWriter.WriteInt32(10001, dest);
                        break;
                    case global::common.protocol.message_id.client_internal_ntf_connected:
                        ProtoWriter.WriteInt32(10002, dest);
                        break;
                    case global::common.protocol.message_id.client_internal_ntf_disconnected:
                        ProtoWriter.WriteInt32(10003, dest);
                        break;
                    case global::common.protocol.message_id.client_internal_ntf_error:
                        ProtoWriter.WriteInt32(10009, dest);
                        break;
                    default:
                        // An enum value that is not a listed member, such as an integer cast to
                        // message_id, has no wire code and makes the writer throw. By then the
                        // field header has already been written.
                        ProtoWriter.ThrowEnumException(dest, regionValue);
                        break;
                }
            }
            int regionMinimum;
            // Zero is treated as the default and left off the wire. A reader that gets no field 2
            // leaves result as the new object holds it, so only a nonzero result is sent.
            regionMinimum = obj.result;
            if(regionMinimum != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(regionMinimum, dest);
            }
            long regionField;
            // Unlike msg_id and result, user_id has no default check. Field 3 is written every
            // time, even when the id is 0.
            regionField = obj.user_id;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt64(regionField, dest);
            // Runs after the known fields, so any unknown fields that Read stored on the object
            // follow fields 1 through 3 in the output.
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Builds or fills an ntf_exit_game with the same lazy-creation and merge rules as the
        /// ntf_enter_room reader, but field 3 is a single int64 instead of a list. It mirrors the
        /// Write above: the same field numbers, the same wire types, and the same code table read
        /// in the opposite direction.
        /// </summary>
        private static global::common.protocol.g2c.ntf_exit_game Read(global::common.protocol.g2c.ntf_exit_game obj, ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                        if(obj == null)
                        {
                            obj = new global::common.protocol.g2c.ntf_exit_game();
                            ProtoReader.NoteObject(obj, source);
                        }
                        int regionValue;
                        // The varint code read here is the one Write produces. For example, 216
                        // becomes g2c_ntf_exit_game, the value that Write skips because it is the
                        // default.
                        regionValue = source.ReadInt32();
                        // Assigns obj.msg_id directly in each case. Every entry must match the
                        // Write table, or a round trip would change the message id.
                        switch(regionValue)
                        {
                            case 0:
                                obj.msg_id = global::common.protocol.message_id.none;
                                break;
                            case 1:
                                obj.msg_id = global::common.protocol.message_id.c2g_req_authentication;
                                break;
                            case 2:
                                obj.msg_id = global::common.protocol.message_id.c2g_req_join_stage;
                                break;
                            case 3:
                                obj.msg_id = global::common.protocol.message_id.c2g_req_enter_room;
                                break;
                            case 4:
                                obj.msg_id = global::common.protocol.message_id.c2g_rep_player_action;
                                break;
                            case 5:
                                obj.msg_id = global::common.protocol.message_id.c2g_req_auto_play;
                                break;
                            case 6:
                                obj.msg_id = global::common.protocol.message_id.c2g_req_emoticon;
                                break;
                            case 20:
                                obj.msg_id = global::common.protocol.message_id.c2g_req_exit_game;
                                break;
                            case 60:
                                obj.msg_id = global::common.protocol.message_id.c2g_req_ping;
                                break;
                            case 90:
                                obj.msg_id = global::common.protocol.message_id.c2g_req_cheat_open;
                                break;
                            case 91:
                                obj.msg_id = global::common.protocol.message_id.c2g_req_cheat_addcmd;
                                break;
                            case 92:
                                obj.msg_id = global::common.protocol.message_id.c2g_req_cheat_close;
                                break;
                            case 93:
                                obj.msg_id = global::common.protocol.message_id.c2g_req_reenter_stage;
                                break;
                            case 94:
                                obj.msg_id = global::common.protocol.message_id.c2g_req_validate_stage;
                                break;
                            case 100:
                                obj.msg_id = global::common.protocol.message_id.g2c_ntf_start_authentication;
                                break;
                            case 101:
                                obj.msg_id = global::common.protocol.message_id.g2c_rep_authentication;
                                break;
                            case 102:
                                obj.msg_id = global::common.protocol.message_id.g2c_rep_validate_stage;
                                break;
                            case 103:
                                obj.msg_id = global::common.protocol.message_id.g2c_ntf_join_stage;
                                break;
                            case 104:
                                obj.msg_id = global::common.protocol.message_id.g2c_rep_join_stage;
                                break;
                            case 105:
                                obj.msg_id = global::common.protocol.message_id.g2c_ntf_start_game_reenter;
                                break;
                            case 106:
                                obj.msg_id = global::common.protocol.message_id.g2c_rep_reenter_stage;
                                break;
                            case 200:
                                obj.msg_id = global::common.protocol.message_id.g2c_rep_enter_room;
                                break;
                            case 201:
                                obj.msg_id = global::common.protocol.message_id.g2c_ntf_enter_room;
                                break;
                            case 202:
                                obj.msg_id = global::common.protocol.message_id.g2c_ntf_cheat_list;
                                break;
                            case 203:
                                obj.msg_id = global::common.protocol.message_id.g2c_ntf_loading_wait;
                                break;
                            case 204:
                                obj.msg_id = global::common.protocol.message_id.g2c_ntf_ready_game;
                                break;
                            case 205:
                                obj.msg_id = global::common.protocol.message_id.g2c_ntf_show_all_player;
                                break;
                            case 206:
                                obj.msg_id = global::common.protocol.message_id.g2c_ntf_select_player_turn_order;
                                break;
                            case 207:
                                obj.msg_id = global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result;
                                break;
                            case 208:
                                obj.msg_id = global::common.protocol.message_id.g2c_ntf_start_game;
                                break;
                            case 209:
                                obj.msg_id = global::common.protocol.message_id.g2c_ntf_user_bankruptcy;
                                break;
                            case 210:
                                obj.msg_id = global::common.protocol.message_id.g2c_req_player_action;
                                break;
                            case 211:
                                obj.msg_id = global::common.protocol.message_id.g2c_rep_player_action_result;
                                break;
                            case 212:
                                obj.msg_id = global::common.protocol.message_id.g2c_ntf_player_action;
                                break;
                            case 213:
                                obj.msg_id = global::common.protocol.message_id.g2c_ntf_player_action_result;
                                break;
                            case 214:
                                obj.msg_id = global::common.protocol.message_id.g2c_ntf_auto_play;
                                break;
                            case 215:
                                obj.msg_id = global::common.protocol.message_id.g2c_ntf_emoticon;
                                break;
                            case 216:
                                obj.msg_id = global::common.protocol.message_id.g2c_ntf_exit_game;
                                break;
                            case 217:
                                obj.msg_id = global::common.protocol.message_id.g2c_ntf_game_operation;
                                break;
                            case 218:
                                obj.msg_id = global::common.protocol.message_id.g2c_ntf_game_reward;
                                break;
                            case 219:
                                obj.msg_id = global::common.protocol.message_id.g2c_ntf_verify_gamestatus;
                                break;
                            case 220:
                                obj.msg_id = global::common.protocol.message_id.g2c_ntf_system_message;
                                break;
                            case 221:
                                obj.msg_id = global::common.protocol.message_id.g2c_ntf_system_message_cheat;
                                break;
                            case 222:
                                obj.msg_id = global::common.protocol.message_id.g2c_ntf_system_message_error;
                                break;
                            case 260:
                                obj.msg_id = global::common.protocol.message_id.g2c_rep_pong;
                                break;
                            case 300:
                                obj.msg_id = global::common.protocol.message_id.c2m_req_authentication;
                                break;
                            case 301:
                                obj.msg_id = global::common.protocol.message_id.c2m_req_join_match;
                                break;
                            case 302:
                                obj.msg_id = global::common.protocol.message_id.c2m_req_cancel_match;
                                break;
                            case 350:
                                obj.msg_id = global::common.protocol.message_id.m2c_ntf_start_authentication;
                                break;
                            case 351:
                                obj.msg_id = global::common.protocol.message_id.m2c_rep_authentication;
                                break;
                            case 352:
                                obj.msg_id = global::common.protocol.message_id.m2c_rep_join_match;
                                break;
                            case 353:
                                obj.msg_id = global::common.protocol.message_id.m2c_rep_cancel_match;
                                break;
                            case 354:
                                obj.msg_id = global::common.protocol.message_id.m2c_ntf_cancel_match;
                                break;
                            case 355:
                                obj.msg_id = global::common.protocol.message_id.m2c_ntf_succeed_match;
                                break;
                            case 1001:
                                obj.msg_id = global::common.protocol.message_id.local_internal_connected;
                                break;
                            case 1002:
                                obj.msg_id = global::common.protocol.message_id.local_internal_session_closed;
                                break;
                            case 1003:
                                obj.msg_id = global::common.protocol.message_id.local_internal_error_occurred;
                                break;
                            case 10001:
                                obj.msg_id = global::common.protocol.message_id.client_internal_ntf_connect;
                                break;
                            case 10002:
                                obj.msg_id = global::common.protocol.message_id.client_internal_ntf_connected;
                                break;
                            case 10003:
                                obj.msg_id = global::common.protocol.message_id.client_internal_ntf_disconnected;
                                break;
                            case 10009:
                                obj.msg_id = global::common.protocol.message_id.client_internal_ntf_error;
                                break;
                            default:
                                // A code that is not listed throws before msg_id is touched, so
                                // the object never holds a value that Write could not encode
                                // again.
                                source.ThrowEnumException(typeof(global::common.protocol.message_id), regionValue);
                                break;
                        }
                        break;
                    case 2:
                        if(obj == null)
                        {
                            obj = new global::common.protocol.g2c.ntf_exit_game();
                            ProtoReader.NoteObject(obj, source);
                        }
                        // Read as a raw int32. When Write skipped a zero result, this case never
                        // runs, and result keeps its constructed value.
                        obj.result = source.ReadInt32();
                        break;
                    case 3:
                        if(obj == null)
                        {
                            obj = new global::common.protocol.g2c.ntf_exit_game();
                            ProtoReader.NoteObject(obj, source);
                        }
                        // A repeated field 3 overwrites the earlier value, so the last id on the
                        // wire wins.
                        obj.user_id = source.ReadInt64();
                        break;
                    default:
                        if(obj == null)
                        {
                            obj = new global::common.protocol.g2c.ntf_exit_game();
                            ProtoReader.NoteObject(obj, source);
                        }
                        // Unknown field numbers are kept as extension data, and Write appends them
                        // again after user_id.
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            // When the input has no fields, a fresh instance is still returned. Its msg_id, result
            // and user_id are whatever the type's construction gives them.
            if(obj == null)
            {
                obj = new global::common.protocol.g2c.ntf_exit_game();
                ProtoReader.NoteObject(obj, source);
            }
            return obj;
        }
    }
