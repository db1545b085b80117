/*
 * Reads protobuf wire data into rep_authentication and rep_cancel_match objects and writes
 * rep_cancel_match back out, as part of a protobuf-net TypeModel. Each reader loops over field
 * headers. If the caller passed null, it creates and registers the target object on the first
 * field. It then converts field 1 from a wire number to a message_id through a fixed table, stores
 * the other known fields, and keeps any other field as extension data. The writer checks that the
 * object is exactly rep_cancel_match, emits field 1 unless it holds its skip value, emits field 2
 * only when nonzero, then appends stored extension data. The number tables in the writer and in
 * both readers have to agree entry for entry, or a message would change meaning on a round trip.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using global::System;

public sealed partial class protocol_serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills a rep_authentication from the reader, or builds a new one when instance is null, and
    /// returns it. Known fields are 1 (msg_id as a varint), 2 (result as a varint) and 3
    /// (auth_token as a string). Fields may arrive in any order, and a repeated field overwrites
    /// the earlier value, so the last occurrence wins. When a non-null instance is passed in,
    /// fields absent from the data keep their existing values, which makes this a merge rather than
    /// a reset.
    /// </summary>
    private static common.protocol.m2c.rep_authentication Read(common.protocol.m2c.rep_authentication instance, ProtoBuf.ProtoReader source)
    {
        // Scratch holder for the decoded message_id. It is copied into instance.msg_id only after
        // a field 1 entry has been translated, so a message without field 1 never touches msg_id.
        common.protocol.message_id val = default;
        int num;
        // ReadFieldHeader yields the next field number and returns zero when the message ends,
        // which ends the loop. For the bytes 08 E1 02 10 05, the first pass gets field 1, the
        // second gets field 2, and the third call returns zero.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // Holds the integer just read for field 1 or 2; each branch reads it afresh, so
            // nothing in it carries over between loop passes.
            int raw;
            if (num == 1)
            {
                // The object is created lazily at the first field of any kind, so a
                // caller-supplied instance is used as is. The same null check is repeated in every
                // branch because any field may come first.
                if (instance == null)
                {
                    common.protocol.m2c.rep_authentication rep_authentication = new common.protocol.m2c.rep_authentication();
                    // Registers the freshly made object with the reader before any field is stored
                    // on it. Every creation point in this method does the same, so a new creation
                    // path should include this call too.
                    ProtoBuf.ProtoReader.NoteObject(rep_authentication, source);
                    instance = rep_authentication;
                }
                // Field 1 travels as a varint. In the example bytes E1 02, the low seven bits of
                // E1 give 97 and 02 adds 2 × 128, so raw is 353.
                raw = source.ReadInt32();
                // Translates the wire number to a member by explicit listing, not by casting, so
                // only listed numbers are accepted: 0 to 6, 20, 60, 90 to 94, 100 to 106, 200 to
                // 222, 260, 300 to 302, 350 to 355, 1001 to 1003, 10001 to 10003 and 10009. A raw
                // of 351, for example, yields m2c_rep_authentication.
                switch (raw)
                {
                    // Zero maps to the enum's default value, which is the member whose underlying
                    // value is zero, or plain zero if no member has it.
                    case 0:
                        val = default(common.protocol.message_id);
                        break;
                    case 1:
                        // Each wire number names its member directly, so whether a member's
                        // underlying value equals its wire number does not matter here.
                        // Renumbering the enum alone would not change which member a given wire
                        // number produces.
                        val = common.protocol.message_id.c2g_req_authentication;
                        break;
                    case 2:
                        val = common.protocol.message_id.c2g_req_join_stage;
                        break;
                    case 3:
                        val = common.protocol.message_id.c2g_req_enter_room;
                        break;
                    case 4:
                        val = common.protocol.message_id.c2g_rep_player_action;
                        break;
                    case 5:
                        val = common.protocol.message_id.c2g_req_auto_play;
                        break;
                    case 6:
                        val = common.protocol.message_id.c2g_req_emoticon;
                        break;
                    // Numbers 7 to 19 are not listed, so a peer sending, say, 10 reaches the
                    // default branch and the read fails.
                    case 20:
                        val = common.protocol.message_id.c2g_req_exit_game;
                        break;
                    case 60:
                        val = common.protocol.message_id.c2g_req_ping;
                        break;
                    case 90:
                        val = common.protocol.message_id.c2g_req_cheat_open;
                        break;
                    case 91:
                        val = common.protocol.message_id.c2g_req_cheat_addcmd;
                        break;
                    case 92:
                        val = common.protocol.message_id.c2g_req_cheat_close;
                        break;
                    case 93:
                        val = common.protocol.message_id.c2g_req_reenter_stage;
                        break;
                    case 94:
                        val = common.protocol.message_id.c2g_req_validate_stage;
                        break;
                    case 100:
                        val = common.protocol.message_id.g2c_ntf_start_authentication;
                        break;
                    case 101:
                        val = common.protocol.message_id.g2c_rep_authentication;
                        break;
                    case 102:
                        val = common.protocol.message_id.g2c_rep_validate_stage;
                        break;
                    case 103:
                        val = common.protocol.message_id.g2c_ntf_join_stage;
                        break;
                    case 104:
                        val = common.protocol.message_id.g2c_rep_join_stage;
                        break;
                    case 105:
                        val = common.protocol.message_id.g2c_ntf_start_game_reenter;
                        break;
                    case 106:
                        val = common.protocol.message_id.g2c_rep_reenter_stage;
                        break;
                    case 200:
                        val = common.protocol.message_id.g2c_rep_enter_room;
                        break;
                    case 201:
                        val = common.protocol.message_id.g2c_ntf_enter_room;
                        break;
                    case 202:
                        val = common.protocol.message_id.g2c_ntf_cheat_list;
                        break;
                    case 203:
                        val = common.protocol.message_id.g2c_ntf_loading_wait;
                        break;
                    case 204:
                        val = common.protocol.message_id.g2c_ntf_ready_game;
                        break;
                    case 205:
                        val = common.protocol.message_id.g2c_ntf_show_all_player;
                        break;
                    case 206:
                        val = common.protocol.message_id.g2c_ntf_select_player_turn_order;
                        break;
                    case 207:
                        val = common.protocol.message_id.g2c_ntf_select_player_turn_order_result;
                        break;
                    case 208:
                        val = common.protocol.message_id.g2c_ntf_start_game;
                        break;
                    case 209:
                        val = common.protocol.message_id.g2c_ntf_user_bankruptcy;
                        break;
                    case 210:
                        val = common.protocol.message_id.g2c_req_player_action;
                        break;
                    case 211:
                        val = common.protocol.message_id.g2c_rep_player_action_result;
                        break;
                    case 212:
                        val = common.protocol.message_id.g2c_ntf_player_action;
                        break;
                    case 213:
                        val = common.protocol.message_id.g2c_ntf_player_action_result;
                        break;
                    case 214:
                        val = common.protocol.message_id.g2c_ntf_auto_play;
                        break;
                    case 215:
                        val = common.protocol.message_id.g2c_ntf_emoticon;
                        break;
                    case 216:
                        val = common.protocol.message_id.g2c_ntf_exit_game;
                        break;
                    case 217:
                        val = common.protocol.message_id.g2c_ntf_game_operation;
                        break;
                    case 218:
                        val = common.protocol.message_id.g2c_ntf_game_reward;
                        break;
                    case 219:
                        val = common.protocol.message_id.g2c_ntf_verify_gamestatus;
                        break;
                    case 220:
                        val = common.protocol.message_id.g2c_ntf_system_message;
                        break;
                    case 221:
                        val = common.protocol.message_id.g2c_ntf_system_message_cheat;
                        break;
                    case 222:
                        val = common.protocol.message_id.g2c_ntf_system_message_error;
                        break;
                    case 260:
                        val = common.protocol.message_id.g2c_rep_pong;
                        break;
                    case 300:
                        val = common.protocol.message_id.c2m_req_authentication;
                        break;
                    case 301:
                        val = common.protocol.message_id.c2m_req_join_match;
                        break;
                    case 302:
                        val = common.protocol.message_id.c2m_req_cancel_match;
                        break;
                    case 350:
                        val = common.protocol.message_id.m2c_ntf_start_authentication;
                        break;
                    case 351:
                        val = common.protocol.message_id.m2c_rep_authentication;
                        break;
                    case 352:
                        val = common.protocol.message_id.m2c_rep_join_match;
                        break;
                    case 353:
                        val = common.protocol.message_id.m2c_rep_cancel_match;
                        break;
                    case 354:
                        val = common.protocol.message_id.m2c_ntf_cancel_match;
                        break;
                    case 355:
                        val = common.protocol.message_id.m2c_ntf_succeed_match;
                        break;
                    case 1001:
                        val = common.protocol.message_id.local_internal_connected;
                        break;
                    case 1002:
                        val = common.protocol.message_id.local_internal_session_closed;
                        break;
                    case 1003:
                        val = common.protocol.message_id.local_internal_error_occurred;
                        break;
                    case 10001:
                        val = common.protocol.message_id.client_internal_ntf_connect;
                        break;
                    case 10002:
                        val = common.protocol.message_id.client_internal_ntf_connected;
                        break;
                    case 10003:
                        val = common.protocol.message_id.client_internal_ntf_disconnected;
                        break;
                    case 10009:
                        val = common.protocol.message_id.client_internal_ntf_error;
                        break;
                    // An unlisted number makes the reader throw, passing raw along with the enum
                    // type; the break after it only satisfies the switch syntax. Fields already
                    // stored on a caller-supplied instance before this point remain stored.
                    default:
                        source.ThrowEnumException(typeof(common.protocol.message_id), raw);
                        break;
                }
                // Stored only after a successful translation; if field 1 appears twice, the second
                // value replaces the first.
                instance.msg_id = val;
            }
            else if (num == 2)
            {
                if (instance == null)
                {
                    common.protocol.m2c.rep_authentication created = new common.protocol.m2c.rep_authentication();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // Result is a plain int32 varint with no translation or range check, so any value,
                // including a negative one, is stored as read. For the bytes 10 05 it becomes 5.
                raw = source.ReadInt32();
                instance.result = raw;
            }
            else if (num == 3)
            {
                if (instance == null)
                {
                    common.protocol.m2c.rep_authentication created = new common.protocol.m2c.rep_authentication();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // Field 3 is length-delimited (tag byte 1A). ReadString consumes the length prefix
                // and the text together, so the next header read starts right after the string.
                string text = source.ReadString();
                // A null from ReadString leaves auth_token at its previous value rather than
                // clearing it.
                if (text != null)
                {
                    instance.auth_token = text;
                }
            }
            else
            {
                if (instance == null)
                {
                    common.protocol.m2c.rep_authentication created = new common.protocol.m2c.rep_authentication();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // Any other field number, for example 4, is not dropped. AppendExtensionData
                // consumes its payload and keeps it on the instance, so the loop can continue with
                // the next header and the data stays attached to the object.
                source.AppendExtensionData(instance);
            }
        }
        // With empty input the loop never runs, so this creates and registers a default object;
        // the method never hands back null.
        if (instance == null)
        {
            common.protocol.m2c.rep_authentication created = new common.protocol.m2c.rep_authentication();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        // Returns the caller's object when one was supplied, otherwise the one created above.
        return instance;
    }

    /// <summary>
    /// Serializes a rep_cancel_match into dest as up to two known fields, in ascending field order,
    /// followed by any extension data. instance is dereferenced at once, so a null instance fails
    /// before any byte is written.
    /// </summary>
    private static void Write(common.protocol.m2c.rep_cancel_match instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass instance is rejected here before any bytes
        // reach dest, since this writer emits only the fields of rep_cancel_match.
        if (instance.GetType() != typeof(common.protocol.m2c.rep_cancel_match))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.protocol.m2c.rep_cancel_match), instance.GetType());
        }
        // Read once into a local so the guard and the switch below test the same value.
        common.protocol.message_id msg_id = instance.msg_id;
        // When msg_id equals m2c_rep_cancel_match, field 1 is left out entirely, so the bytes
        // carry no message type. On the read side an absent field 1 means msg_id is never assigned
        // and keeps whatever value the object was constructed with. Any change to this skipped
        // value must be matched by the reader and by the type's construction.
        if (msg_id != common.protocol.message_id.m2c_rep_cancel_match)
        {
            // Field 1 with wire type Variant, which encodes as the single tag byte 08 that the
            // readers decode back to field 1.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            // Mirrors the readers' table in reverse, member to number. For example,
            // c2m_req_join_match gives 301, written as AD 02: 301 mod 128 is 45, 45 with the high
            // bit set is AD, and 301 divided by 128 is 2.
            switch (msg_id)
            {
                // Writes 0 for the enum's default value, which the readers turn back into the same
                // default.
                case default(common.protocol.message_id):
                    ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                case common.protocol.message_id.c2g_req_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case common.protocol.message_id.c2g_req_join_stage:
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case common.protocol.message_id.c2g_req_enter_room:
                    ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case common.protocol.message_id.c2g_rep_player_action:
                    ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                case common.protocol.message_id.c2g_req_auto_play:
                    ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    break;
                case common.protocol.message_id.c2g_req_emoticon:
                    ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                    break;
                case common.protocol.message_id.c2g_req_exit_game:
                    ProtoBuf.ProtoWriter.WriteInt32(20, dest);
                    break;
                case common.protocol.message_id.c2g_req_ping:
                    ProtoBuf.ProtoWriter.WriteInt32(60, dest);
                    break;
                case common.protocol.message_id.c2g_req_cheat_open:
                    ProtoBuf.ProtoWriter.WriteInt32(90, dest);
                    break;
                case common.protocol.message_id.c2g_req_cheat_addcmd:
                    ProtoBuf.ProtoWriter.WriteInt32(91, dest);
                    break;
                case common.protocol.message_id.c2g_req_cheat_close:
                    ProtoBuf.ProtoWriter.WriteInt32(92, dest);
                    break;
                case common.protocol.message_id.c2g_req_reenter_stage:
                    ProtoBuf.ProtoWriter.WriteInt32(93, dest);
                    break;
                case common.protocol.message_id.c2g_req_validate_stage:
                    ProtoBuf.ProtoWriter.WriteInt32(94, dest);
                    break;
                case common.protocol.message_id.g2c_ntf_start_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(100, dest);
                    break;
                case common.protocol.message_id.g2c_rep_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(101, dest);
                    break;
                case common.protocol.message_id.g2c_rep_validate_stage:
                    ProtoBuf.ProtoWriter.WriteInt32(102, dest);
                    break;
                case common.protocol.message_id.g2c_ntf_join_stage:
                    ProtoBuf.ProtoWriter.WriteInt32(103, dest);
                    break;
                case common.protocol.message_id.g2c_rep_join_stage:
                    ProtoBuf.ProtoWriter.WriteInt32(104, dest);
                    break;
                case common.protocol.message_id.g2c_ntf_start_game_reenter:
                    ProtoBuf.ProtoWriter.WriteInt32(105, dest);
                    break;
                case common.protocol.message_id.g2c_rep_reenter_stage:
                    ProtoBuf.ProtoWriter.WriteInt32(106, dest);
                    break;
                case common.protocol.message_id.g2c_rep_enter_room:
                    ProtoBuf.ProtoWriter.WriteInt32(200, dest);
                    break;
                case common.protocol.message_id.g2c_ntf_enter_room:
                    ProtoBuf.ProtoWriter.WriteInt32(201, dest);
                    break;
                case common.protocol.message_id.g2c_ntf_cheat_list:
                    ProtoBuf.ProtoWriter.WriteInt32(202, dest);
                    break;
                case common.protocol.message_id.g2c_ntf_loading_wait:
                    ProtoBuf.ProtoWriter.WriteInt32(203, dest);
                    break;
                case common.protocol.message_id.g2c_ntf_ready_game:
                    ProtoBuf.ProtoWriter.WriteInt32(204, dest);
                    break;
                case common.protocol.message_id.g2c_ntf_show_all_player:
                    ProtoBuf.ProtoWriter.WriteInt32(205, dest);
                    break;
                case common.protocol.message_id.g2c_ntf_select_player_turn_order:
                    ProtoBuf.ProtoWriter.WriteInt32(206, dest);
                    break;
                case common.protocol.message_id.g2c_ntf_select_player_turn_order_result:
                    ProtoBuf.ProtoWriter.WriteInt32(207, dest);
                    break;
                case common.protocol.message_id.g2c_ntf_start_game:
                    ProtoBuf.ProtoWriter.WriteInt32(208, dest);
                    break;
                case common.protocol.message_id.g2c_ntf_user_bankruptcy:
                    ProtoBuf.ProtoWriter.WriteInt32(209, dest);
                    break;
                case common.protocol.message_id.g2c_req_player_action:
                    ProtoBuf.ProtoWriter.WriteInt32(210, dest);
                    break;
                case common.protocol.message_id.g2c_rep_player_action_result:
                    ProtoBuf.ProtoWriter.WriteInt32(211, dest);
                    break;
                case common.protocol.message_id.g2c_ntf_player_action:
                    ProtoBuf.ProtoWriter.WriteInt32(212, dest);
                    break;
                case common.protocol.message_id.g2c_ntf_player_action_result:
                    ProtoBuf.ProtoWriter.WriteInt32(213, dest);
                    break;
                case common.protocol.message_id.g2c_ntf_auto_play:
                    ProtoBuf.ProtoWriter.WriteInt32(214, dest);
                    break;
                case common.protocol.message_id.g2c_ntf_emoticon:
                    ProtoBuf.ProtoWriter.WriteInt32(215, dest);
                    break;
                case common.protocol.message_id.g2c_ntf_exit_game:
                    ProtoBuf.ProtoWriter.WriteInt32(216, dest);
                    break;
                case common.protocol.message_id.g2c_ntf_game_operation:
                    ProtoBuf.ProtoWriter.WriteInt32(217, dest);
                    break;
                case common.protocol.message_id.g2c_ntf_game_reward:
                    ProtoBuf.ProtoWriter.WriteInt32(218, dest);
                    break;
                case common.protocol.message_id.g2c_ntf_verify_gamestatus:
                    ProtoBuf.ProtoWriter.WriteInt32(219, dest);
                    break;
                case common.protocol.message_id.g2c_ntf_system_message:
                    ProtoBuf.ProtoWriter.WriteInt32(220, dest);
                    break;
                case common.protocol.message_id.g2c_ntf_system_message_cheat:
                    ProtoBuf.ProtoWriter.WriteInt32(221, dest);
                    break;
                case common.protocol.message_id.g2c_ntf_system_message_error:
                    ProtoBuf.ProtoWriter.WriteInt32(222, dest);
                    break;
                // Every case writes a literal number, so the bytes depend on this table and not on
                // the enum's underlying values; g2c_rep_pong goes out as 260.
                case common.protocol.message_id.g2c_rep_pong:
                    ProtoBuf.ProtoWriter.WriteInt32(260, dest);
                    break;
                case common.protocol.message_id.c2m_req_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(300, dest);
                    break;
                case common.protocol.message_id.c2m_req_join_match:
                    ProtoBuf.ProtoWriter.WriteInt32(301, dest);
                    break;
                case common.protocol.message_id.c2m_req_cancel_match:
                    ProtoBuf.ProtoWriter.WriteInt32(302, dest);
                    break;
                case common.protocol.message_id.m2c_ntf_start_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(350, dest);
                    break;
                case common.protocol.message_id.m2c_rep_authentication:
                    ProtoBuf.ProtoWriter.WriteInt32(351, dest);
                    break;
                case common.protocol.message_id.m2c_rep_join_match:
                    ProtoBuf.ProtoWriter.WriteInt32(352, dest);
                    break;
                case common.protocol.message_id.m2c_rep_cancel_match:
                    ProtoBuf.ProtoWriter.WriteInt32(353, dest);
                    break;
                case common.protocol.message_id.m2c_ntf_cancel_match:
                    ProtoBuf.ProtoWriter.WriteInt32(354, dest);
                    break;
                case common.protocol.message_id.m2c_ntf_succeed_match:
                    ProtoBuf.ProtoWriter.WriteInt32(355, dest);
                    break;
                case common.protocol.message_id.local_internal_connected:
                    ProtoBuf.ProtoWriter.WriteInt32(1001, dest);
                    break;
                case common.protocol.message_id.local_internal_session_closed:
                    ProtoBuf.ProtoWriter.WriteInt32(1002, dest);
                    break;
                case common.protocol.message_id.local_internal_error_occurred:
                    ProtoBuf.ProtoWriter.WriteInt32(1003, dest);
                    break;
                case common.protocol.message_id.client_internal_ntf_connect:
                    ProtoBuf.ProtoWriter.WriteInt32(10001, dest);
                    break;
                case common.protocol.message_id.client_internal_ntf_connected:
                    ProtoBuf.ProtoWriter.WriteInt32(10002, dest);
                    break;
                case common.protocol.message_id.client_internal_ntf_disconnected:
                    ProtoBuf.ProtoWriter.WriteInt32(10003, dest);
                    break;
                case common.protocol.message_id.client_internal_ntf_error:
                    ProtoBuf.ProtoWriter.WriteInt32(10009, dest);
                    break;
                // A msg_id with no case here, such as an integer cast to the enum that matches no
                // listed member, makes the writer throw. The tag byte for field 1 has already been
                // written to dest at that point.
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, msg_id);
                    break;
            }
        }
        int result = instance.result;
        // Zero is never written, so a reader of these bytes does not assign result and leaves it
        // as the object was constructed.
        if (result != 0)
        {
            // Field 2 is a varint with tag byte 10, so a result of 5 becomes 10 05. A negative
            // result is still written; under protobuf's int32 varint rules it takes ten bytes
            // because the value is sign-extended to 64 bits.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(result, dest);
        }
        // Writes back whatever unknown fields a reader stored on this object, after the known
        // fields. Data this code does not interpret therefore survives a read followed by a write.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Same shape as the rep_authentication reader, but only fields 1 and 2 are known here. A field
    /// 3, which the other reader treats as auth_token, ends up as extension data on this type.
    /// Fields may repeat and the last one wins, and a caller-supplied instance is merged into
    /// rather than cleared.
    /// </summary>
    private static common.protocol.m2c.rep_cancel_match Read(common.protocol.m2c.rep_cancel_match instance, ProtoBuf.ProtoReader source)
    {
        // Scratch value for field 1. It starts at the enum default and is written to msg_id only
        // once a number has been translated.
        common.protocol.message_id val = default;
        int num;
        // Runs until ReadFieldHeader returns zero at the end of the message. The bytes 10 07 alone
        // would produce one pass, for field 2 with result 7, leaving msg_id untouched.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int raw;
            if (num == 1)
            {
                // Creates and registers the object on the first field seen when the caller gave
                // none; the same check is repeated in each branch below.
                if (instance == null)
                {
                    common.protocol.m2c.rep_cancel_match rep_cancel_match = new common.protocol.m2c.rep_cancel_match();
                    ProtoBuf.ProtoReader.NoteObject(rep_cancel_match, source);
                    instance = rep_cancel_match;
                }
                // Reads the varint. For the bytes E2 02 the value is 98 + 2 × 128 = 354.
                raw = source.ReadInt32();
                // This table must match the writer's table exactly. The writer never emits
                // m2c_rep_cancel_match, but this reader still accepts 353 and stores it if a peer
                // sends it.
                switch (raw)
                {
                    // Zero maps to the enum default, matching what the writer emits for that
                    // value.
                    case 0:
                        val = default(common.protocol.message_id);
                        break;
                    case 1:
                        val = common.protocol.message_id.c2g_req_authentication;
                        break;
                    case 2:
                        val = common.protocol.message_id.c2g_req_join_stage;
                        break;
                    case 3:
                        val = common.protocol.message_id.c2g_req_enter_room;
                        break;
                    case 4:
                        val = common.protocol.message_id.c2g_rep_player_action;
                        break;
                    case 5:
                        val = common.protocol.message_id.c2g_req_auto_play;
                        break;
                    case 6:
                        val = common.protocol.message_id.c2g_req_emoticon;
                        break;
                    case 20:
                        val = common.protocol.message_id.c2g_req_exit_game;
                        break;
                    case 60:
                        val = common.protocol.message_id.c2g_req_ping;
                        break;
                    case 90:
                        val = common.protocol.message_id.c2g_req_cheat_open;
                        break;
                    case 91:
                        val = common.protocol.message_id.c2g_req_cheat_addcmd;
                        break;
                    case 92:
                        val = common.protocol.message_id.c2g_req_cheat_close;
                        break;
                    case 93:
                        val = common.protocol.message_id.c2g_req_reenter_stage;
                        break;
                    case 94:
                        val = common.protocol.message_id.c2g_req_validate_stage;
                        break;
                    case 100:
                        val = common.protocol.message_id.g2c_ntf_start_authentication;
                        break;
                    case 101:
                        val = common.protocol.message_id.g2c_rep_authentication;
                        break;
                    case 102:
                        val = common.protocol.message_id.g2c_rep_validate_stage;
                        break;
                    case 103:
                        val = common.protocol.message_id.g2c_ntf_join_stage;
                        break;
                    case 104:
                        val = common.protocol.message_id.g2c_rep_join_stage;
                        break;
                    case 105:
                        val = common.protocol.message_id.g2c_ntf_start_game_reenter;
                        break;
                    case 106:
                        val = common.protocol.message_id.g2c_rep_reenter_stage;
                        break;
                    case 200:
                        val = common.protocol.message_id.g2c_rep_enter_room;
                        break;
                    case 201:
                        val = common.protocol.message_id.g2c_ntf_enter_room;
                        break;
                    case 202:
                        val = common.protocol.message_id.g2c_ntf_cheat_list;
                        break;
                    case 203:
                        val = common.protocol.message_id.g2c_ntf_loading_wait;
                        break;
                    case 204:
                        val = common.protocol.message_id.g2c_ntf_ready_game;
                        break;
                    case 205:
                        val = common.protocol.message_id.g2c_ntf_show_all_player;
                        break;
                    case 206:
                        val = common.protocol.message_id.g2c_ntf_select_player_turn_order;
                        break;
                    case 207:
                        val = common.protocol.message_id.g2c_ntf_select_player_turn_order_result;
                        break;
                    case 208:
                        val = common.protocol.message_id.g2c_ntf_start_game;
                        break;
                    case 209:
                        val = common.protocol.message_id.g2c_ntf_user_bankruptcy;
                        break;
                    case 210:
                        val = common.protocol.message_id.g2c_req_player_action;
                        break;
                    case 211:
                        val = common.protocol.message_id.g2c_rep_player_action_result;
                        break;
                    case 212:
                        val = common.protocol.message_id.g2c_ntf_player_action;
                        break;
                    case 213:
                        val = common.protocol.message_id.g2c_ntf_player_action_result;
                        break;
                    case 214:
                        val = common.protocol.message_id.g2c_ntf_auto_play;
                        break;
                    case 215:
                        val = common.protocol.message_id.g2c_ntf_emoticon;
                        break;
                    case 216:
                        val = common.protocol.message_id.g2c_ntf_exit_game;
                        break;
                    case 217:
                        val = common.protocol.message_id.g2c_ntf_game_operation;
                        break;
                    case 218:
                        val = common.protocol.message_id.g2c_ntf_game_reward;
                        break;
                    case 219:
                        val = common.protocol.message_id.g2c_ntf_verify_gamestatus;
                        break;
                    case 220:
                        val = common.protocol.message_id.g2c_ntf_system_message;
                        break;
                    case 221:
                        val = common.protocol.message_id.g2c_ntf_system_message_cheat;
                        break;
                    case 222:
                        val = common.protocol.message_id.g2c_ntf_system_message_error;
                        break;
                    case 260:
                        val = common.protocol.message_id.g2c_rep_pong;
                        break;
                    case 300:
                        val = common.protocol.message_id.c2m_req_authentication;
                        break;
                    case 301:
                        val = common.protocol.message_id.c2m_req_join_match;
                        break;
                    case 302:
                        val = common.protocol.message_id.c2m_req_cancel_match;
                        break;
                    case 350:
                        val = common.protocol.message_id.m2c_ntf_start_authentication;
                        break;
                    case 351:
                        val = common.protocol.message_id.m2c_rep_authentication;
                        break;
                    case 352:
                        val = common.protocol.message_id.m2c_rep_join_match;
                        break;
                    case 353:
                        val = common.protocol.message_id.m2c_rep_cancel_match;
                        break;
                    // The 354 from the example lands here as m2c_ntf_cancel_match.
                    case 354:
                        val = common.protocol.message_id.m2c_ntf_cancel_match;
                        break;
                    case 355:
                        val = common.protocol.message_id.m2c_ntf_succeed_match;
                        break;
                    case 1001:
                        val = common.protocol.message_id.local_internal_connected;
                        break;
                    case 1002:
                        val = common.protocol.message_id.local_internal_session_closed;
                        break;
                    case 1003:
                        val = common.protocol.message_id.local_internal_error_occurred;
                        break;
                    case 10001:
                        val = common.protocol.message_id.client_internal_ntf_connect;
                        break;
                    case 10002:
                        val = common.protocol.message_id.client_internal_ntf_connected;
                        break;
                    case 10003:
                        val = common.protocol.message_id.client_internal_ntf_disconnected;
                        break;
                    case 10009:
                        val = common.protocol.message_id.client_internal_ntf_error;
                        break;
                    // Any number outside the table throws. A number added on one side cannot be
                    // read here until this table, the writer's table and the rep_authentication
                    // table all gain the same entry.
                    default:
                        source.ThrowEnumException(typeof(common.protocol.message_id), raw);
                        break;
                }
                // Assigned on each occurrence, so the last field 1 in the message decides msg_id.
                instance.msg_id = val;
            }
            else if (num == 2)
            {
                if (instance == null)
                {
                    common.protocol.m2c.rep_cancel_match created = new common.protocol.m2c.rep_cancel_match();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // Stored as read with no range check. Zero is accepted here even though the writer
                // never sends it.
                raw = source.ReadInt32();
                instance.result = raw;
            }
            else
            {
                if (instance == null)
                {
                    common.protocol.m2c.rep_cancel_match created = new common.protocol.m2c.rep_cancel_match();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // Unknown fields are kept on the instance so the writer's AppendExtensionData call
                // can emit them again after fields 1 and 2.
                source.AppendExtensionData(instance);
            }
        }
        // Empty input still yields a registered, default-constructed object rather than null.
        if (instance == null)
        {
            common.protocol.m2c.rep_cancel_match created = new common.protocol.m2c.rep_cancel_match();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        // Returns the caller's object when one was supplied, otherwise the one created above.
        return instance;
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
