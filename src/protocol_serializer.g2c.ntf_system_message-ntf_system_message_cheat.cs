public sealed partial class protocol_serializer : ProtoBuf.Meta.TypeModel {

    private static void Write(common.protocol.g2c.ntf_system_message message, ProtoBuf.ProtoWriter writer) {
        // The check compares exact runtime types, so an instance of any class derived from
        // ntf_system_message is rejected here instead of being written with only this type's
        // fields.
        if (message.GetType() != typeof(common.protocol.g2c.ntf_system_message)) {
            ThrowUnexpectedSubtype(typeof(common.protocol.g2c.ntf_system_message), message.GetType());
        }

        common.protocol.message_id msgId = message.msg_id;
        // When msg_id equals 220, nothing is written for field 1, and Read then leaves msg_id as
        // the newly built object holds it. Any other value gets a field header and is checked
        // against the accepted set below.
        if ((int)msgId != 220) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // The case list is the set of message_id values this serializer accepts. For example,
            // 205 is written as field 1 with the varint 205, while 7 falls to default and throws.
            switch ((int)msgId) {
                case 0: case 1: case 2: case 3: case 4: case 5: case 6:
                case 20:
                case 60:
                case 90: case 91: case 92: case 93: case 94:
                case 100: case 101: case 102: case 103: case 104: case 105: case 106:
                case 200: case 201: case 202: case 203: case 204: case 205: case 206: case 207:
                case 208: case 209: case 210: case 211: case 212: case 213: case 214: case 215:
                case 216: case 217: case 218: case 219: case 220: case 221: case 222:
                case 260:
                case 300: case 301: case 302:
                case 350: case 351: case 352: case 353: case 354: case 355:
                case 1001: case 1002: case 1003:
                case 10001: case 10002: case 10003: case 10009:
                    ProtoBuf.ProtoWriter.WriteInt32((int)msgId, writer);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, msgId);
                    break;
            }
        }

        int result = message.result;
        // A zero result is left off the stream, so Read keeps the object's own result for that
        // case.
        if (result != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        }

        // player_id is always written, even when it is zero, unlike msg_id and result.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(message.player_id, writer);

        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.system_message_id, writer);

        // Unknown fields that Read kept through AppendExtensionData are emitted after the known
        // ones, so they survive a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Read fills the message passed in, or builds a new one when it is null. Fields may arrive in
    /// any order, and a later occurrence of the same field overwrites the earlier one.
    /// </summary>
    private static common.protocol.g2c.ntf_system_message Read(common.protocol.g2c.ntf_system_message message, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns zero or less once the current message has no more fields, which
        // ends the loop.
        while ((field = reader.ReadFieldHeader()) > 0) {
            // The object is created only when the first field arrives. An empty message is covered
            // by the same creation after the loop.
            if (message == null) {
                message = new common.protocol.g2c.ntf_system_message();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }

            switch (field) {
                case 1: {
                    // The enum is validated with the same value list that Write uses, so a value
                    // Write would refuse is also refused on input.
                    common.protocol.message_id msgId = default(common.protocol.message_id);
                    int value = reader.ReadInt32();
                    switch (value) {
                        case 0: case 1: case 2: case 3: case 4: case 5: case 6:
                        case 20:
                        case 60:
                        case 90: case 91: case 92: case 93: case 94:
                        case 100: case 101: case 102: case 103: case 104: case 105: case 106:
                        case 200: case 201: case 202: case 203: case 204: case 205: case 206: case 207:
                        case 208: case 209: case 210: case 211: case 212: case 213: case 214: case 215:
                        case 216: case 217: case 218: case 219: case 220: case 221: case 222:
                        case 260:
                        case 300: case 301: case 302:
                        case 350: case 351: case 352: case 353: case 354: case 355:
                        case 1001: case 1002: case 1003:
                        case 10001: case 10002: case 10003: case 10009:
                            msgId = (common.protocol.message_id)value;
                            break;
                        default:
                            // When this throws, the assignment to msg_id below is never reached,
                            // so the message keeps its previous value.
                            reader.ThrowEnumException(typeof(common.protocol.message_id), value);
                            break;
                    }
                    message.msg_id = msgId;
                    break;
                }
                case 2:
                    message.result = reader.ReadInt32();
                    break;
                case 3:
                    message.player_id = reader.ReadInt64();
                    break;
                case 4:
                    message.system_message_id = reader.ReadInt32();
                    break;
                // Field numbers other than 1 to 4 are not dropped but stored on the message as
                // extension data.
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }

        // This covers a stream with no fields: the caller still gets a non-null object, registered
        // with the reader as in the loop.
        if (message == null) {
            message = new common.protocol.g2c.ntf_system_message();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// This method follows the same pattern as the Write above, but skips msg_id when it is 221 and
    /// writes field 3 as a length-delimited string instead of an int64.
    /// </summary>
    private static void Write(common.protocol.g2c.ntf_system_message_cheat message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(common.protocol.g2c.ntf_system_message_cheat)) {
            ThrowUnexpectedSubtype(typeof(common.protocol.g2c.ntf_system_message_cheat), message.GetType());
        }

        common.protocol.message_id msgId = message.msg_id;
        // A msg_id of 221 is omitted, and every other value must be in the accepted list below or
        // an enum exception is thrown.
        if ((int)msgId != 221) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch ((int)msgId) {
                case 0: case 1: case 2: case 3: case 4: case 5: case 6:
                case 20:
                case 60:
                case 90: case 91: case 92: case 93: case 94:
                case 100: case 101: case 102: case 103: case 104: case 105: case 106:
                case 200: case 201: case 202: case 203: case 204: case 205: case 206: case 207:
                case 208: case 209: case 210: case 211: case 212: case 213: case 214: case 215:
                case 216: case 217: case 218: case 219: case 220: case 221: case 222:
                case 260:
                case 300: case 301: case 302:
                case 350: case 351: case 352: case 353: case 354: case 355:
                case 1001: case 1002: case 1003:
                case 10001: case 10002: case 10003: case 10009:
                    ProtoBuf.ProtoWriter.WriteInt32((int)msgId, writer);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, msgId);
                    break;
            }
        }

        int result = message.result;
        if (result != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        }

        string msg = message.msg;
        // A null msg writes nothing, while an empty string is still written as field 3 with zero
        // length.
        if (msg != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(msg, writer);
        }

        // color is written on every call, including when it is zero.
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.color, writer);

        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
}
