/*
 * Hand-written protobuf-net serialization for two gateway-to-client messages, as part of a custom
 * TypeModel. Each Write method checks that the object's runtime type is exactly the expected type.
 * It then emits the fields in field-number order, leaving out any value equal to that field's
 * omitted default, and finally copies back any unknown fields kept from an earlier read. The Read
 * method walks the field headers until the stream ends and creates the message object on first
 * need, so an empty payload still yields an instance. Enum values go through explicit switches in
 * both directions, so any number not listed there throws instead of round-tripping.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class protocol_serializer : ProtoBuf.Meta.TypeModel
{
/// <summary>
/// Serializes an authentication-start notification. The fields are field 1 for msg_id and field 2
/// for result, both varints, followed by any preserved extension data.
/// </summary>
private static void Write(common.protocol.g2c.ntf_start_authentication obj, ProtoBuf.ProtoWriter writer)
{
// Only the exact type is accepted, because a subclass's extra members would be silently dropped by
// this fixed field list; ThrowUnexpectedSubtype aborts instead.
if (ReferenceEquals(obj.GetType(), typeof(common.protocol.g2c.ntf_start_authentication)) == false)
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.protocol.g2c.ntf_start_authentication), obj.GetType());
common.protocol.message_id msgId = obj.msg_id;
// The value 100 is treated as this message's default and is not written at all. A reader therefore
// sees field 1 as absent and keeps whatever msg_id the fresh object already holds. Any other
// value, including 0, is written.
if(((int)msgId)!=100)
{
// Field 1 is written with the varint wire type. For example, msg_id 208 becomes the tag byte 0x08
// followed by the varint bytes 0xD0 0x01.
ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType.Variant), writer);
// Each listed enum member maps to its own integer, so adding a member to message_id means adding a
// case here. The case for 100 is unreachable because of the check above.
switch((int)msgId)
{
case 0:
    {
    ProtoBuf.ProtoWriter.WriteInt32(0, (writer));
    break;
    }
case 1:
    {
    ProtoBuf.ProtoWriter.WriteInt32(1, (writer));
    break;
    }
case 2:
    {
    ProtoBuf.ProtoWriter.WriteInt32(2, (writer));
    break;
    }
case 3:
    {
    ProtoBuf.ProtoWriter.WriteInt32(3, (writer));
    break;
    }
case 4:
    {
    ProtoBuf.ProtoWriter.WriteInt32(4, (writer));
    break;
    }
case 5:
    {
    ProtoBuf.ProtoWriter.WriteInt32(5, (writer));
    break;
    }
case 6:
    {
    ProtoBuf.ProtoWriter.WriteInt32(6, (writer));
    break;
    }
case 20:
    {
    ProtoBuf.ProtoWriter.WriteInt32(20, (writer));
    break;
    }
case 60:
    {
    ProtoBuf.ProtoWriter.WriteInt32(60, (writer));
    break;
    }
case 90:
    {
    ProtoBuf.ProtoWriter.WriteInt32(90, (writer));
    break;
    }
case 91:
    {
    ProtoBuf.ProtoWriter.WriteInt32(91, (writer));
    break;
    }
case 92:
    {
    ProtoBuf.ProtoWriter.WriteInt32(92, (writer));
    break;
    }
case 93:
    {
    ProtoBuf.ProtoWriter.WriteInt32(93, (writer));
    break;
    }
case 94:
    {
    ProtoBuf.ProtoWriter.WriteInt32(94, (writer));
    break;
    }
case 100:
    {
    ProtoBuf.ProtoWriter.WriteInt32(100, (writer));
    break;
    }
case 101:
    {
    ProtoBuf.ProtoWriter.WriteInt32(101, (writer));
    break;
    }
case 102:
    {
    ProtoBuf.ProtoWriter.WriteInt32(102, (writer));
    break;
    }
case 103:
    {
    ProtoBuf.ProtoWriter.WriteInt32(103, (writer));
    break;
    }
case 104:
    {
    ProtoBuf.ProtoWriter.WriteInt32(104, (writer));
    break;
    }
case 105:
    {
    ProtoBuf.ProtoWriter.WriteInt32(105, (writer));
    break;
    }
case 106:
    {
    ProtoBuf.ProtoWriter.WriteInt32(106, (writer));
    break;
    }
case 200:
    {
    ProtoBuf.ProtoWriter.WriteInt32(200, (writer));
    break;
    }
case 201:
    {
    ProtoBuf.ProtoWriter.WriteInt32(201, (writer));
    break;
    }
case 202:
    {
    ProtoBuf.ProtoWriter.WriteInt32(202, (writer));
    break;
    }
case 203:
    {
    ProtoBuf.ProtoWriter.WriteInt32(203, (writer));
    break;
    }
case 204:
    {
    ProtoBuf.ProtoWriter.WriteInt32(204, (writer));
    break;
    }
case 205:
    {
    ProtoBuf.ProtoWriter.WriteInt32(205, (writer));
    break;
    }
case 206:
    {
    ProtoBuf.ProtoWriter.WriteInt32(206, (writer));
    break;
    }
case 207:
    {
    ProtoBuf.ProtoWriter.WriteInt32(207, (writer));
    break;
    }
case 208:
    {
    ProtoBuf.ProtoWriter.WriteInt32(208, (writer));
    break;
    }
case 209:
    {
    ProtoBuf.ProtoWriter.WriteInt32(209, (writer));
    break;
    }
case 210:
    {
    ProtoBuf.ProtoWriter.WriteInt32(210, (writer));
    break;
    }
case 211:
    {
    ProtoBuf.ProtoWriter.WriteInt32(211, (writer));
    break;
    }
case 212:
    {
    ProtoBuf.ProtoWriter.WriteInt32(212, (writer));
    break;
    }
case 213:
    {
    ProtoBuf.ProtoWriter.WriteInt32(213, (writer));
    break;
    }
case 214:
    {
    ProtoBuf.ProtoWriter.WriteInt32(214, (writer));
    break;
    }
case 215:
    {
    ProtoBuf.ProtoWriter.WriteInt32(215, (writer));
    break;
    }
case 216:
    {
    ProtoBuf.ProtoWriter.WriteInt32(216, (writer));
    break;
    }
case 217:
    {
    ProtoBuf.ProtoWriter.WriteInt32(217, (writer));
    break;
    }
case 218:
    {
    ProtoBuf.ProtoWriter.WriteInt32(218, (writer));
    break;
    }
case 219:
    {
    ProtoBuf.ProtoWriter.WriteInt32(219, (writer));
    break;
    }
case 220:
    {
    ProtoBuf.ProtoWriter.WriteInt32(220, (writer));
    break;
    }
case 221:
    {
    ProtoBuf.ProtoWriter.WriteInt32(221, (writer));
    break;
    }
case 222:
    {
    ProtoBuf.ProtoWriter.WriteInt32(222, (writer));
    break;
    }
case 260:
    {
    ProtoBuf.ProtoWriter.WriteInt32(260, (writer));
    break;
    }
case 300:
    {
    ProtoBuf.ProtoWriter.WriteInt32(300, (writer));
    break;
    }
case 301:
    {
    ProtoBuf.ProtoWriter.WriteInt32(301, (writer));
    break;
    }
case 302:
    {
    ProtoBuf.ProtoWriter.WriteInt32(302, (writer));
    break;
    }
case 350:
    {
    ProtoBuf.ProtoWriter.WriteInt32(350, (writer));
    break;
    }
case 351:
    {
    ProtoBuf.ProtoWriter.WriteInt32(351, (writer));
    break;
    }
case 352:
    {
    ProtoBuf.ProtoWriter.WriteInt32(352, (writer));
    break;
    }
case 353:
    {
    ProtoBuf.ProtoWriter.WriteInt32(353, (writer));
    break;
    }
case 354:
    {
    ProtoBuf.ProtoWriter.WriteInt32(354, (writer));
    break;
    }
case 355:
    {
    ProtoBuf.ProtoWriter.WriteInt32(355, (writer));
    break;
    }
case 1001:
    {
    ProtoBuf.ProtoWriter.WriteInt32(1001, (writer));
    break;
    }
case 1002:
    {
    ProtoBuf.ProtoWriter.WriteInt32(1002, (writer));
    break;
    }
case 1003:
    {
    ProtoBuf.ProtoWriter.WriteInt32(1003, (writer));
    break;
    }
case 10001:
    {
    ProtoBuf.ProtoWriter.WriteInt32(10001, (writer));
    break;
    }
case 10002:
    {
    ProtoBuf.ProtoWriter.WriteInt32(10002, (writer));
    break;
    }
case 10003:
    {
    ProtoBuf.ProtoWriter.WriteInt32(10003, (writer));
    break;
    }
case 10009:
    {
    ProtoBuf.ProtoWriter.WriteInt32(10009, (writer));
    break;
    }
default:
    {
    // Any value outside the listed members, for instance a cast integer such as 7, throws here
    // instead of writing an unknown number.
    ProtoBuf.ProtoWriter.ThrowEnumException(writer, msgId);
    break;
    }
}
}
else
{
}
int result = obj.result;
// Zero is the implicit default and is skipped. A nonzero value such as 5 writes the bytes 0x10
// 0x05, while a negative value is sign-extended by WriteInt32 to a ten-byte varint.
if(result != 0)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType.Variant), writer);
ProtoBuf.ProtoWriter.WriteInt32(result, writer);
}
else
{
}
// Writes back the unknown fields that Read stored through AppendExtensionData, so those fields
// survive a read-modify-write pass.
ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
}

/// <summary>
/// Deserializes into obj, or into a new instance when obj is null. Fields may come in any order,
/// and a repeated field number lets the last occurrence win, because each case simply overwrites
/// the member.
/// </summary>
private static common.protocol.g2c.ntf_start_authentication Read(common.protocol.g2c.ntf_start_authentication obj, ProtoBuf.ProtoReader reader)
{
// The msgId local starts at enum value 0 but is assigned to the object only when field 1 is
// actually present. Without field 1, obj.msg_id keeps its constructed value.
common.protocol.message_id msgId = default(common.protocol.message_id);int raw;
// ReadFieldHeader returns the field number and returns 0 at the end of the message, which ends the
// loop. The variable raw is then reused for the field value inside each case.
while((raw = reader.ReadFieldHeader()) > 0)
switch((raw))
{
case 1:
    {
    // The object is created lazily, inside the first field it is needed for. NoteObject registers
    // the new instance with the reader before any member is filled in.
    if(object.ReferenceEquals(obj, null)) { obj = new common.protocol.g2c.ntf_start_authentication(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
    raw = reader.ReadInt32();
// This switch is the inverse of the writer's switch: the wire integer is mapped back to a named
// member. For example, 208 becomes g2c_ntf_start_game.
switch(raw)
{
case 0:
    {
    msgId = common.protocol.message_id.none;
    break;
    }
case 1:
    {
    msgId = common.protocol.message_id.c2g_req_authentication;
    break;
    }
case 2:
    {
    msgId = common.protocol.message_id.c2g_req_join_stage;
    break;
    }
case 3:
    {
    msgId = common.protocol.message_id.c2g_req_enter_room;
    break;
    }
case 4:
    {
    msgId = common.protocol.message_id.c2g_rep_player_action;
    break;
    }
case 5:
    {
    msgId = common.protocol.message_id.c2g_req_auto_play;
    break;
    }
case 6:
    {
    msgId = common.protocol.message_id.c2g_req_emoticon;
    break;
    }
case 20:
    {
    msgId = common.protocol.message_id.c2g_req_exit_game;
    break;
    }
case 60:
    {
    msgId = common.protocol.message_id.c2g_req_ping;
    break;
    }
case 90:
    {
    msgId = common.protocol.message_id.c2g_req_cheat_open;
    break;
    }
case 91:
    {
    msgId = common.protocol.message_id.c2g_req_cheat_addcmd;
    break;
    }
case 92:
    {
    msgId = common.protocol.message_id.c2g_req_cheat_close;
    break;
    }
case 93:
    {
    msgId = common.protocol.message_id.c2g_req_reenter_stage;
    break;
    }
case 94:
    {
    msgId = common.protocol.message_id.c2g_req_validate_stage;
    break;
    }
case 100:
    {
    msgId = common.protocol.message_id.g2c_ntf_start_authentication;
    break;
    }
case 101:
    {
    msgId = common.protocol.message_id.g2c_rep_authentication;
    break;
    }
case 102:
    {
    msgId = common.protocol.message_id.g2c_rep_validate_stage;
    break;
    }
case 103:
    {
    msgId = common.protocol.message_id.g2c_ntf_join_stage;
    break;
    }
case 104:
    {
    msgId = common.protocol.message_id.g2c_rep_join_stage;
    break;
    }
case 105:
    {
    msgId = common.protocol.message_id.g2c_ntf_start_game_reenter;
    break;
    }
case 106:
    {
    msgId = common.protocol.message_id.g2c_rep_reenter_stage;
    break;
    }
case 200:
    {
    msgId = common.protocol.message_id.g2c_rep_enter_room;
    break;
    }
case 201:
    {
    msgId = common.protocol.message_id.g2c_ntf_enter_room;
    break;
    }
case 202:
    {
    msgId = common.protocol.message_id.g2c_ntf_cheat_list;
    break;
    }
case 203:
    {
    msgId = common.protocol.message_id.g2c_ntf_loading_wait;
    break;
    }
case 204:
    {
    msgId = common.protocol.message_id.g2c_ntf_ready_game;
    break;
    }
case 205:
    {
    msgId = common.protocol.message_id.g2c_ntf_show_all_player;
    break;
    }
case 206:
    {
    msgId = common.protocol.message_id.g2c_ntf_select_player_turn_order;
    break;
    }
case 207:
    {
    msgId = common.protocol.message_id.g2c_ntf_select_player_turn_order_result;
    break;
    }
case 208:
    {
    msgId = common.protocol.message_id.g2c_ntf_start_game;
    break;
    }
case 209:
    {
    msgId = common.protocol.message_id.g2c_ntf_user_bankruptcy;
    break;
    }
case 210:
    {
    msgId = common.protocol.message_id.g2c_req_player_action;
    break;
    }
case 211:
    {
    msgId = common.protocol.message_id.g2c_rep_player_action_result;
    break;
    }
case 212:
    {
    msgId = common.protocol.message_id.g2c_ntf_player_action;
    break;
    }
case 213:
    {
    msgId = common.protocol.message_id.g2c_ntf_player_action_result;
    break;
    }
case 214:
    {
    msgId = common.protocol.message_id.g2c_ntf_auto_play;
    break;
    }
case 215:
    {
    msgId = common.protocol.message_id.g2c_ntf_emoticon;
    break;
    }
case 216:
    {
    msgId = common.protocol.message_id.g2c_ntf_exit_game;
    break;
    }
case 217:
    {
    msgId = common.protocol.message_id.g2c_ntf_game_operation;
    break;
    }
case 218:
    {
    msgId = common.protocol.message_id.g2c_ntf_game_reward;
    break;
    }
case 219:
    {
    msgId = common.protocol.message_id.g2c_ntf_verify_gamestatus;
    break;
    }
case 220:
    {
    msgId = common.protocol.message_id.g2c_ntf_system_message;
    break;
    }
case 221:
    {
    msgId = common.protocol.message_id.g2c_ntf_system_message_cheat;
    break;
    }
case 222:
    {
    msgId = common.protocol.message_id.g2c_ntf_system_message_error;
    break;
    }
case 260:
    {
    msgId = common.protocol.message_id.g2c_rep_pong;
    break;
    }
case 300:
    {
    msgId = common.protocol.message_id.c2m_req_authentication;
    break;
    }
case 301:
    {
    msgId = common.protocol.message_id.c2m_req_join_match;
    break;
    }
case 302:
    {
    msgId = common.protocol.message_id.c2m_req_cancel_match;
    break;
    }
case 350:
    {
    msgId = common.protocol.message_id.m2c_ntf_start_authentication;
    break;
    }
case 351:
    {
    msgId = common.protocol.message_id.m2c_rep_authentication;
    break;
    }
case 352:
    {
    msgId = common.protocol.message_id.m2c_rep_join_match;
    break;
    }
case 353:
    {
    msgId = common.protocol.message_id.m2c_rep_cancel_match;
    break;
    }
case 354:
    {
    msgId = common.protocol.message_id.m2c_ntf_cancel_match;
    break;
    }
case 355:
    {
    msgId = common.protocol.message_id.m2c_ntf_succeed_match;
    break;
    }
case 1001:
    {
    msgId = common.protocol.message_id.local_internal_connected;
    break;
    }
case 1002:
    {
    msgId = common.protocol.message_id.local_internal_session_closed;
    break;
    }
case 1003:
    {
    msgId = common.protocol.message_id.local_internal_error_occurred;
    break;
    }
case 10001:
    {
    msgId = common.protocol.message_id.client_internal_ntf_connect;
    break;
    }
case 10002:
    {
    msgId = common.protocol.message_id.client_internal_ntf_connected;
    break;
    }
case 10003:
    {
    msgId = common.protocol.message_id.client_internal_ntf_disconnected;
    break;
    }
case 10009:
    {
    msgId = common.protocol.message_id.client_internal_ntf_error;
    break;
    }
default:
    {
    // An unlisted wire value, for example 7, throws instead of being stored as an undefined enum
    // value, even though protobuf itself would accept any int32 here.
    reader.ThrowEnumException(typeof(common.protocol.message_id), raw);
    break;
    }
}
obj.msg_id = msgId;
    break;
    }
case 2:
    {
    if(object.ReferenceEquals(obj, null)) { obj = new common.protocol.g2c.ntf_start_authentication(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
    // The result value is taken as a plain int32 with no range check. A missing field 2 leaves the
    // object's existing result unchanged.
    raw = reader.ReadInt32();
    obj.result = raw;
    break;
    }
default:
    {
    if(object.ReferenceEquals(obj, null)) { obj = new common.protocol.g2c.ntf_start_authentication(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
    // Unknown field numbers are not skipped. They are kept on the object so that Write can emit
    // them again later.
    reader.AppendExtensionData(obj);
    break;
    }
}
// Covers an empty input, where the loop never runs. The caller then still gets a non-null,
// registered instance with default members.
if(object.ReferenceEquals(obj, null)) { obj = new common.protocol.g2c.ntf_start_authentication(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
return obj;
}

/// <summary>
/// Serializes a game-start notification. The fields are msg_id as field 1, result as field 2, the
/// start time as field 3 and a nested game_status as field 4, followed by any extension data.
/// </summary>
private static void Write(common.protocol.g2c.ntf_start_game obj, ProtoBuf.ProtoWriter writer)
{
// Subtypes are rejected for the same reason as in the authentication writer: only this fixed set
// of fields would be emitted.
if (ReferenceEquals(obj.GetType(), typeof(common.protocol.g2c.ntf_start_game)) == false)
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.protocol.g2c.ntf_start_game), obj.GetType());
common.protocol.message_id msgId = obj.msg_id;
// Here the omitted default for msg_id is 208 instead of 100, so each message type leaves out its
// own identifying value.
if(((int)msgId)!=208)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType.Variant), writer);
switch((int)msgId)
{
case 0:
    {
    ProtoBuf.ProtoWriter.WriteInt32(0, (writer));
    break;
    }
case 1:
    {
    ProtoBuf.ProtoWriter.WriteInt32(1, (writer));
    break;
    }
case 2:
    {
    ProtoBuf.ProtoWriter.WriteInt32(2, (writer));
    break;
    }
case 3:
    {
    ProtoBuf.ProtoWriter.WriteInt32(3, (writer));
    break;
    }
case 4:
    {
    ProtoBuf.ProtoWriter.WriteInt32(4, (writer));
    break;
    }
case 5:
    {
    ProtoBuf.ProtoWriter.WriteInt32(5, (writer));
    break;
    }
case 6:
    {
    ProtoBuf.ProtoWriter.WriteInt32(6, (writer));
    break;
    }
case 20:
    {
    ProtoBuf.ProtoWriter.WriteInt32(20, (writer));
    break;
    }
case 60:
    {
    ProtoBuf.ProtoWriter.WriteInt32(60, (writer));
    break;
    }
case 90:
    {
    ProtoBuf.ProtoWriter.WriteInt32(90, (writer));
    break;
    }
case 91:
    {
    ProtoBuf.ProtoWriter.WriteInt32(91, (writer));
    break;
    }
case 92:
    {
    ProtoBuf.ProtoWriter.WriteInt32(92, (writer));
    break;
    }
case 93:
    {
    ProtoBuf.ProtoWriter.WriteInt32(93, (writer));
    break;
    }
case 94:
    {
    ProtoBuf.ProtoWriter.WriteInt32(94, (writer));
    break;
    }
case 100:
    {
    ProtoBuf.ProtoWriter.WriteInt32(100, (writer));
    break;
    }
case 101:
    {
    ProtoBuf.ProtoWriter.WriteInt32(101, (writer));
    break;
    }
case 102:
    {
    ProtoBuf.ProtoWriter.WriteInt32(102, (writer));
    break;
    }
case 103:
    {
    ProtoBuf.ProtoWriter.WriteInt32(103, (writer));
    break;
    }
case 104:
    {
    ProtoBuf.ProtoWriter.WriteInt32(104, (writer));
    break;
    }
case 105:
    {
    ProtoBuf.ProtoWriter.WriteInt32(105, (writer));
    break;
    }
case 106:
    {
    ProtoBuf.ProtoWriter.WriteInt32(106, (writer));
    break;
    }
case 200:
    {
    ProtoBuf.ProtoWriter.WriteInt32(200, (writer));
    break;
    }
case 201:
    {
    ProtoBuf.ProtoWriter.WriteInt32(201, (writer));
    break;
    }
case 202:
    {
    ProtoBuf.ProtoWriter.WriteInt32(202, (writer));
    break;
    }
case 203:
    {
    ProtoBuf.ProtoWriter.WriteInt32(203, (writer));
    break;
    }
case 204:
    {
    ProtoBuf.ProtoWriter.WriteInt32(204, (writer));
    break;
    }
case 205:
    {
    ProtoBuf.ProtoWriter.WriteInt32(205, (writer));
    break;
    }
case 206:
    {
    ProtoBuf.ProtoWriter.WriteInt32(206, (writer));
    break;
    }
case 207:
    {
    ProtoBuf.ProtoWriter.WriteInt32(207, (writer));
    break;
    }
case 208:
    {
    ProtoBuf.ProtoWriter.WriteInt32(208, (writer));
    break;
    }
case 209:
    {
    ProtoBuf.ProtoWriter.WriteInt32(209, (writer));
    break;
    }
case 210:
    {
    ProtoBuf.ProtoWriter.WriteInt32(210, (writer));
    break;
    }
case 211:
    {
    ProtoBuf.ProtoWriter.WriteInt32(211, (writer));
    break;
    }
case 212:
    {
    ProtoBuf.ProtoWriter.WriteInt32(212, (writer));
    break;
    }
case 213:
    {
    ProtoBuf.ProtoWriter.WriteInt32(213, (writer));
    break;
    }
case 214:
    {
    ProtoBuf.ProtoWriter.WriteInt32(214, (writer));
    break;
    }
case 215:
    {
    ProtoBuf.ProtoWriter.WriteInt32(215, (writer));
    break;
    }
case 216:
    {
    ProtoBuf.ProtoWriter.WriteInt32(216, (writer));
    break;
    }
case 217:
    {
    ProtoBuf.ProtoWriter.WriteInt32(217, (writer));
    break;
    }
case 218:
    {
    ProtoBuf.ProtoWriter.WriteInt32(218, (writer));
    break;
    }
case 219:
    {
    ProtoBuf.ProtoWriter.WriteInt32(219, (writer));
    break;
    }
case 220:
    {
    ProtoBuf.ProtoWriter.WriteInt32(220, (writer));
    break;
    }
case 221:
    {
    ProtoBuf.ProtoWriter.WriteInt32(221, (writer));
    break;
    }
case 222:
    {
    ProtoBuf.ProtoWriter.WriteInt32(222, (writer));
    break;
    }
case 260:
    {
    ProtoBuf.ProtoWriter.WriteInt32(260, (writer));
    break;
    }
case 300:
    {
    ProtoBuf.ProtoWriter.WriteInt32(300, (writer));
    break;
    }
case 301:
    {
    ProtoBuf.ProtoWriter.WriteInt32(301, (writer));
    break;
    }
case 302:
    {
    ProtoBuf.ProtoWriter.WriteInt32(302, (writer));
    break;
    }
case 350:
    {
    ProtoBuf.ProtoWriter.WriteInt32(350, (writer));
    break;
    }
case 351:
    {
    ProtoBuf.ProtoWriter.WriteInt32(351, (writer));
    break;
    }
case 352:
    {
    ProtoBuf.ProtoWriter.WriteInt32(352, (writer));
    break;
    }
case 353:
    {
    ProtoBuf.ProtoWriter.WriteInt32(353, (writer));
    break;
    }
case 354:
    {
    ProtoBuf.ProtoWriter.WriteInt32(354, (writer));
    break;
    }
case 355:
    {
    ProtoBuf.ProtoWriter.WriteInt32(355, (writer));
    break;
    }
case 1001:
    {
    ProtoBuf.ProtoWriter.WriteInt32(1001, (writer));
    break;
    }
case 1002:
    {
    ProtoBuf.ProtoWriter.WriteInt32(1002, (writer));
    break;
    }
case 1003:
    {
    ProtoBuf.ProtoWriter.WriteInt32(1003, (writer));
    break;
    }
case 10001:
    {
    ProtoBuf.ProtoWriter.WriteInt32(10001, (writer));
    break;
    }
case 10002:
    {
    ProtoBuf.ProtoWriter.WriteInt32(10002, (writer));
    break;
    }
case 10003:
    {
    ProtoBuf.ProtoWriter.WriteInt32(10003, (writer));
    break;
    }
case 10009:
    {
    ProtoBuf.ProtoWriter.WriteInt32(10009, (writer));
    break;
    }
default:
    {
    // Unlisted enum values throw here, just as in the authentication writer.
    ProtoBuf.ProtoWriter.ThrowEnumException(writer, msgId);
    break;
    }
}
}
else
{
}
int result = obj.result;
// A result of 0 is omitted. A negative result costs ten bytes on the wire, as WriteInt32
// sign-extends it.
if(result != 0)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType.Variant), writer);
ProtoBuf.ProtoWriter.WriteInt32(result, writer);
}
else
{
}
System.Int64 gameStartTimeUtc = obj.game_start_time_utc;
// The start time has no default check, so field 3 is written every time, even when it is 0. A
// value of 0 costs two bytes: the tag 0x18 and the varint 0x00.
ProtoBuf.ProtoWriter.WriteFieldHeader(3, (ProtoBuf.WireType.Variant), writer);
ProtoBuf.ProtoWriter.WriteInt64(gameStartTimeUtc, writer);
common.dto.game_status gameStatus = obj.game_status;
// A null game_status writes nothing for field 4. A reader will therefore see the field as absent
// rather than as an empty sub-message.
if(gameStatus != null)
{
// The String wire type is protobuf's length-delimited encoding, which nested messages use here as
// well as strings.
ProtoBuf.ProtoWriter.WriteFieldHeader(4, (ProtoBuf.WireType.String), writer);
// StartSubItem opens a length-prefixed region. The token it returns must be passed to EndSubItem
// after the nested fields are written, so that the length can be completed.
ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(gameStatus, writer);
// This resolves to the Write overload that takes common.dto.game_status, which writes the nested
// fields inside the open sub-item.
Write(gameStatus, writer);
ProtoBuf.ProtoWriter.EndSubItem(token, writer);
}
else
{
}
// Preserved unknown fields are appended last, after all the known fields.
ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
}

}
