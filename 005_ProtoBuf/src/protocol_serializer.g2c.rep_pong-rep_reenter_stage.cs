using System;
using ProtoBuf.Meta;

public sealed partial class protocol_serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes rep_pong as protobuf fields 1 to 3, followed by any unknown fields kept from an
    /// earlier read. The exact-type check rejects subclasses, because only the fields of this type
    /// would be written.
    /// </summary>
    private static void Write(common.protocol.g2c.rep_pong obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(common.protocol.g2c.rep_pong))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.protocol.g2c.rep_pong), obj.GetType());
        }
        common.protocol.message_id tmpMsg_id=obj.msg_id;
// msg_id is skipped when it equals 260. Read assigns msg_id only when field 1 is present, so the
// value a new rep_pong starts with must be 260 for a skipped id to come back unchanged.
if (tmpMsg_id!=(common.protocol.message_id)260)
{
// Enum values are written as plain varints. A negative value would take the full 10 bytes.
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
// Each known message_id is written as its own number. Any value without a case throws instead of
// being written. A new message_id member needs a case here, in the rep_reenter_stage writer, and
// in the reader. Otherwise it serializes on one side and fails on the other.
common.protocol.message_id enumVal=tmpMsg_id;switch(enumVal){
            case 0x0000:
                
                    ProtoBuf.ProtoWriter.WriteInt32(0x0000, dest);
                
                break;
            case (common.protocol.message_id)1:
                
                    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                
                break;
            case (common.protocol.message_id)2:
                
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                
                break;
            case (common.protocol.message_id)3:
                
                    ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                
                break;
            case (common.protocol.message_id)4:
                
                    ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                
                break;
            case (common.protocol.message_id)5:
                
                    ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                
                break;
            case (common.protocol.message_id)6:
                
                    ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                
                break;
            case (common.protocol.message_id)20:
                
                    ProtoBuf.ProtoWriter.WriteInt32(20, dest);
                
                break;
            case (common.protocol.message_id)60:
                
                    ProtoBuf.ProtoWriter.WriteInt32(60, dest);
                
                break;
            case (common.protocol.message_id)90:
                
                    ProtoBuf.ProtoWriter.WriteInt32(90, dest);
                
                break;
            case (common.protocol.message_id)91:
                
                    ProtoBuf.ProtoWriter.WriteInt32(91, dest);
                
                break;
            case (common.protocol.message_id)92:
                
                    ProtoBuf.ProtoWriter.WriteInt32(92, dest);
                
                break;
            case (common.protocol.message_id)93:
                
                    ProtoBuf.ProtoWriter.WriteInt32(93, dest);
                
                break;
            case (common.protocol.message_id)94:
                
                    ProtoBuf.ProtoWriter.WriteInt32(94, dest);
                
                break;
            case (common.protocol.message_id)100:
                
                    ProtoBuf.ProtoWriter.WriteInt32(100, dest);
                
                break;
            case (common.protocol.message_id)101:
                
                    ProtoBuf.ProtoWriter.WriteInt32(101, dest);
                
                break;
            case (common.protocol.message_id)102:
                
                    ProtoBuf.ProtoWriter.WriteInt32(102, dest);
                
                break;
            case (common.protocol.message_id)103:
                
                    ProtoBuf.ProtoWriter.WriteInt32(103, dest);
                
                break;
            case (common.protocol.message_id)104:
                
                    ProtoBuf.ProtoWriter.WriteInt32(104, dest);
                
                break;
            case (common.protocol.message_id)105:
                
                    ProtoBuf.ProtoWriter.WriteInt32(105, dest);
                
                break;
            case (common.protocol.message_id)106:
                
                    ProtoBuf.ProtoWriter.WriteInt32(106, dest);
                
                break;
            case (common.protocol.message_id)200:
                
                    ProtoBuf.ProtoWriter.WriteInt32(200, dest);
                
                break;
            case (common.protocol.message_id)201:
                
                    ProtoBuf.ProtoWriter.WriteInt32(201, dest);
                
                break;
            case (common.protocol.message_id)202:
                
                    ProtoBuf.ProtoWriter.WriteInt32(202, dest);
                
                break;
            case (common.protocol.message_id)203:
                
                    ProtoBuf.ProtoWriter.WriteInt32(203, dest);
                
                break;
            case (common.protocol.message_id)204:
                
                    ProtoBuf.ProtoWriter.WriteInt32(204, dest);
                
                break;
            case (common.protocol.message_id)205:
                
                    ProtoBuf.ProtoWriter.WriteInt32(205, dest);
                
                break;
            case (common.protocol.message_id)206:
                
                    ProtoBuf.ProtoWriter.WriteInt32(206, dest);
                
                break;
            case (common.protocol.message_id)207:
                
                    ProtoBuf.ProtoWriter.WriteInt32(207, dest);
                
                break;
            case (common.protocol.message_id)208:
                
                    ProtoBuf.ProtoWriter.WriteInt32(208, dest);
                
                break;
            case (common.protocol.message_id)209:
                
                    ProtoBuf.ProtoWriter.WriteInt32(209, dest);
                
                break;
            case (common.protocol.message_id)210:
                
                    ProtoBuf.ProtoWriter.WriteInt32(210, dest);
                
                break;
            case (common.protocol.message_id)211:
                
                    ProtoBuf.ProtoWriter.WriteInt32(211, dest);
                
                break;
            case (common.protocol.message_id)212:
                
                    ProtoBuf.ProtoWriter.WriteInt32(212, dest);
                
                break;
            case (common.protocol.message_id)213:
                
                    ProtoBuf.ProtoWriter.WriteInt32(213, dest);
                
                break;
            case (common.protocol.message_id)214:
                
                    ProtoBuf.ProtoWriter.WriteInt32(214, dest);
                
                break;
            case (common.protocol.message_id)215:
                
                    ProtoBuf.ProtoWriter.WriteInt32(215, dest);
                
                break;
            case (common.protocol.message_id)216:
                
                    ProtoBuf.ProtoWriter.WriteInt32(216, dest);
                
                break;
            case (common.protocol.message_id)217:
                
                    ProtoBuf.ProtoWriter.WriteInt32(217, dest);
                
                break;
            case (common.protocol.message_id)218:
                
                    ProtoBuf.ProtoWriter.WriteInt32(218, dest);
                
                break;
            case (common.protocol.message_id)219:
                
                    ProtoBuf.ProtoWriter.WriteInt32(219, dest);
                
                break;
            case (common.protocol.message_id)220:
                
                    ProtoBuf.ProtoWriter.WriteInt32(220, dest);
                
                break;
            case (common.protocol.message_id)221:
                
                    ProtoBuf.ProtoWriter.WriteInt32(221, dest);
                
                break;
            case (common.protocol.message_id)222:
                
                    ProtoBuf.ProtoWriter.WriteInt32(222, dest);
                
                break;
            // This case runs only if the skip check above changes, because 260 never reaches this
            // switch here.
            case (common.protocol.message_id)260:
                
                    ProtoBuf.ProtoWriter.WriteInt32(260, dest);
                
                break;
            case (common.protocol.message_id)300:
                
                    ProtoBuf.ProtoWriter.WriteInt32(300, dest);
                
                break;
            case (common.protocol.message_id)301:
                
                    ProtoBuf.ProtoWriter.WriteInt32(301, dest);
                
                break;
            case (common.protocol.message_id)302:
                
                    ProtoBuf.ProtoWriter.WriteInt32(302, dest);
                
                break;
            case (common.protocol.message_id)350:
                
                    ProtoBuf.ProtoWriter.WriteInt32(350, dest);
                
                break;
            case (common.protocol.message_id)351:
                
                    ProtoBuf.ProtoWriter.WriteInt32(351, dest);
                
                break;
            case (common.protocol.message_id)352:
                
                    ProtoBuf.ProtoWriter.WriteInt32(352, dest);
                
                break;
            case (common.protocol.message_id)353:
                
                    ProtoBuf.ProtoWriter.WriteInt32(353, dest);
                
                break;
            case (common.protocol.message_id)354:
                
                    ProtoBuf.ProtoWriter.WriteInt32(354, dest);
                
                break;
            case (common.protocol.message_id)355:
                
                    ProtoBuf.ProtoWriter.WriteInt32(355, dest);
                
                break;
            case (common.protocol.message_id)1001:
                
                    ProtoBuf.ProtoWriter.WriteInt32(1001, dest);
                
                break;
            case (common.protocol.message_id)1002:
                
                    ProtoBuf.ProtoWriter.WriteInt32(1002, dest);
                
                break;
            case (common.protocol.message_id)1003:
                
                    ProtoBuf.ProtoWriter.WriteInt32(1003, dest);
                
                break;
            case (common.protocol.message_id)10001:
                
                    ProtoBuf.ProtoWriter.WriteInt32(10001, dest);
                
                break;
            case (common.protocol.message_id)10002:
                
                    ProtoBuf.ProtoWriter.WriteInt32(10002, dest);
                
                break;
            case (common.protocol.message_id)10003:
                
                    ProtoBuf.ProtoWriter.WriteInt32(10003, dest);
                
                break;
            case (common.protocol.message_id)10009:
                
                    ProtoBuf.ProtoWriter.WriteInt32(10009, dest);
                
                break;
// Unlisted values, including combined or cast numbers, end serialization with an exception.
// Nothing partial is written after the field header that was already emitted.
default:ProtoBuf.ProtoWriter.ThrowEnumException(dest, enumVal);break;}

}
{
    int tmpResult=obj.result;
    // A result of 0 is left off the wire. The reader leaves result untouched when field 2 is
    // absent, so 0 round-trips only if a new object starts at 0.
    if(tmpResult!= 0x0000)
    {
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(tmpResult, dest);
}
}
{
    int tmpSeqid=obj.seqid;
// seqid is written even when it is 0, so field 3 is always present. A value of -1 costs 10 bytes
// on the wire, while 5 costs 1.
ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(tmpSeqid, dest);
}
// Unknown fields captured by Read are re-emitted after the known ones. This lets a message pass
// through without losing fields this model doesn't know.
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads fields until the end of the current message or sub-message. A non-null obj is filled
    /// in place, so fields absent from the stream keep their previous values.
    /// </summary>
    private static common.protocol.g2c.rep_pong Read(
        common.protocol.g2c.rep_pong obj, ProtoBuf.ProtoReader source)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the message, which ends the loop. Fields may
        // arrive in any order. A repeated field number simply overwrites the earlier value.
        while((field=source.ReadFieldHeader())>0){ switch(field){
case 1:
// The object is created only when the first field arrives. NoteObject then registers it with the
// reader before any of its values are read.
if(obj==null){obj=new common.protocol.g2c.rep_pong();ProtoBuf.ProtoReader.NoteObject(obj, source);}
common.protocol.message_id tmpMsg_id = default(common.protocol.message_id);
// Wire numbers map back to message_id one-to-one, and the case list mirrors the writer.
int enumValue; switch(enumValue = source.ReadInt32()){
case 0x0000:
tmpMsg_id=(common.protocol.message_id)0;break;
case 1:
tmpMsg_id=(common.protocol.message_id)1;break;
case 2:
tmpMsg_id=(common.protocol.message_id)2;break;
case 3:
tmpMsg_id=(common.protocol.message_id)3;break;
case 4:
tmpMsg_id=(common.protocol.message_id)4;break;
case 5:
tmpMsg_id=(common.protocol.message_id)5;break;
case 6:
tmpMsg_id=(common.protocol.message_id)6;break;
case 20:
tmpMsg_id=(common.protocol.message_id)20;break;
case 60:
tmpMsg_id=(common.protocol.message_id)60;break;
case 90:
tmpMsg_id=(common.protocol.message_id)90;break;
case 91:
tmpMsg_id=(common.protocol.message_id)91;break;
case 92:
tmpMsg_id=(common.protocol.message_id)92;break;
case 93:
tmpMsg_id=(common.protocol.message_id)93;break;
case 94:
tmpMsg_id=(common.protocol.message_id)94;break;
case 100:
tmpMsg_id=(common.protocol.message_id)100;break;
case 101:
tmpMsg_id=(common.protocol.message_id)101;break;
case 102:
tmpMsg_id=(common.protocol.message_id)102;break;
case 103:
tmpMsg_id=(common.protocol.message_id)103;break;
case 104:
tmpMsg_id=(common.protocol.message_id)104;break;
case 105:
tmpMsg_id=(common.protocol.message_id)105;break;
case 106:
tmpMsg_id=(common.protocol.message_id)106;break;
case 200:
tmpMsg_id=(common.protocol.message_id)200;break;
case 201:
tmpMsg_id=(common.protocol.message_id)201;break;
case 202:
tmpMsg_id=(common.protocol.message_id)202;break;
case 203:
tmpMsg_id=(common.protocol.message_id)203;break;
case 204:
tmpMsg_id=(common.protocol.message_id)204;break;
case 205:
tmpMsg_id=(common.protocol.message_id)205;break;
case 206:
tmpMsg_id=(common.protocol.message_id)206;break;
case 207:
tmpMsg_id=(common.protocol.message_id)207;break;
case 208:
tmpMsg_id=(common.protocol.message_id)208;break;
case 209:
tmpMsg_id=(common.protocol.message_id)209;break;
case 210:
tmpMsg_id=(common.protocol.message_id)210;break;
case 211:
tmpMsg_id=(common.protocol.message_id)211;break;
case 212:
tmpMsg_id=(common.protocol.message_id)212;break;
case 213:
tmpMsg_id=(common.protocol.message_id)213;break;
case 214:
tmpMsg_id=(common.protocol.message_id)214;break;
case 215:
tmpMsg_id=(common.protocol.message_id)215;break;
case 216:
tmpMsg_id=(common.protocol.message_id)216;break;
case 217:
tmpMsg_id=(common.protocol.message_id)217;break;
case 218:
tmpMsg_id=(common.protocol.message_id)218;break;
case 219:
tmpMsg_id=(common.protocol.message_id)219;break;
case 220:
tmpMsg_id=(common.protocol.message_id)220;break;
case 221:
tmpMsg_id=(common.protocol.message_id)221;break;
case 222:
tmpMsg_id=(common.protocol.message_id)222;break;
case 260:
tmpMsg_id=(common.protocol.message_id)260;break;
case 300:
tmpMsg_id=(common.protocol.message_id)300;break;
case 301:
tmpMsg_id=(common.protocol.message_id)301;break;
case 302:
tmpMsg_id=(common.protocol.message_id)302;break;
case 350:
tmpMsg_id=(common.protocol.message_id)350;break;
case 351:
tmpMsg_id=(common.protocol.message_id)351;break;
case 352:
tmpMsg_id=(common.protocol.message_id)352;break;
case 353:
tmpMsg_id=(common.protocol.message_id)353;break;
case 354:
tmpMsg_id=(common.protocol.message_id)354;break;
case 355:
tmpMsg_id=(common.protocol.message_id)355;break;
case 1001:
tmpMsg_id=(common.protocol.message_id)1001;break;
case 1002:
tmpMsg_id=(common.protocol.message_id)1002;break;
case 1003:
tmpMsg_id=(common.protocol.message_id)1003;break;
case 10001:
tmpMsg_id=(common.protocol.message_id)10001;break;
case 10002:
tmpMsg_id=(common.protocol.message_id)10002;break;
case 10003:
tmpMsg_id=(common.protocol.message_id)10003;break;
case 10009:
tmpMsg_id=(common.protocol.message_id)10009;break;
// An unknown message number throws instead of being stored raw or kept as an extension. A peer
// sending a newer id therefore fails the whole read.
default:source.ThrowEnumException(typeof(common.protocol.message_id), enumValue);break;}
obj.msg_id=tmpMsg_id;break;
case 2:
if(obj==null){obj=new common.protocol.g2c.rep_pong();ProtoBuf.ProtoReader.NoteObject(obj, source);}
obj.result=source.ReadInt32();break;
case 3:
if(obj==null){obj=new common.protocol.g2c.rep_pong();ProtoBuf.ProtoReader.NoteObject(obj, source);}
obj.seqid=source.ReadInt32();break;
// Fields other than 1 to 3 are kept on the object so that Write can send them again.
default:
if(obj==null){obj=new common.protocol.g2c.rep_pong();ProtoBuf.ProtoReader.NoteObject(obj, source);}
source.AppendExtensionData(obj);
break;
}

}
// An empty message still yields a new rep_pong, so the result is never null.
if(obj==null){obj=new common.protocol.g2c.rep_pong();ProtoBuf.ProtoReader.NoteObject(obj, source);}
return obj;
    }
    /// <summary>
    /// Serializes rep_reenter_stage as fields 1 to 6 plus kept unknown fields. Subclasses are
    /// rejected for the same reason as in the pong writer.
    /// </summary>
    private static void Write(common.protocol.g2c.rep_reenter_stage obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(common.protocol.g2c.rep_reenter_stage))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.protocol.g2c.rep_reenter_stage), obj.GetType());
        }
        common.protocol.message_id tmpMsg_id=obj.msg_id;
