public sealed partial class protocol_serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes a rep_player_action as protobuf fields 1 to 4, then any stored extension data. Read
    /// below is its counterpart and accepts every form this method emits.
    /// </summary>
    private static void Write(common.protocol.c2g.rep_player_action obj, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted. A derived instance throws before anything is written,
        // so fields added by a subclass are never silently dropped.
        if (obj.GetType() != typeof(common.protocol.c2g.rep_player_action))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.protocol.c2g.rep_player_action), obj.GetType());
        }
        common.protocol.message_id msgId = obj.msg_id;
        // msg_id is left out of the stream when it equals c2g_rep_player_action, which is treated
        // as the default. Any other value is written as field 1.
        if (msgId != common.protocol.message_id.c2g_rep_player_action)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // The case labels are the accepted message_id numbers. Any other integer cast into the
            // enum, for example 7, reaches default and throws instead of writing an unknown value.
            switch ((int)msgId)
            {
                case 0: case 1: case 2: case 3: case 4: case 5: case 6:
                case 20: case 60:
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
        int result = obj.result;
        // A zero result writes nothing, so a reader sees it only as the default of an absent
        // field.
        if (result != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        }
        int actionId = obj.action_id;
        // action_id has no default check and is written every time, even when it is zero.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(actionId, writer);
        global::System.Collections.Generic.List<long> selections = obj.user_selection_list;
        // A null list writes nothing on the wire, the same as an empty one.
        if (selections != null)
        {
            // Each element gets its own field 4 header, so the list is written unpacked: a list of
            // three longs becomes three header and value pairs.
            foreach (long selection in selections)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(selection, writer);
            }
        }
        // Re-emits unknown fields that Read stored on obj through AppendExtensionData, so a read
        // followed by a write keeps fields this serializer has no case for.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads field headers until ReadFieldHeader returns 0, which is the end of the message. It
    /// fills the given obj, or creates one when obj is null, and returns it.
    /// </summary>
    private static common.protocol.c2g.rep_player_action Read(common.protocol.c2g.rep_player_action obj, ProtoBuf.ProtoReader reader)
    {
        common.protocol.message_id msgId = default(common.protocol.message_id);
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The object is created lazily on the first field and registered with the reader
            // through NoteObject before any field is stored on it.
            if (obj == null)
            {
                obj = new common.protocol.c2g.rep_player_action();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            switch (field)
            {
                case 1:
                    int value = reader.ReadInt32();
                    // This is the same accepted set as in Write. A number outside it throws
                    // instead of being stored as msg_id.
                    switch (value)
                    {
                        case 0: case 1: case 2: case 3: case 4: case 5: case 6:
                        case 20: case 60:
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
                            reader.ThrowEnumException(typeof(common.protocol.message_id), value);
                            break;
                    }
                    obj.msg_id = msgId;
                    break;
                case 2:
                    obj.result = reader.ReadInt32();
                    break;
                case 3:
                    obj.action_id = reader.ReadInt32();
                    break;
                case 4:
                    global::System.Collections.Generic.List<long> selections = obj.user_selection_list;
                    if (selections == null)
                    {
                        selections = new global::System.Collections.Generic.List<long>();
                    }
                    // Field 4 may arrive unpacked, as one varint per header, or packed, as a
                    // length-delimited String wire type holding consecutive varints. Both forms
                    // append to the same selections list.
                    if (reader.WireType != ProtoBuf.WireType.String)
                    {
                        // The current field number is kept so that TryReadFieldHeader consumes
                        // only directly following field 4 headers. Headers 4, 4, 3 read two values
                        // and leave field 3 for the outer loop.
                        int listField = reader.FieldNumber;
                        do
                        {
                            selections.Add(reader.ReadInt64());
                        }
                        while (reader.TryReadFieldHeader(listField));
                    }
                    else
                    {
                        // StartSubItem limits reading to the packed block's length, and
                        // HasSubValue turns false at its end. EndSubItem must follow to restore
                        // the outer message's limit.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                        {
                            selections.Add(reader.ReadInt64());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    // Unknown field numbers are kept on obj as extension data rather than
                    // discarded, and Write appends them again.
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // A message with no fields still yields a new, registered object rather than null.
        if (obj == null)
        {
            obj = new common.protocol.c2g.rep_player_action();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes req_acthentication with the same pattern as rep_player_action: default-checked fields
    /// 1 and 2, three optional strings, and field 6, which is always written.
    /// </summary>
    private static void Write(common.protocol.c2g.req_acthentication obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(common.protocol.c2g.req_acthentication))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.protocol.c2g.req_acthentication), obj.GetType());
        }
        common.protocol.message_id msgId = obj.msg_id;
        // For this type the omitted default is c2g_req_authentication.
        if (msgId != common.protocol.message_id.c2g_req_authentication)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch ((int)msgId)
            {
                case 0: case 1: case 2: case 3: case 4: case 5: case 6:
                case 20: case 60:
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
        int result = obj.result;
        if (result != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        }
        string deviceId = obj.device_id;
        // Only null skips a string field. An empty string is not null, so it is still written as
        // field 3 with a zero length.
        if (deviceId != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(deviceId, writer);
        }
        string webSessionId = obj.web_session_id;
        if (webSessionId != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(webSessionId, writer);
        }
        string authToken = obj.auth_token;
        if (authToken != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(authToken, writer);
        }
        int gameInfoId = obj.gameinfo_id;
        // gameinfo_id is written unconditionally, zero included, after the three string fields.
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(gameInfoId, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
