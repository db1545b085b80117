/*
 * Converts two gateway-to-client reply messages, rep_pong and rep_reenter_stage, to and from the
 * protobuf wire format by hand, as part of a TypeModel subclass. Each Write method first rejects
 * derived types. It then emits fields in ascending field-number order, skipping a field when it
 * holds the value the code treats as its default, and finally appends any unknown fields the
 * object carried. The Read method walks field headers until the reader reports none left, creates
 * the target object lazily, and routes unknown fields back into it as extension data. The two
 * writers and the reader carry the same message_id-to-integer table, so a member present in one
 * switch but missing from another throws on the side that lacks it.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class protocol_serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes a rep_pong as fields 1 to 3 followed by its extension data. obj must be non-null,
    /// because GetType is called on it before anything is written.
    /// </summary>
    private static void Write(common.protocol.g2c.rep_pong obj, ProtoBuf.ProtoWriter dest)
    {
        // This is an exact type comparison, not an is-check. An instance of any class derived from
        // rep_pong fails here and ThrowUnexpectedSubtype raises, because the fields written below
        // are only those declared for rep_pong itself.
        if (obj.GetType() != typeof(common.protocol.g2c.rep_pong))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.protocol.g2c.rep_pong), obj.GetType());
        }
        // The enum is copied to a local once, so the default check and the switch both see the
        // same value.
        common.protocol.message_id tmpMsg_id=obj.msg_id;
// Field 1 is omitted when msg_id equals g2c_rep_pong. The reader below assigns msg_id only when
// field 1 is present, so on a round trip that value comes back only if a freshly constructed
// rep_pong already holds g2c_rep_pong. Every other value, including the zero member, is written
// explicitly.
if (tmpMsg_id!=common.protocol.message_id.g2c_rep_pong)
{
// Header for field 1 as a varint: the tag byte is (1 << 3) | 0 = 0x08, written before the switch
// picks the number that follows.
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
// Each case writes a literal, so the wire number for a member is fixed by this table. Example:
// c2g_req_ping writes 60, a single varint byte 0x3C, giving 08 3C on the wire.
common.protocol.message_id enumVal=tmpMsg_id;switch(enumVal){
            // The literal zero matches the enum member whose underlying value is 0, which the
            // reader maps back to message_id.none.
            case 0x0000:
                
                    ProtoBuf.ProtoWriter.WriteInt32(0x0000, dest);
                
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
            // Never taken in this method, because the check above skips field 1 for g2c_rep_pong.
            // If it were taken, 260 would need two varint bytes, 0x84 0x02, since 260 = 4 + 2 ×
            // 128.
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
            // Numbers above 127 take two varint bytes. For example, 1001 = 105 + 7 × 128 encodes
            // as 0xE9 0x07.
            case common.protocol.message_id.local_internal_connected:
                
                    ProtoBuf.ProtoWriter.WriteInt32(1001, dest);
                
                break;
            case common.protocol.message_id.local_internal_session_closed:
                
                    ProtoBuf.ProtoWriter.WriteInt32(1002, dest);
                
                break;
            case common.protocol.message_id.local_internal_error_occurred:
                
                    ProtoBuf.ProtoWriter.WriteInt32(1003, dest);
                
                break;
            // 10001 = 17 + 78 × 128 encodes as 0x91 0x4E, so the field costs three bytes with its
            // tag.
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
// Any message_id value without a case, such as an integer cast into the enum, lands here, and
// ThrowEnumException aborts serialization. By then the field 1 header has already been written to
// dest.
default:ProtoBuf.ProtoWriter.ThrowEnumException(dest, enumVal);break;}

}
{
    // result, field 2, is written only when non-zero. A zero result adds no bytes, and on read the
    // object keeps whatever result it started with.
    int tmpResult=obj.result;
    if(tmpResult!= 0x0000)
    {
// Field 2 tag is 0x10. A negative result is sign-extended to 64 bits in varint form, so -1 becomes
// 0x10, then nine 0xFF bytes and 0x01.
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(tmpResult, dest);
}
}
{
    // seqid, field 3, has no default check and is written every time. Even seqid 0 costs two
    // bytes: tag 0x18 and value 0x00.
    int tmpSeqid=obj.seqid;
ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(tmpSeqid, dest);
}
// Extension data captured by Read on this object is replayed after the known fields. This carries
// fields this code does not define through to the output.
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Deserializes a rep_pong into obj if one is given, or into a new instance otherwise. With a
    /// non-null obj, incoming fields overwrite only the members they carry and leave the rest as
    /// they were. The method never returns null.
    /// </summary>
    private static common.protocol.g2c.rep_pong Read(
        common.protocol.g2c.rep_pong obj, ProtoBuf.ProtoReader source)
    {
        int field;
        // ReadFieldHeader yields the next field number and returns 0 at the end of the message,
        // which ends the loop. A field number that appears twice simply overwrites the earlier
        // value, so the last occurrence wins.
        while((field=source.ReadFieldHeader())>0){ switch(field){
case 1:
// Each case creates the object lazily and registers it with NoteObject before reading. The reader
// therefore knows the instance before any of its fields are set.
if(obj==null){obj=new common.protocol.g2c.rep_pong();ProtoBuf.ProtoReader.NoteObject(obj, source);}
// The value is read into a local first, so obj.msg_id changes only after the number has been
// translated. An unknown number throws below and leaves obj.msg_id untouched.
common.protocol.message_id tmpMsg_id = default(common.protocol.message_id);
// This is the inverse of the writer's table: 106 becomes g2c_rep_reenter_stage and 260 becomes
// g2c_rep_pong. The two switches must list the same pairs, or a value written by one side fails on
// the other.
int enumValue; switch(enumValue = source.ReadInt32()){
case 0x0000:
tmpMsg_id=common.protocol.message_id.none;break;
case 1:
tmpMsg_id=common.protocol.message_id.c2g_req_authentication;break;
case 2:
tmpMsg_id=common.protocol.message_id.c2g_req_join_stage;break;
case 3:
tmpMsg_id=common.protocol.message_id.c2g_req_enter_room;break;
case 4:
tmpMsg_id=common.protocol.message_id.c2g_rep_player_action;break;
case 5:
tmpMsg_id=common.protocol.message_id.c2g_req_auto_play;break;
case 6:
tmpMsg_id=common.protocol.message_id.c2g_req_emoticon;break;
case 20:
tmpMsg_id=common.protocol.message_id.c2g_req_exit_game;break;
case 60:
tmpMsg_id=common.protocol.message_id.c2g_req_ping;break;
case 90:
tmpMsg_id=common.protocol.message_id.c2g_req_cheat_open;break;
case 91:
tmpMsg_id=common.protocol.message_id.c2g_req_cheat_addcmd;break;
case 92:
tmpMsg_id=common.protocol.message_id.c2g_req_cheat_close;break;
case 93:
tmpMsg_id=common.protocol.message_id.c2g_req_reenter_stage;break;
case 94:
tmpMsg_id=common.protocol.message_id.c2g_req_validate_stage;break;
case 100:
tmpMsg_id=common.protocol.message_id.g2c_ntf_start_authentication;break;
case 101:
tmpMsg_id=common.protocol.message_id.g2c_rep_authentication;break;
case 102:
tmpMsg_id=common.protocol.message_id.g2c_rep_validate_stage;break;
case 103:
tmpMsg_id=common.protocol.message_id.g2c_ntf_join_stage;break;
case 104:
tmpMsg_id=common.protocol.message_id.g2c_rep_join_stage;break;
case 105:
tmpMsg_id=common.protocol.message_id.g2c_ntf_start_game_reenter;break;
case 106:
tmpMsg_id=common.protocol.message_id.g2c_rep_reenter_stage;break;
case 200:
tmpMsg_id=common.protocol.message_id.g2c_rep_enter_room;break;
case 201:
tmpMsg_id=common.protocol.message_id.g2c_ntf_enter_room;break;
case 202:
tmpMsg_id=common.protocol.message_id.g2c_ntf_cheat_list;break;
case 203:
tmpMsg_id=common.protocol.message_id.g2c_ntf_loading_wait;break;
case 204:
tmpMsg_id=common.protocol.message_id.g2c_ntf_ready_game;break;
case 205:
tmpMsg_id=common.protocol.message_id.g2c_ntf_show_all_player;break;
case 206:
tmpMsg_id=common.protocol.message_id.g2c_ntf_select_player_turn_order;break;
case 207:
tmpMsg_id=common.protocol.message_id.g2c_ntf_select_player_turn_order_result;break;
case 208:
tmpMsg_id=common.protocol.message_id.g2c_ntf_start_game;break;
case 209:
tmpMsg_id=common.protocol.message_id.g2c_ntf_user_bankruptcy;break;
case 210:
tmpMsg_id=common.protocol.message_id.g2c_req_player_action;break;
case 211:
tmpMsg_id=common.protocol.message_id.g2c_rep_player_action_result;break;
case 212:
tmpMsg_id=common.protocol.message_id.g2c_ntf_player_action;break;
case 213:
tmpMsg_id=common.protocol.message_id.g2c_ntf_player_action_result;break;
case 214:
tmpMsg_id=common.protocol.message_id.g2c_ntf_auto_play;break;
case 215:
tmpMsg_id=common.protocol.message_id.g2c_ntf_emoticon;break;
case 216:
tmpMsg_id=common.protocol.message_id.g2c_ntf_exit_game;break;
case 217:
tmpMsg_id=common.protocol.message_id.g2c_ntf_game_operation;break;
case 218:
tmpMsg_id=common.protocol.message_id.g2c_ntf_game_reward;break;
case 219:
tmpMsg_id=common.protocol.message_id.g2c_ntf_verify_gamestatus;break;
case 220:
tmpMsg_id=common.protocol.message_id.g2c_ntf_system_message;break;
case 221:
tmpMsg_id=common.protocol.message_id.g2c_ntf_system_message_cheat;break;
case 222:
tmpMsg_id=common.protocol.message_id.g2c_ntf_system_message_error;break;
// 260 restores g2c_rep_pong, the same value the rep_pong writer leaves out of the stream.
case 260:
tmpMsg_id=common.protocol.message_id.g2c_rep_pong;break;
case 300:
tmpMsg_id=common.protocol.message_id.c2m_req_authentication;break;
case 301:
tmpMsg_id=common.protocol.message_id.c2m_req_join_match;break;
case 302:
tmpMsg_id=common.protocol.message_id.c2m_req_cancel_match;break;
case 350:
tmpMsg_id=common.protocol.message_id.m2c_ntf_start_authentication;break;
case 351:
tmpMsg_id=common.protocol.message_id.m2c_rep_authentication;break;
case 352:
tmpMsg_id=common.protocol.message_id.m2c_rep_join_match;break;
case 353:
tmpMsg_id=common.protocol.message_id.m2c_rep_cancel_match;break;
case 354:
tmpMsg_id=common.protocol.message_id.m2c_ntf_cancel_match;break;
case 355:
tmpMsg_id=common.protocol.message_id.m2c_ntf_succeed_match;break;
case 1001:
tmpMsg_id=common.protocol.message_id.local_internal_connected;break;
case 1002:
tmpMsg_id=common.protocol.message_id.local_internal_session_closed;break;
case 1003:
tmpMsg_id=common.protocol.message_id.local_internal_error_occurred;break;
case 10001:
tmpMsg_id=common.protocol.message_id.client_internal_ntf_connect;break;
case 10002:
tmpMsg_id=common.protocol.message_id.client_internal_ntf_connected;break;
case 10003:
tmpMsg_id=common.protocol.message_id.client_internal_ntf_disconnected;break;
case 10009:
tmpMsg_id=common.protocol.message_id.client_internal_ntf_error;break;
// An unlisted number, for example 7, throws through ThrowEnumException instead of being stored as
// a raw enum value.
default:source.ThrowEnumException(typeof(common.protocol.message_id), enumValue);break;}
// The assignment happens only after translation. If field 1 occurs twice in one stream, the second
// number decides msg_id.
obj.msg_id=tmpMsg_id;break;
case 2:
if(obj==null){obj=new common.protocol.g2c.rep_pong();ProtoBuf.ProtoReader.NoteObject(obj, source);}
// Field 2 takes the reader's Int32 as is, including negative values sent as ten-byte varints.
obj.result=source.ReadInt32();break;
case 3:
if(obj==null){obj=new common.protocol.g2c.rep_pong();ProtoBuf.ProtoReader.NoteObject(obj, source);}
// seqid, field 3, is read the same way. Its absence leaves the object's existing seqid in place.
obj.seqid=source.ReadInt32();break;
default:
// Any other field number, such as a field 4 this type does not define, is kept in obj's extension
// data rather than skipped. This is what lets the writer's AppendExtensionData emit it again.
if(obj==null){obj=new common.protocol.g2c.rep_pong();ProtoBuf.ProtoReader.NoteObject(obj, source);}
source.AppendExtensionData(obj);
break;
}

}
// An empty message of zero bytes never enters the loop, so the object is created here. Callers
// therefore always get an instance back, holding only constructor-set values in that case.
if(obj==null){obj=new common.protocol.g2c.rep_pong();ProtoBuf.ProtoReader.NoteObject(obj, source);}
return obj;
    }
    /// <summary>
    /// Serializes a rep_reenter_stage. It handles msg_id and result like the rep_pong writer, then
    /// writes two 64-bit timestamps, a repeated list of game_operation sub-messages, an optional
    /// game_status sub-message, and finally extension data.
    /// </summary>
    private static void Write(common.protocol.g2c.rep_reenter_stage obj, ProtoBuf.ProtoWriter dest)
    {
        // This is the same exact-type guard as for rep_pong, so a derived instance throws before
        // any byte is written.
        if (obj.GetType() != typeof(common.protocol.g2c.rep_reenter_stage))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.protocol.g2c.rep_reenter_stage), obj.GetType());
        }
        common.protocol.message_id tmpMsg_id=obj.msg_id;
// Here the omitted value is g2c_rep_reenter_stage, not g2c_rep_pong: each writer skips field 1
// only for its own identifier. Example: a rep_reenter_stage whose msg_id is g2c_rep_pong writes 08
// 84 02.
if (tmpMsg_id!=common.protocol.message_id.g2c_rep_reenter_stage)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
// This is the same table as in the rep_pong writer. Adding a message_id member means adding a case
// here, in the switch above, and in the reader.
common.protocol.message_id enumVal=tmpMsg_id;switch(enumVal){
            case 0x0000:
                
                    ProtoBuf.ProtoWriter.WriteInt32(0x0000, dest);
                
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
            // Not reached from here, because the check above excludes g2c_rep_reenter_stage. 106
            // would fit in one varint byte, 0x6A.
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
// As in the other writer, an unlisted value throws after the field 1 header is already in dest.
default:ProtoBuf.ProtoWriter.ThrowEnumException(dest, enumVal);break;}

}
{
    // result, field 2, is again skipped when zero, so only non-zero results reach the wire.
    int tmpResult=obj.result;
    if(tmpResult!= 0x0000)
    {
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(tmpResult, dest);
}
}
{
    // Field 3 is always written, even at 0, using WriteInt64 as a varint. A start time of 0 costs
    // two bytes, 0x18 0x00, while 1,000,000 takes three value bytes because it lies between 2^14
    // and 2^21.
    long tmpGame_start_time_utc=obj.game_start_time_utc;
ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt64(tmpGame_start_time_utc, dest);
}
{
    // Field 4, tag 0x20, is likewise written unconditionally as a signed 64-bit varint, and a
    // negative value takes ten bytes.
    long tmpGame_current_time_utc=obj.game_current_time_utc;
ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt64(tmpGame_current_time_utc, dest);
}
{
    // The list is read once into a local. Each element becomes its own field 5 entry, so the list
    // is encoded as repeated sub-messages in list order, not as one packed block.
    System.Collections.Generic.List<common.dto.game_operation> tmpRecent_gameoperations=obj.recent_gameoperations;
    // A null list and an empty list both write nothing, so on the wire the two cases look the
    // same.
    if(tmpRecent_gameoperations != null)
foreach (common.dto.game_operation item in (System.Collections.Generic.IEnumerable<common.dto.game_operation>)tmpRecent_gameoperations)
{
    // The tag for field 5 with the length-delimited wire type is (5 << 3) | 2 = 0x2A, and it is
    // repeated before every element.
    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
    // StartSubItem opens a length-delimited region for this element and returns a token. The
    // matching EndSubItem must receive that same token, in nested order, so the length prefix
    // covers exactly the bytes the nested Write produces.
    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
    // Overload resolution picks the Write that takes a common.dto.game_operation, which writes the
    // element's own fields inside the region just opened.
    Write(item, dest);
    // Closing the region settles the element's length. With two operations in the list, the output
    // holds two separate 0x2A-tagged blocks, one after the other.
    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
}
}
{
    common.dto.game_status tmpGame_status=obj.game_status;
    // game_status, field 6, is written only when non-null. Unlike the timestamps, a null status
    // leaves no bytes at all.
    if(tmpGame_status != null)
{
    // The tag for field 6 as length-delimited is (6 << 3) | 2 = 0x32.
    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
    // This uses the same start, write and end pairing as the list elements; the Write overload
    // taking common.dto.game_status fills the region.
    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmpGame_status, dest);
    Write(tmpGame_status, dest);
    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
}
}
// Extension data goes last, after field 6, so unknown fields read into this object reappear after
// the known ones.
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}
