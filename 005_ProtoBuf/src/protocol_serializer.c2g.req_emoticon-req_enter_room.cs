public sealed partial class protocol_serializer : ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Writes a req_emoticon as up to three varint fields: 1 msg_id, 2 result, 3 emoticon_id. Any
  /// unknown fields kept from an earlier read are added at the end.
  /// </summary>
  private static void Write(common.protocol.c2g.req_emoticon obj, ProtoBuf.ProtoWriter dest)
  {
    // Only the exact type is accepted. A derived type could carry members this writer never emits,
    // so it is rejected instead of being cut down without notice.
    if (obj.GetType() != (object) typeof (common.protocol.c2g.req_emoticon))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (common.protocol.c2g.req_emoticon), obj.GetType());
    common.protocol.message_id msgId = obj.msg_id;
    // A msg_id of 6 is treated as this message's default and is not put on the wire. If field 1 is
    // missing, Read leaves msg_id as the new or passed-in instance already holds it. A reader that
    // assumes any other default will decode a different id.
    if (msgId != (common.protocol.message_id) 6)
    {
      // The header goes out before the value is checked. If the enum value is unknown, the throw
      // below leaves this header without a value, so the output must not be used.
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      // Every case writes the same number. The switch exists only to limit msg_id to the listed
      // ids. This list has to match the one in Read and the one in the req_enter_room writer.
      // Otherwise a value could be written that the other side rejects.
      switch (msgId)
      {
        case (common.protocol.message_id) 0:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 1:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 2:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 3:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 4:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 5:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 6:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 20:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 60:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 90:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 91:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 92:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 93:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 94:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 100:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 101:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 102:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 103:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 104:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 105:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 106:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 200:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 201:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 202:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 203:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 204:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 205:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 206:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 207:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 208:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 209:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 210:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 211:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 212:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 213:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 214:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 215:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 216:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 217:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 218:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 219:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 220:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 221:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 222:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 260:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 300:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 301:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 302:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 350:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 351:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 352:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 353:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 354:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 355:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 1001:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 1002:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 1003:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 10001:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 10002:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 10003:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 10009:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        default:
          // Used for any msg_id that is not in the list, such as a value cast from an int that has
          // no named member. It throws, so nothing more is written for this object.
          ProtoBuf.ProtoWriter.ThrowEnumException(dest, msgId);
          break;
      }
    }
    int result = obj.result;
    // A result of zero is left out, and the reader then leaves result unchanged. A nonzero value
    // costs one header byte plus its varint. A negative result is sign-extended to ten value
    // bytes.
    if (result != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(result, dest);
    }
    int emoticonId = obj.emoticon_id;
    // emoticon_id is always written, even when it is zero. For example, emoticon_id 5 becomes
    // header byte 24 (field 3 shifted left by 3, wire type 0) followed by byte 5.
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(emoticonId, dest);
    // Unknown fields kept by Read go out after the known ones. This lets a message pass through
    // unchanged even when it has fields this version does not know.
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }

  /// <summary>
  /// Reads a req_emoticon from the fields in source and returns it. If obj is null, an instance is
  /// made on the first field. If there are no fields at all, one is made at the end, so the result
  /// is never null. Fields that are absent keep whatever value the instance already has.
  /// </summary>
  private static common.protocol.c2g.req_emoticon Read(common.protocol.c2g.req_emoticon obj, ProtoBuf.ProtoReader source)
  {
    // Used only as the value assigned after an enum throw, which never returns. It is never stored
    // on a real read.
    common.protocol.message_id messageId = new common.protocol.message_id();
    int num1;
    // ReadFieldHeader returns zero at the end of the message or group, which ends the loop.
    while ((num1 = source.ReadFieldHeader()) > 0)
    {
      switch (num1)
      {
        case 1:
          // The instance is created lazily, and NoteObject registers it with the reader before any
          // field is assigned. This check is repeated in every branch because any field number can
          // come first.
          if (obj == null)
          {
            common.protocol.c2g.req_emoticon instance = new common.protocol.c2g.req_emoticon();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
            obj = instance;
          }
          int num2 = source.ReadInt32();
          common.protocol.message_id messageId1;
          // The accepted ids are the same as in Write. A value outside them is rejected instead of
          // being cast into the enum.
          switch (num2)
          {
            case 0:
              messageId1 = (common.protocol.message_id) 0;
              break;
            case 1:
              messageId1 = (common.protocol.message_id) 1;
              break;
            case 2:
              messageId1 = (common.protocol.message_id) 2;
              break;
            case 3:
              messageId1 = (common.protocol.message_id) 3;
              break;
            case 4:
              messageId1 = (common.protocol.message_id) 4;
              break;
            case 5:
              messageId1 = (common.protocol.message_id) 5;
              break;
            case 6:
              messageId1 = (common.protocol.message_id) 6;
              break;
            case 20:
              messageId1 = (common.protocol.message_id) 20;
              break;
            case 60:
              messageId1 = (common.protocol.message_id) 60;
              break;
            case 90:
              messageId1 = (common.protocol.message_id) 90;
              break;
            case 91:
              messageId1 = (common.protocol.message_id) 91;
              break;
            case 92:
              messageId1 = (common.protocol.message_id) 92;
              break;
            case 93:
              messageId1 = (common.protocol.message_id) 93;
              break;
            case 94:
              messageId1 = (common.protocol.message_id) 94;
              break;
            case 100:
              messageId1 = (common.protocol.message_id) 100;
              break;
            case 101:
              messageId1 = (common.protocol.message_id) 101;
              break;
            case 102:
              messageId1 = (common.protocol.message_id) 102;
              break;
            case 103:
              messageId1 = (common.protocol.message_id) 103;
              break;
            case 104:
              messageId1 = (common.protocol.message_id) 104;
              break;
            case 105:
              messageId1 = (common.protocol.message_id) 105;
              break;
            case 106:
              messageId1 = (common.protocol.message_id) 106;
              break;
            case 200:
              messageId1 = (common.protocol.message_id) 200;
              break;
            case 201:
              messageId1 = (common.protocol.message_id) 201;
              break;
            case 202:
              messageId1 = (common.protocol.message_id) 202;
              break;
            case 203:
              messageId1 = (common.protocol.message_id) 203;
              break;
            case 204:
              messageId1 = (common.protocol.message_id) 204;
              break;
            case 205:
              messageId1 = (common.protocol.message_id) 205;
              break;
            case 206:
              messageId1 = (common.protocol.message_id) 206;
              break;
            case 207:
              messageId1 = (common.protocol.message_id) 207;
              break;
            case 208:
              messageId1 = (common.protocol.message_id) 208;
              break;
            case 209:
              messageId1 = (common.protocol.message_id) 209;
              break;
            case 210:
              messageId1 = (common.protocol.message_id) 210;
              break;
            case 211:
              messageId1 = (common.protocol.message_id) 211;
              break;
            case 212:
              messageId1 = (common.protocol.message_id) 212;
              break;
            case 213:
              messageId1 = (common.protocol.message_id) 213;
              break;
            case 214:
              messageId1 = (common.protocol.message_id) 214;
              break;
            case 215:
              messageId1 = (common.protocol.message_id) 215;
              break;
            case 216:
              messageId1 = (common.protocol.message_id) 216;
              break;
            case 217:
              messageId1 = (common.protocol.message_id) 217;
              break;
            case 218:
              messageId1 = (common.protocol.message_id) 218;
              break;
            case 219:
              messageId1 = (common.protocol.message_id) 219;
              break;
            case 220:
              messageId1 = (common.protocol.message_id) 220;
              break;
            case 221:
              messageId1 = (common.protocol.message_id) 221;
              break;
            case 222:
              messageId1 = (common.protocol.message_id) 222;
              break;
            case 260:
              messageId1 = (common.protocol.message_id) 260;
              break;
            case 300:
              messageId1 = (common.protocol.message_id) 300;
              break;
            case 301:
              messageId1 = (common.protocol.message_id) 301;
              break;
            case 302:
              messageId1 = (common.protocol.message_id) 302;
              break;
            case 350:
              messageId1 = (common.protocol.message_id) 350;
              break;
            case 351:
              messageId1 = (common.protocol.message_id) 351;
              break;
            case 352:
              messageId1 = (common.protocol.message_id) 352;
              break;
            case 353:
              messageId1 = (common.protocol.message_id) 353;
              break;
            case 354:
              messageId1 = (common.protocol.message_id) 354;
              break;
            case 355:
              messageId1 = (common.protocol.message_id) 355;
              break;
            case 1001:
              messageId1 = (common.protocol.message_id) 1001;
              break;
            case 1002:
              messageId1 = (common.protocol.message_id) 1002;
              break;
            case 1003:
              messageId1 = (common.protocol.message_id) 1003;
              break;
            case 10001:
              messageId1 = (common.protocol.message_id) 10001;
              break;
            case 10002:
              messageId1 = (common.protocol.message_id) 10002;
              break;
            case 10003:
              messageId1 = (common.protocol.message_id) 10003;
              break;
            case 10009:
              messageId1 = (common.protocol.message_id) 10009;
              break;
            default:
              // Throws for an unlisted id. The assignment that follows only satisfies C# definite
              // assignment and is never reached.
              source.ThrowEnumException(typeof (common.protocol.message_id), num2);
              messageId1 = messageId;
              break;
          }
          messageId = messageId1;
          // If field 1 appears more than once, the last value wins, as protobuf rules require for
          // scalar fields.
          obj.msg_id = messageId;
          continue;
        case 2:
          if (obj == null)
          {
            common.protocol.c2g.req_emoticon instance = new common.protocol.c2g.req_emoticon();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
            obj = instance;
          }
          int num3 = source.ReadInt32();
          // There is no range check, so any int32 that was sent is stored as it is.
          obj.result = num3;
          continue;
        case 3:
          if (obj == null)
          {
            common.protocol.c2g.req_emoticon instance = new common.protocol.c2g.req_emoticon();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
            obj = instance;
          }
          int num4 = source.ReadInt32();
          obj.emoticon_id = num4;
          continue;
        // An unknown field number is stored as extension data on obj, so Write can send it again
        // later.
        default:
          if (obj == null)
          {
            common.protocol.c2g.req_emoticon instance = new common.protocol.c2g.req_emoticon();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
            obj = instance;
          }
          source.AppendExtensionData(obj);
          continue;
      }
    }
    // An empty message still gives a new instance, so callers never receive null.
    if (obj == null)
    {
      common.protocol.c2g.req_emoticon instance = new common.protocol.c2g.req_emoticon();
      ProtoBuf.ProtoReader.NoteObject(instance, source);
      obj = instance;
    }
    return obj;
  }

  /// <summary>
  /// Writes a req_enter_room using the same field layout as req_emoticon. Field 3 here is user_id,
  /// encoded as a 64-bit varint.
  /// </summary>
  private static void Write(common.protocol.c2g.req_enter_room obj, ProtoBuf.ProtoWriter dest)
  {
    // Only the exact type is accepted, for the same reason as in the req_emoticon writer.
    if (obj.GetType() != (object) typeof (common.protocol.c2g.req_enter_room))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (common.protocol.c2g.req_enter_room), obj.GetType());
    common.protocol.message_id msgId = obj.msg_id;
    // The default id for this message is 3, not 6. A msg_id of 3 is left out, and any reader has
    // to assume 3 when field 1 is missing.
    if (msgId != (common.protocol.message_id) 3)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      // This list of accepted ids must stay the same as the one in the req_emoticon writer and
      // reader.
      switch (msgId)
      {
        case (common.protocol.message_id) 0:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 1:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 2:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 3:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 4:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 5:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 6:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 20:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 60:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 90:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 91:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 92:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 93:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 94:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 100:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 101:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 102:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 103:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 104:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 105:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 106:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 200:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 201:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 202:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 203:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 204:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 205:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 206:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 207:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 208:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 209:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 210:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 211:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 212:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 213:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 214:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 215:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 216:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 217:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 218:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 219:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 220:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 221:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 222:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 260:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 300:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 301:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 302:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 350:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 351:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 352:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 353:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 354:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 355:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 1001:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 1002:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 1003:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 10001:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 10002:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 10003:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        case (common.protocol.message_id) 10009:
          ProtoBuf.ProtoWriter.WriteInt32((int) msgId, dest);
          break;
        default:
          // Throws for an msg_id outside the list, which leaves the field 1 header written above
          // without a value.
          ProtoBuf.ProtoWriter.ThrowEnumException(dest, msgId);
          break;
      }
    }
    int result = obj.result;
    // A zero result is left out, the same as in the req_emoticon writer.
    if (result != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(result, dest);
    }
    long userId = obj.user_id;
    // user_id is always written, even when it is zero. Because it is an int64, a negative id takes
    // ten value bytes, and a small positive id takes one value byte.
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(userId, dest);
    // Unknown fields kept from an earlier read go out last, after the known fields.
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }
}
