public sealed partial class protocol_serializer : ProtoBuf.Meta.TypeModel {

    /// <summary>
    /// Write skips field 1 when msg_id has this value, so this value is never put on the wire.
    /// </summary>
    private const int RepJoinMatchDefaultMessageId = 352;

    private static void Write(common.protocol.m2c.rep_join_match value, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted, because this writer emits just these three fields plus
        // extension data. A derived instance throws rather than losing its extra state.
        if (((object)value.GetType()) != typeof(common.protocol.m2c.rep_join_match)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.protocol.m2c.rep_join_match), value.GetType());
        { common.protocol.message_id tmp = value.msg_id;
            // For example, when msg_id casts to 352, no header or value is written for field 1.
            if ((int)tmp != RepJoinMatchDefaultMessageId)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                // Only named members of message_id are written. Any other integer cast into the
                // enum throws before a value follows the header.
                if (System.Enum.IsDefined(typeof(common.protocol.message_id), tmp))
                    ProtoBuf.ProtoWriter.WriteInt32((int)tmp, writer);
                else
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmp);
            }
        }
        { int val = value.result;
            // When result is 0 it is left out, so a reader never assigns result for it.
            if(val != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        { long val = value.estimate_time;
            // Unlike the other fields, estimate_time is always written, even when it is zero.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(val, writer);
        }
        // Fields with unknown tags that Read kept on the object are written out again here.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    private static common.protocol.m2c.rep_join_match Read(common.protocol.m2c.rep_join_match value, ProtoBuf.ProtoReader reader)
    {
        int num;
        // The loop reads until ReadFieldHeader returns zero or less, which means no fields are
        // left.
        while ((num = reader.ReadFieldHeader()) > 0) switch(num)
        {
            case 1: {
                // The object is created only when the first field arrives and is registered with
                // the reader through NoteObject.
                if (value == null) { value = new common.protocol.m2c.rep_join_match();ProtoBuf.ProtoReader.NoteObject(value, reader); }
                int raw = reader.ReadInt32();
                // An integer with no matching message_id member throws instead of being stored.
                if (!System.Enum.IsDefined(typeof(common.protocol.message_id), raw))
                    reader.ThrowEnumException(typeof(common.protocol.message_id), raw);
                value.msg_id = (common.protocol.message_id)raw;
                break;
            }
            case 2: {
                if (value == null) { value = new common.protocol.m2c.rep_join_match();ProtoBuf.ProtoReader.NoteObject(value, reader); }
                value.result = /*int*/reader.ReadInt32();
                break;
            }
            case 3: {
                if (value == null) { value = new common.protocol.m2c.rep_join_match();ProtoBuf.ProtoReader.NoteObject(value, reader); }
                value.estimate_time = /*long*/reader.ReadInt64();
                break;
            }
            default: {
                if(value == null) {value = new common.protocol.m2c.rep_join_match();ProtoBuf.ProtoReader.NoteObject(value, reader);}
                // Unknown tags are kept as extension data so that Write can reproduce them.
                reader.AppendExtensionData(value);
                break;
            }
        }
        // An empty message still returns a new instance rather than null.
        if(value == null) {value = new common.protocol.m2c.rep_join_match();ProtoBuf.ProtoReader.NoteObject(value, reader);}
        return value;
    }

    /// <summary>
    /// A bare enum is always written as field 1, with the same named-member check but no default
    /// skip.
    /// </summary>
    private static void Write(common.protocol.message_id value, ProtoBuf.ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        if (System.Enum.IsDefined(typeof(common.protocol.message_id), value))
            ProtoBuf.ProtoWriter.WriteInt32((int)value, writer);
        else
            ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
    }
}