// Here the skipped default msg_id is 106, not 260. The reader that fills this type must leave 106
// in msg_id when field 1 is missing.
if (tmpMsg_id!=(common.protocol.message_id)106)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
// This switch has the same case list as the pong writer. Both must be kept in step with
// message_id.
common.protocol.message_id enumVal=tmpMsg_id;switch(enumVal){
            case 0x0000:
                
                    ProtoBuf.ProtoWriter.WriteInt32(0x0000, dest);
                
                break;
            case (common.protocol.message_id)1:
                
                    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                
                break;
            case (common.protocol.message_id)2:
                
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                
                break;
            case (common.protocol.message_id)3:
                
                    ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                
                break;
            case (common.protocol.message_id)4:
                
                    ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                
                break;
            case (common.protocol.message_id)5:
                
                    ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                
                break;
            case (common.protocol.message_id)6:
                
                    ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                
                break;
            case (common.protocol.message_id)20:
                
                    ProtoBuf.ProtoWriter.WriteInt32(20, dest);
                
                break;
            case (common.protocol.message_id)60:
                
                    ProtoBuf.ProtoWriter.WriteInt32(60, dest);
                
                break;
            case (common.protocol.message_id)90:
                
                    ProtoBuf.ProtoWriter.WriteInt32(90, dest);
                
                break;
            case (common.protocol.message_id)91:
                
                    ProtoBuf.ProtoWriter.WriteInt32(91, dest);
                
                break;
            case (common.protocol.message_id)92:
                
                    ProtoBuf.ProtoWriter.WriteInt32(92, dest);
                
                break;
            case (common.protocol.message_id)93:
                
                    ProtoBuf.ProtoWriter.WriteInt32(93, dest);
                
                break;
            case (common.protocol.message_id)94:
                
                    ProtoBuf.ProtoWriter.WriteInt32(94, dest);
                
                break;
            case (common.protocol.message_id)100:
                
                    ProtoBuf.ProtoWriter.WriteInt32(100, dest);
                
                break;
            case (common.protocol.message_id)101:
                
                    ProtoBuf.ProtoWriter.WriteInt32(101, dest);
                
                break;
            case (common.protocol.message_id)102:
                
                    ProtoBuf.ProtoWriter.WriteInt32(102, dest);
                
                break;
            case (common.protocol.message_id)103:
                
                    ProtoBuf.ProtoWriter.WriteInt32(103, dest);
                
                break;
            case (common.protocol.message_id)104:
                
                    ProtoBuf.ProtoWriter.WriteInt32(104, dest);
                
                break;
            case (common.protocol.message_id)105:
                
                    ProtoBuf.ProtoWriter.WriteInt32(105, dest);
                
                break;
            // This case runs only if the skip check above changes, because 106 never reaches this
            // switch here.
            case (common.protocol.message_id)106:
                
                    ProtoBuf.ProtoWriter.WriteInt32(106, dest);
                
                break;
            case (common.protocol.message_id)200:
                
                    ProtoBuf.ProtoWriter.WriteInt32(200, dest);
                
                break;
            case (common.protocol.message_id)201:
                
                    ProtoBuf.ProtoWriter.WriteInt32(201, dest);
                
                break;
            case (common.protocol.message_id)202:
                
                    ProtoBuf.ProtoWriter.WriteInt32(202, dest);
                
                break;
            case (common.protocol.message_id)203:
                
                    ProtoBuf.ProtoWriter.WriteInt32(203, dest);
                
                break;
            case (common.protocol.message_id)204:
                
                    ProtoBuf.ProtoWriter.WriteInt32(204, dest);
                
                break;
            case (common.protocol.message_id)205:
                
                    ProtoBuf.ProtoWriter.WriteInt32(205, dest);
                
                break;
            case (common.protocol.message_id)206:
                
                    ProtoBuf.ProtoWriter.WriteInt32(206, dest);
                
                break;
            case (common.protocol.message_id)207:
                
                    ProtoBuf.ProtoWriter.WriteInt32(207, dest);
                
                break;
            case (common.protocol.message_id)208:
                
                    ProtoBuf.ProtoWriter.WriteInt32(208, dest);
                
                break;
            case (common.protocol.message_id)209:
                
                    ProtoBuf.ProtoWriter.WriteInt32(209, dest);
                
                break;
            case (common.protocol.message_id)210:
                
                    ProtoBuf.ProtoWriter.WriteInt32(210, dest);
                
                break;
            case (common.protocol.message_id)211:
                
                    ProtoBuf.ProtoWriter.WriteInt32(211, dest);
                
                break;
            case (common.protocol.message_id)212:
                
                    ProtoBuf.ProtoWriter.WriteInt32(212, dest);
                
                break;
            case (common.protocol.message_id)213:
                
                    ProtoBuf.ProtoWriter.WriteInt32(213, dest);
                
                break;
            case (common.protocol.message_id)214:
                
                    ProtoBuf.ProtoWriter.WriteInt32(214, dest);
                
                break;
            case (common.protocol.message_id)215:
                
                    ProtoBuf.ProtoWriter.WriteInt32(215, dest);
                
                break;
            case (common.protocol.message_id)216:
                
                    ProtoBuf.ProtoWriter.WriteInt32(216, dest);
                
                break;
            case (common.protocol.message_id)217:
                
                    ProtoBuf.ProtoWriter.WriteInt32(217, dest);
                
                break;
            case (common.protocol.message_id)218:
                
                    ProtoBuf.ProtoWriter.WriteInt32(218, dest);
                
                break;
            case (common.protocol.message_id)219:
                
                    ProtoBuf.ProtoWriter.WriteInt32(219, dest);
                
                break;
            case (common.protocol.message_id)220:
                
                    ProtoBuf.ProtoWriter.WriteInt32(220, dest);
                
                break;
            case (common.protocol.message_id)221:
                
                    ProtoBuf.ProtoWriter.WriteInt32(221, dest);
                
                break;
            case (common.protocol.message_id)222:
                
                    ProtoBuf.ProtoWriter.WriteInt32(222, dest);
                
                break;
            case (common.protocol.message_id)260:
                
                    ProtoBuf.ProtoWriter.WriteInt32(260, dest);
                
                break;
            case (common.protocol.message_id)300:
                
                    ProtoBuf.ProtoWriter.WriteInt32(300, dest);
                
                break;
            case (common.protocol.message_id)301:
                
                    ProtoBuf.ProtoWriter.WriteInt32(301, dest);
                
                break;
            case (common.protocol.message_id)302:
                
                    ProtoBuf.ProtoWriter.WriteInt32(302, dest);
                
                break;
            case (common.protocol.message_id)350:
                
                    ProtoBuf.ProtoWriter.WriteInt32(350, dest);
                
                break;
            case (common.protocol.message_id)351:
                
                    ProtoBuf.ProtoWriter.WriteInt32(351, dest);
                
                break;
            case (common.protocol.message_id)352:
                
                    ProtoBuf.ProtoWriter.WriteInt32(352, dest);
                
                break;
            case (common.protocol.message_id)353:
                
                    ProtoBuf.ProtoWriter.WriteInt32(353, dest);
                
                break;
            case (common.protocol.message_id)354:
                
                    ProtoBuf.ProtoWriter.WriteInt32(354, dest);
                
                break;
            case (common.protocol.message_id)355:
                
                    ProtoBuf.ProtoWriter.WriteInt32(355, dest);
                
                break;
            case (common.protocol.message_id)1001:
                
                    ProtoBuf.ProtoWriter.WriteInt32(1001, dest);
                
                break;
            case (common.protocol.message_id)1002:
                
                    ProtoBuf.ProtoWriter.WriteInt32(1002, dest);
                
                break;
            case (common.protocol.message_id)1003:
                
                    ProtoBuf.ProtoWriter.WriteInt32(1003, dest);
                
                break;
            case (common.protocol.message_id)10001:
                
                    ProtoBuf.ProtoWriter.WriteInt32(10001, dest);
                
                break;
            case (common.protocol.message_id)10002:
                
                    ProtoBuf.ProtoWriter.WriteInt32(10002, dest);
                
                break;
            case (common.protocol.message_id)10003:
                
                    ProtoBuf.ProtoWriter.WriteInt32(10003, dest);
                
                break;
            case (common.protocol.message_id)10009:
                
                    ProtoBuf.ProtoWriter.WriteInt32(10009, dest);
                
                break;
default:ProtoBuf.ProtoWriter.ThrowEnumException(dest, enumVal);break;}

}
{
    int tmpResult=obj.result;
    // A result of 0 is omitted, as in the pong writer.
    if(tmpResult!= 0x0000)
    {
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(tmpResult, dest);
}
}
{
    // Both times are always written as signed 64-bit varints, even when 0. Negative values take 10
    // bytes.
    long tmpGame_start_time_utc=obj.game_start_time_utc;
ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt64(tmpGame_start_time_utc, dest);
}
{
    long tmpGame_current_time_utc=obj.game_current_time_utc;
ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt64(tmpGame_current_time_utc, dest);
}
{
    System.Collections.Generic.List<common.dto.game_operation> tmpRecent_gameoperations=obj.recent_gameoperations;
    // A null list and an empty list both write nothing, so a reader cannot tell them apart.
    if(tmpRecent_gameoperations != null)
foreach (common.dto.game_operation item in (System.Collections.Generic.IEnumerable<common.dto.game_operation>)tmpRecent_gameoperations)
{
    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
    // StartSubItem reserves the length prefix that EndSubItem fills in. Each token must be ended
    // in the same nesting order, or the lengths on the wire break.
    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
    // This calls the game_operation overload of Write.
    Write(item, dest);
    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
}
}
{
    common.dto.game_status tmpGame_status=obj.game_status;
    // A null game_status is simply omitted, and reading leaves the property as the new object
    // holds it.
    if(tmpGame_status != null)
{
    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmpGame_status, dest);
    // This calls the game_status overload of Write.
    Write(tmpGame_status, dest);
    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
}
}
// Kept unknown fields follow all known ones, as in the pong writer.
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}
