public sealed partial class protocol_serializer:global::ProtoBuf.Meta.TypeModel
{
/// <summary>
/// Fills obj from the reader until ReadFieldHeader returns zero or less, creating obj on the first
/// field when the caller passes null. Each new instance is passed to NoteObject before any member
/// is set. Fields may arrive in any order, and a repeated field simply overwrites the earlier
/// value.
/// </summary>
static global::common.protocol.g2c.ntf_verify_gamestatus Read(global::common.protocol.g2c.ntf_verify_gamestatus obj,global::ProtoBuf.ProtoReader reader)
{
// Starts from the enum default, but obj.msg_id is assigned only when field 1 is present, so an
// absent field leaves whatever value the object already held.
global::common.protocol.message_id msgId=default(global::common.protocol.message_id);
int field;while((field=reader.ReadFieldHeader())>0)switch(field)
 {
case 1:{if(obj==null){global::common.protocol.g2c.ntf_verify_gamestatus created=new global::common.protocol.g2c.ntf_verify_gamestatus();global::ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created;}int raw=reader.ReadInt32();switch(raw)
 {
// Only the listed wire values are accepted. For example, a raw 20 is cast to message_id, while a
// raw 7 falls to default and ThrowEnumException raises instead of storing an undefined enum value.
case 0:case 1:case 2:case 3:case 4:case 5:case 6:case 20:case 60:
case 90:case 91:case 92:case 93:case 94:
case 100:case 101:case 102:case 103:case 104:case 105:case 106:
case 200:case 201:case 202:case 203:case 204:case 205:case 206:case 207:case 208:case 209:case 210:
case 211:case 212:case 213:case 214:case 215:case 216:case 217:case 218:case 219:case 220:case 221:case 222:
case 260:case 300:case 301:case 302:
case 350:case 351:case 352:case 353:case 354:case 355:
case 1001:case 1002:case 1003:
case 10001:case 10002:case 10003:case 10009:
msgId=(global::common.protocol.message_id)raw;break;
default:reader.ThrowEnumException(typeof(global::common.protocol.message_id),raw);break;
}
obj.msg_id=msgId;break;}
case 2:if(obj==null){global::common.protocol.g2c.ntf_verify_gamestatus created=new global::common.protocol.g2c.ntf_verify_gamestatus();global::ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created;}obj.result=reader.ReadInt32();break;
case 3:if(obj==null){global::common.protocol.g2c.ntf_verify_gamestatus created=new global::common.protocol.g2c.ntf_verify_gamestatus();global::ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created;}obj.game_current_time_utc=reader.ReadInt64();break;
case 4:if(obj==null){global::common.protocol.g2c.ntf_verify_gamestatus created=new global::common.protocol.g2c.ntf_verify_gamestatus();global::ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created;}
{
 // The existing game_status is passed in, so incoming fields merge into that instance rather than
 // replacing it.
 global::common.dto.game_status game_status=obj.game_status;
 // StartSubItem and EndSubItem must bracket the nested Read, so that it stops at the end of the
 // length-prefixed sub-message instead of consuming the parent's remaining fields.
 global::ProtoBuf.SubItemToken token=global::ProtoBuf.ProtoReader.StartSubItem(reader);
 global::common.dto.game_status readStatus=Read(game_status,reader);
 global::ProtoBuf.ProtoReader.EndSubItem(token,reader);
 // The member is replaced only when the nested Read returns non-null, so a current instance is
 // never overwritten with null.
 if(readStatus!=null){obj.game_status=readStatus;}break;
 }
case 5:if(obj==null){global::common.protocol.g2c.ntf_verify_gamestatus created=new global::common.protocol.g2c.ntf_verify_gamestatus();global::ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created;}obj.opt_sequence_id=reader.ReadInt32();break;
// Unrecognised field numbers are kept as extension data on obj instead of failing the read.
default:if(obj==null){global::common.protocol.g2c.ntf_verify_gamestatus created=new global::common.protocol.g2c.ntf_verify_gamestatus();global::ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created;}reader.AppendExtensionData(obj);break;
 }
// A message with no fields still yields a fresh, noted instance, so callers never receive null.
if(obj==null){global::common.protocol.g2c.ntf_verify_gamestatus created=new global::common.protocol.g2c.ntf_verify_gamestatus();global::ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created;}return obj;}
/// <summary>
/// Writes a rep_authentication; only the exact type is accepted, so a subclass throws rather than
/// losing its extra members. Field 1 is skipped when msg_id equals g2c_rep_authentication, so a
/// reader that starts from default(message_id) gets that value back only if it is also the enum's
/// default.
/// </summary>
static void Write(global::common.protocol.g2c.rep_authentication obj,global::ProtoBuf.ProtoWriter writer){if(!(obj.GetType()==typeof(global::common.protocol.g2c.rep_authentication))){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::common.protocol.g2c.rep_authentication),obj.GetType());}global::common.protocol.message_id msgId=obj.msg_id;if(msgId!=global::common.protocol.message_id.g2c_rep_authentication){global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.Variant,writer);int raw=(int)msgId;switch(raw)
 {
case 0:case 1:case 2:case 3:case 4:case 5:case 6:case 20:case 60:
case 90:case 91:case 92:case 93:case 94:
case 100:case 101:case 102:case 103:case 104:case 105:case 106:
case 200:case 201:case 202:case 203:case 204:case 205:case 206:case 207:case 208:case 209:case 210:
case 211:case 212:case 213:case 214:case 215:case 216:case 217:case 218:case 219:case 220:case 221:case 222:
case 260:case 300:case 301:case 302:
case 350:case 351:case 352:case 353:case 354:case 355:
case 1001:case 1002:case 1003:
case 10001:case 10002:case 10003:case 10009:
// The accepted set matches the one checked on read, so anything written here can be read back
// without an enum exception.
global::ProtoBuf.ProtoWriter.WriteInt32(raw,writer);break;
// An undefined msg_id throws after field header 1 has already been written, so the writer is left
// holding a partial field.
default:global::ProtoBuf.ProtoWriter.ThrowEnumException(writer,msgId);break;
}
}
// A result of zero is omitted. On read, field 2 is then absent and obj.result keeps whatever value
// the newly created object starts with.
int result=obj.result;if(result!=0){global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.Variant,writer);global::ProtoBuf.ProtoWriter.WriteInt32(result,writer);}
// Replays the unknown fields captured on read, so they survive a read-then-write round trip.
global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);}
/// <summary>
/// Uses the same lazy-creation and field loop as the notification reader, but handles only field 1
/// (msg_id) and field 2 (result).
/// </summary>
static global::common.protocol.g2c.rep_authentication Read(global::common.protocol.g2c.rep_authentication obj,global::ProtoBuf.ProtoReader reader)
{
global::common.protocol.message_id msgId=default(global::common.protocol.message_id);
int field;while((field=reader.ReadFieldHeader())>0)switch(field)
 {
case 1:{if(obj==null){global::common.protocol.g2c.rep_authentication created=new global::common.protocol.g2c.rep_authentication();global::ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created;}int raw=reader.ReadInt32();switch(raw)
 {
case 0:case 1:case 2:case 3:case 4:case 5:case 6:case 20:case 60:
case 90:case 91:case 92:case 93:case 94:
case 100:case 101:case 102:case 103:case 104:case 105:case 106:
case 200:case 201:case 202:case 203:case 204:case 205:case 206:case 207:case 208:case 209:case 210:
case 211:case 212:case 213:case 214:case 215:case 216:case 217:case 218:case 219:case 220:case 221:case 222:
case 260:case 300:case 301:case 302:
case 350:case 351:case 352:case 353:case 354:case 355:
case 1001:case 1002:case 1003:
case 10001:case 10002:case 10003:case 10009:
msgId=(global::common.protocol.message_id)raw;break;
default:reader.ThrowEnumException(typeof(global::common.protocol.message_id),raw);break;
}
// When Write skipped field 1 because msg_id was g2c_rep_authentication, this line never runs, and
// obj.msg_id keeps the value of the object that was passed in or just created.
obj.msg_id=msgId;break;}
case 2:if(obj==null){global::common.protocol.g2c.rep_authentication created=new global::common.protocol.g2c.rep_authentication();global::ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created;}obj.result=reader.ReadInt32();break;
// Extension data stored here is what AppendExtensionData emits again in Write.
default:if(obj==null){global::common.protocol.g2c.rep_authentication created=new global::common.protocol.g2c.rep_authentication();global::ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created;}reader.AppendExtensionData(obj);break;
 }
// An empty payload produces a new rep_authentication rather than null.
if(obj==null){global::common.protocol.g2c.rep_authentication created=new global::common.protocol.g2c.rep_authentication();global::ProtoBuf.ProtoReader.NoteObject(created,reader);obj=created;}return obj;}
}
