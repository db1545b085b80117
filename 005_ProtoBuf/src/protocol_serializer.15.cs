using ProtoBuf;
public sealed partial class protocol_serializer : ProtoBuf.Meta.TypeModel
{
    static void Write(global::common.protocol.g2c.ntf_emoticon obj, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted. A derived instance would be written without its extra
        // members, so it is refused here before any byte reaches the writer.
        if ((object)obj.GetType() != typeof(global::common.protocol.g2c.ntf_emoticon)) ThrowUnexpectedSubtype(typeof(global::common.protocol.g2c.ntf_emoticon), obj.GetType());
        var tmp = obj.msg_id;
        // msg_id is written only when it differs from this type's declared default; the default is
        // the enum member checked here, not the zero-valued member. A reader that receives no
        // field 1 must restore that same default from the class, or the value changes across a
        // round trip.
        if(tmp != global::common.protocol.message_id.DB_UPDATE_FRIEND_LIST_REQ)
        {
        // The field header is written only after the default check passes. Writing it outside that
        // block would leave a header with no value when msg_id equals its default.
        ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
        // Each enum member is mapped explicitly to its wire number, so the wire value never
        // depends on the member's position in the enum. For example, C2S_USER_LOGIN_REQ goes out
        // as 0 and NTF_S2C_EMOTICON as 10009. Adding a member to the enum without adding a case
        // here makes writing it throw.
        switch(tmp)
        {
            case global::common.protocol.message_id.C2S_USER_LOGIN_REQ: ProtoWriter.WriteInt32((int)0, writer); break;
            case global::common.protocol.message_id.C2S_UPDATE_MSGID_REQ: ProtoWriter.WriteInt32((int)1, writer); break;
            case global::common.protocol.message_id.C2S_PING_REQ: ProtoWriter.WriteInt32((int)2, writer); break;
            case global::common.protocol.message_id.C2S_USER_LOGOUT_REQ: ProtoWriter.WriteInt32((int)3, writer); break;
            case global::common.protocol.message_id.C2S_SPEAK_REQ: ProtoWriter.WriteInt32((int)4, writer); break;
            case global::common.protocol.message_id.C2S_CHANGE_TYPING_STATUS_REQ: ProtoWriter.WriteInt32((int)5, writer); break;
            case global::common.protocol.message_id.C2S_SAVE_LAST_POS_REQ: ProtoWriter.WriteInt32((int)6, writer); break;
            case global::common.protocol.message_id.ROOM_C2S_ENTER_ROOM_REQ: ProtoWriter.WriteInt32((int)20, writer); break;
            case global::common.protocol.message_id.GATE_C2S_USER_LOGIN_REQ: ProtoWriter.WriteInt32((int)60, writer); break;
            case global::common.protocol.message_id.STORE_S2S_GET_OR_INSERT_REQ: ProtoWriter.WriteInt32((int)90, writer); break;
            case global::common.protocol.message_id.STORE_S2S_UPDATE_FRIEND_LIST_REQ: ProtoWriter.WriteInt32((int)91, writer); break;
            case global::common.protocol.message_id.STORE_S2S_UPDATE_USER_USABLE_EMOTICON_REQ: ProtoWriter.WriteInt32((int)92, writer); break;
            case global::common.protocol.message_id.STORE_S2S_GET_FRIEND_LIST_REQ: ProtoWriter.WriteInt32((int)93, writer); break;
            case global::common.protocol.message_id.STORE_S2S_GET_USABLE_EMOTICON_LIST_REQ: ProtoWriter.WriteInt32((int)94, writer); break;
            case global::common.protocol.message_id.S2S_USER_LOGIN_REQ: ProtoWriter.WriteInt32((int)100, writer); break;
            case global::common.protocol.message_id.S2S_USER_LOGOUT_REQ: ProtoWriter.WriteInt32((int)101, writer); break;
            case global::common.protocol.message_id.S2S_SEND_MSG_REQ: ProtoWriter.WriteInt32((int)102, writer); break;
            case global::common.protocol.message_id.S2S_REGISTER_AFFAIR_REQ: ProtoWriter.WriteInt32((int)103, writer); break;
            case global::common.protocol.message_id.S2S_UPDATE_USER_EMOTICON_REQ: ProtoWriter.WriteInt32((int)104, writer); break;
            case global::common.protocol.message_id.S2S_GET_USER_HISTORY_MSG_REQ: ProtoWriter.WriteInt32((int)105, writer); break;
            case global::common.protocol.message_id.S2S_GET_OR_CREATE_ROOM_REQ: ProtoWriter.WriteInt32((int)106, writer); break;
            case global::common.protocol.message_id.DB_EXISTS_USER_REQ: ProtoWriter.WriteInt32((int)200, writer); break;
            case global::common.protocol.message_id.DB_REG_USER_REQ: ProtoWriter.WriteInt32((int)201, writer); break;
            case global::common.protocol.message_id.DB_SAVE_MSG_REQ: ProtoWriter.WriteInt32((int)202, writer); break;
            case global::common.protocol.message_id.DB_LIST_MSG_REQ: ProtoWriter.WriteInt32((int)203, writer); break;
            case global::common.protocol.message_id.DB_SAVE_LAST_POS_REQ: ProtoWriter.WriteInt32((int)204, writer); break;
            case global::common.protocol.message_id.DB_SAVE_EMOTICON_REQ: ProtoWriter.WriteInt32((int)205, writer); break;
            case global::common.protocol.message_id.DB_GET_USER_PROFILE_REQ: ProtoWriter.WriteInt32((int)206, writer); break;
            case global::common.protocol.message_id.DB_UPDATE_STATUS_REQ: ProtoWriter.WriteInt32((int)207, writer); break;
            case global::common.protocol.message_id.DB_UPDATE_EMOTICON_REQ: ProtoWriter.WriteInt32((int)208, writer); break;
            case global::common.protocol.message_id.DB_GET_USABLE_EMOTICON_LIST_REQ: ProtoWriter.WriteInt32((int)209, writer); break;
            case global::common.protocol.message_id.DB_UPDATE_LAST_POS_REQ: ProtoWriter.WriteInt32((int)210, writer); break;
            case global::common.protocol.message_id.DB_UPDATE_FRIEND_REMARK_REQ: ProtoWriter.WriteInt32((int)211, writer); break;
            case global::common.protocol.message_id.DB_GET_FRIEND_LIST_REQ: ProtoWriter.WriteInt32((int)212, writer); break;
            case global::common.protocol.message_id.DB_UPDATE_FRIEND_STATUS_REQ: ProtoWriter.WriteInt32((int)213, writer); break;
            case global::common.protocol.message_id.DB_GET_OR_INSERT_REQ: ProtoWriter.WriteInt32((int)214, writer); break;
            case global::common.protocol.message_id.DB_UPDATE_FRIEND_LIST_REQ: ProtoWriter.WriteInt32((int)215, writer); break;
            case global::common.protocol.message_id.DB_GET_LAST_POS_REQ: ProtoWriter.WriteInt32((int)216, writer); break;
            case global::common.protocol.message_id.DB_UPDATE_USER_INFO_REQ: ProtoWriter.WriteInt32((int)217, writer); break;
            case global::common.protocol.message_id.DB_GET_MSG_LIST_REQ: ProtoWriter.WriteInt32((int)218, writer); break;
            case global::common.protocol.message_id.DB_UPDATE_USER_EMOTICON_REQ: ProtoWriter.WriteInt32((int)219, writer); break;
            case global::common.protocol.message_id.DB_LOAD_USER_REQ: ProtoWriter.WriteInt32((int)220, writer); break;
            case global::common.protocol.message_id.DB_GET_ALL_BASIC_EMOTICON_LIST_REQ: ProtoWriter.WriteInt32((int)221, writer); break;
            case global::common.protocol.message_id.DB_CREATE_NEW_ROOM_REQ: ProtoWriter.WriteInt32((int)222, writer); break;
            case global::common.protocol.message_id.AUTH_EXISTS_USER_REQ: ProtoWriter.WriteInt32((int)260, writer); break;
            case global::common.protocol.message_id.ROOM_USER_ENTER_ROOM_ANS: ProtoWriter.WriteInt32((int)300, writer); break;
            case global::common.protocol.message_id.ROOM_USER_LIST_ANS: ProtoWriter.WriteInt32((int)301, writer); break;
            case global::common.protocol.message_id.ROOM_USER_EXIT_ROOM_ANS: ProtoWriter.WriteInt32((int)302, writer); break;
            case global::common.protocol.message_id.STORE_S2S_GET_OR_INSERT_ANS: ProtoWriter.WriteInt32((int)350, writer); break;
            case global::common.protocol.message_id.STORE_S2S_UPDATE_FRIEND_LIST_ANS: ProtoWriter.WriteInt32((int)351, writer); break;
            case global::common.protocol.message_id.STORE_S2S_UPDATE_USER_USABLE_EMOTICON_ANS: ProtoWriter.WriteInt32((int)352, writer); break;
            case global::common.protocol.message_id.STORE_S2S_GET_FRIEND_LIST_ANS: ProtoWriter.WriteInt32((int)353, writer); break;
            case global::common.protocol.message_id.STORE_S2S_GET_USABLE_EMOTICON_LIST_ANS: ProtoWriter.WriteInt32((int)354, writer); break;
            case global::common.protocol.message_id.NTF_S2S_USER_UNKNOW_EXIT: ProtoWriter.WriteInt32((int)355, writer); break;
            case global::common.protocol.message_id.S2C_USER_LOGIN_ANS: ProtoWriter.WriteInt32((int)1001, writer); break;
            case global::common.protocol.message_id.S2C_UPDATE_MSGID_ANS: ProtoWriter.WriteInt32((int)1002, writer); break;
            case global::common.protocol.message_id.S2C_USER_LOGOUT_ANS: ProtoWriter.WriteInt32((int)1003, writer); break;
            case global::common.protocol.message_id.NTF_S2C_KICK_USER: ProtoWriter.WriteInt32((int)10001, writer); break;
            case global::common.protocol.message_id.NTF_S2C_NOTIFY_TIP: ProtoWriter.WriteInt32((int)10002, writer); break;
            case global::common.protocol.message_id.NTF_S2C_NOTIFY_POPUP: ProtoWriter.WriteInt32((int)10003, writer); break;
            case global::common.protocol.message_id.NTF_S2C_EMOTICON: ProtoWriter.WriteInt32((int)10009, writer); break;
            // A msg_id value with no case here, such as an integer cast to the enum, aborts
            // serialization instead of writing a number the reader would reject.
            default: ProtoWriter.ThrowEnumException(writer, tmp); break;
        }
        }
        // A zero result is omitted from the wire. The reader leaves result untouched when field 2
        // is absent, so zero must also be the field's initial value for a round trip to hold.
        if(obj.result != default(int)) 
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Varint, writer);
            ProtoWriter.WriteInt32(obj.result, writer);
        }
        // user_id and emoticon_id are always written, even when zero, unlike result. A zero
        // user_id still costs two bytes: one for the header and one for the varint.
        ProtoWriter.WriteFieldHeader(3, WireType.Varint, writer);
        // A negative Int64 is written as a ten-byte varint because it is not zigzag encoded. For
        // example, -1 becomes ten bytes after the header.
        ProtoWriter.WriteInt64(obj.user_id, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Varint, writer);
        // A negative emoticon_id is sign-extended to 64 bits by the Int32 varint encoding, so it
        // also takes ten bytes on the wire.
        ProtoWriter.WriteInt32(obj.emoticon_id, writer);
        // Unknown fields captured during an earlier Read are written back after the known fields.
        // This lets a message pass through this code without losing fields added by a newer
        // sender.
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// The loop runs until ReadFieldHeader returns zero, which marks the end of the message or
    /// sub-message. Fields may arrive in any order, and a repeated field number overwrites the
    /// earlier value, so the last occurrence wins.
    /// </summary>
    static global::common.protocol.g2c.ntf_emoticon Read(global::common.protocol.g2c.ntf_emoticon obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch(field) {
            case 1:
                // The object is created lazily on the first field and registered with the reader
                // through NoteObject so that reference tracking sees it. Every case repeats this
                // because any field can come first.
                if(obj == null) ProtoReader.NoteObject(obj = new global::common.protocol.g2c.ntf_emoticon(), reader);
                #pragma warning disable 168, 219
                // The raw integer is kept in its own variable so the error path can report the
                // exact number that failed to map.
                int tmpEnum1; // needed for any enum field
                #pragma warning restore 168, 219
                // This is the inverse of the table in Write. Both tables must stay in step, or a
                // value would be written under one number and read back as another member, or
                // rejected.
                switch(tmpEnum1 = reader.ReadInt32())
                {
                    case 0: obj.msg_id = global::common.protocol.message_id.C2S_USER_LOGIN_REQ; break;
                    case 1: obj.msg_id = global::common.protocol.message_id.C2S_UPDATE_MSGID_REQ; break;
                    case 2: obj.msg_id = global::common.protocol.message_id.C2S_PING_REQ; break;
                    case 3: obj.msg_id = global::common.protocol.message_id.C2S_USER_LOGOUT_REQ; break;
                    case 4: obj.msg_id = global::common.protocol.message_id.C2S_SPEAK_REQ; break;
                    case 5: obj.msg_id = global::common.protocol.message_id.C2S_CHANGE_TYPING_STATUS_REQ; break;
                    case 6: obj.msg_id = global::common.protocol.message_id.C2S_SAVE_LAST_POS_REQ; break;
                    case 20: obj.msg_id = global::common.protocol.message_id.ROOM_C2S_ENTER_ROOM_REQ; break;
                    case 60: obj.msg_id = global::common.protocol.message_id.GATE_C2S_USER_LOGIN_REQ; break;
                    case 90: obj.msg_id = global::common.protocol.message_id.STORE_S2S_GET_OR_INSERT_REQ; break;
                    case 91: obj.msg_id = global::common.protocol.message_id.STORE_S2S_UPDATE_FRIEND_LIST_REQ; break;
                    case 92: obj.msg_id = global::common.protocol.message_id.STORE_S2S_UPDATE_USER_USABLE_EMOTICON_REQ; break;
                    case 93: obj.msg_id = global::common.protocol.message_id.STORE_S2S_GET_FRIEND_LIST_REQ; break;
                    case 94: obj.msg_id = global::common.protocol.message_id.STORE_S2S_GET_USABLE_EMOTICON_LIST_REQ; break;
                    case 100: obj.msg_id = global::common.protocol.message_id.S2S_USER_LOGIN_REQ; break;
                    case 101: obj.msg_id = global::common.protocol.message_id.S2S_USER_LOGOUT_REQ; break;
                    case 102: obj.msg_id = global::common.protocol.message_id.S2S_SEND_MSG_REQ; break;
                    case 103: obj.msg_id = global::common.protocol.message_id.S2S_REGISTER_AFFAIR_REQ; break;
                    case 104: obj.msg_id = global::common.protocol.message_id.S2S_UPDATE_USER_EMOTICON_REQ; break;
                    case 105: obj.msg_id = global::common.protocol.message_id.S2S_GET_USER_HISTORY_MSG_REQ; break;
                    case 106: obj.msg_id = global::common.protocol.message_id.S2S_GET_OR_CREATE_ROOM_REQ; break;
                    case 200: obj.msg_id = global::common.protocol.message_id.DB_EXISTS_USER_REQ; break;
                    case 201: obj.msg_id = global::common.protocol.message_id.DB_REG_USER_REQ; break;
                    case 202: obj.msg_id = global::common.protocol.message_id.DB_SAVE_MSG_REQ; break;
                    case 203: obj.msg_id = global::common.protocol.message_id.DB_LIST_MSG_REQ; break;
                    case 204: obj.msg_id = global::common.protocol.message_id.DB_SAVE_LAST_POS_REQ; break;
                    case 205: obj.msg_id = global::common.protocol.message_id.DB_SAVE_EMOTICON_REQ; break;
                    case 206: obj.msg_id = global::common.protocol.message_id.DB_GET_USER_PROFILE_REQ; break;
                    case 207: obj.msg_id = global::common.protocol.message_id.DB_UPDATE_STATUS_REQ; break;
                    case 208: obj.msg_id = global::common.protocol.message_id.DB_UPDATE_EMOTICON_REQ; break;
                    case 209: obj.msg_id = global::common.protocol.message_id.DB_GET_USABLE_EMOTICON_LIST_REQ; break;
                    case 210: obj.msg_id = global::common.protocol.message_id.DB_UPDATE_LAST_POS_REQ; break;
                    case 211: obj.msg_id = global::common.protocol.message_id.DB_UPDATE_FRIEND_REMARK_REQ; break;
                    case 212: obj.msg_id = global::common.protocol.message_id.DB_GET_FRIEND_LIST_REQ; break;
                    case 213: obj.msg_id = global::common.protocol.message_id.DB_UPDATE_FRIEND_STATUS_REQ; break;
                    case 214: obj.msg_id = global::common.protocol.message_id.DB_GET_OR_INSERT_REQ; break;
                    case 215: obj.msg_id = global::common.protocol.message_id.DB_UPDATE_FRIEND_LIST_REQ; break;
                    case 216: obj.msg_id = global::common.protocol.message_id.DB_GET_LAST_POS_REQ; break;
                    case 217: obj.msg_id = global::common.protocol.message_id.DB_UPDATE_USER_INFO_REQ; break;
                    case 218: obj.msg_id = global::common.protocol.message_id.DB_GET_MSG_LIST_REQ; break;
                    case 219: obj.msg_id = global::common.protocol.message_id.DB_UPDATE_USER_EMOTICON_REQ; break;
                    case 220: obj.msg_id = global::common.protocol.message_id.DB_LOAD_USER_REQ; break;
                    case 221: obj.msg_id = global::common.protocol.message_id.DB_GET_ALL_BASIC_EMOTICON_LIST_REQ; break;
                    case 222: obj.msg_id = global::common.protocol.message_id.DB_CREATE_NEW_ROOM_REQ; break;
                    case 260: obj.msg_id = global::common.protocol.message_id.AUTH_EXISTS_USER_REQ; break;
                    case 300: obj.msg_id = global::common.protocol.message_id.ROOM_USER_ENTER_ROOM_ANS; break;
                    case 301: obj.msg_id = global::common.protocol.message_id.ROOM_USER_LIST_ANS; break;
                    case 302: obj.msg_id = global::common.protocol.message_id.ROOM_USER_EXIT_ROOM_ANS; break;
                    case 350: obj.msg_id = global::common.protocol.message_id.STORE_S2S_GET_OR_INSERT_ANS; break;
                    case 351: obj.msg_id = global::common.protocol.message_id.STORE_S2S_UPDATE_FRIEND_LIST_ANS; break;
                    case 352: obj.msg_id = global::common.protocol.message_id.STORE_S2S_UPDATE_USER_USABLE_EMOTICON_ANS; break;
                    case 353: obj.msg_id = global::common.protocol.message_id.STORE_S2S_GET_FRIEND_LIST_ANS; break;
                    case 354: obj.msg_id = global::common.protocol.message_id.STORE_S2S_GET_USABLE_EMOTICON_LIST_ANS; break;
                    case 355: obj.msg_id = global::common.protocol.message_id.NTF_S2S_USER_UNKNOW_EXIT; break;
                    case 1001: obj.msg_id = global::common.protocol.message_id.S2C_USER_LOGIN_ANS; break;
                    case 1002: obj.msg_id = global::common.protocol.message_id.S2C_UPDATE_MSGID_ANS; break;
                    case 1003: obj.msg_id = global::common.protocol.message_id.S2C_USER_LOGOUT_ANS; break;
                    case 10001: obj.msg_id = global::common.protocol.message_id.NTF_S2C_KICK_USER; break;
                    case 10002: obj.msg_id = global::common.protocol.message_id.NTF_S2C_NOTIFY_TIP; break;
                    case 10003: obj.msg_id = global::common.protocol.message_id.NTF_S2C_NOTIFY_POPUP; break;
                    case 10009: obj.msg_id = global::common.protocol.message_id.NTF_S2C_EMOTICON; break;
                    // A wire number with no matching member throws rather than storing an
                    // undefined enum value. A peer with a newer enum therefore fails here instead
                    // of having its value kept as unknown data.
                    default: reader.ThrowEnumException(typeof(global::common.protocol.message_id), tmpEnum1); break;
                }
                break;
            case 2:
                if(obj == null) ProtoReader.NoteObject(obj = new global::common.protocol.g2c.ntf_emoticon(), reader);
                obj.result = reader.ReadInt32();
                break;
            case 3:
                if(obj == null) ProtoReader.NoteObject(obj = new global::common.protocol.g2c.ntf_emoticon(), reader);
                obj.user_id = reader.ReadInt64();
                break;
            case 4:
                if(obj == null) ProtoReader.NoteObject(obj = new global::common.protocol.g2c.ntf_emoticon(), reader);
                obj.emoticon_id = reader.ReadInt32();
                break;
            default:
                if(obj == null) ProtoReader.NoteObject(obj = new global::common.protocol.g2c.ntf_emoticon(), reader);
                // Field numbers this class does not know are stored on the object instead of being
                // dropped. Write appends them again at the end of the message, so they survive a
                // round trip, though possibly in a different position.
                reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                break;
        }
        // An empty message produces no field headers, so the loop body never runs. This still
        // returns a new instance instead of null when the caller passed none.
        if(obj == null) ProtoReader.NoteObject(obj = new global::common.protocol.g2c.ntf_emoticon(), reader);
        return obj;
    }
   static void Write(global::common.protocol.g2c.ntf_enter_room obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object)obj.GetType() != typeof(global::common.protocol.g2c.ntf_enter_room)) ThrowUnexpectedSubtype(typeof(global::common.protocol.g2c.ntf_enter_room), obj.GetType());
        var tmp = obj.msg_id;
        // This type's msg_id default is a different enum member from the emoticon notification's.
        // Each message class declares its own default, so the skip check cannot be shared between
        // the two Write methods.
        if(tmp != global::common.protocol.message_id.DB_REG_USER_REQ)
        {
        ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
        switch(tmp)
        {
            case global::common.protocol.message_id.C2S_USER_LOGIN_REQ: ProtoWriter.WriteInt32((int)0, writer); break;
            case global::common.protocol.message_id.C2S_UPDATE_MSGID_REQ: ProtoWriter.WriteInt32((int)1, writer); break;
            case global::common.protocol.message_id.C2S_PING_REQ: ProtoWriter.WriteInt32((int)2, writer); break;
            case global::common.protocol.message_id.C2S_USER_LOGOUT_REQ: ProtoWriter.WriteInt32((int)3, writer); break;
            case global::common.protocol.message_id.C2S_SPEAK_REQ: ProtoWriter.WriteInt32((int)4, writer); break;
            case global::common.protocol.message_id.C2S_CHANGE_TYPING_STATUS_REQ: ProtoWriter.WriteInt32((int)5, writer); break;
            case global::common.protocol.message_id.C2S_SAVE_LAST_POS_REQ: ProtoWriter.WriteInt32((int)6, writer); break;
            case global::common.protocol.message_id.ROOM_C2S_ENTER_ROOM_REQ: ProtoWriter.WriteInt32((int)20, writer); break;
            case global::common.protocol.message_id.GATE_C2S_USER_LOGIN_REQ: ProtoWriter.WriteInt32((int)60, writer); break;
            case global::common.protocol.message_id.STORE_S2S_GET_OR_INSERT_REQ: ProtoWriter.WriteInt32((int)90, writer); break;
            case global::common.protocol.message_id.STORE_S2S_UPDATE_FRIEND_LIST_REQ: ProtoWriter.WriteInt32((int)91, writer); break;
            case global::common.protocol.message_id.STORE_S2S_UPDATE_USER_USABLE_EMOTICON_REQ: ProtoWriter.WriteInt32((int)92, writer); break;
            case global::common.protocol.message_id.STORE_S2S_GET_FRIEND_LIST_REQ: ProtoWriter.WriteInt32((int)93, writer); break;
            case global::common.protocol.message_id.STORE_S2S_GET_USABLE_EMOTICON_LIST_REQ: ProtoWriter.WriteInt32((int)94, writer); break;
            case global::common.protocol.message_id.S2S_USER_LOGIN_REQ: ProtoWriter.WriteInt32((int)100, writer); break;
            case global::common.protocol.message_id.S2S_USER_LOGOUT_REQ: ProtoWriter.WriteInt32((int)101, writer); break;
            case global::common.protocol.message_id.S2S_SEND_MSG_REQ: ProtoWriter.WriteInt32((int)102, writer); break;
            case global::common.protocol.message_id.S2S_REGISTER_AFFAIR_REQ: ProtoWriter.WriteInt32((int)103, writer); break;
            case global::common.protocol.message_id.S2S_UPDATE_USER_EMOTICON_REQ: ProtoWriter.WriteInt32((int)104, writer); break;
            case global::common.protocol.message_id.S2S_GET_USER_HISTORY_MSG_REQ: ProtoWriter.WriteInt32((int)105, writer); break;
            case global::common.protocol.message_id.S2S_GET_OR_CREATE_ROOM_REQ: ProtoWriter.WriteInt32((int)106, writer); break;
            case global::common.protocol.message_id.DB_EXISTS_USER_REQ: ProtoWriter.WriteInt32((int)200, writer); break;
            case global::common.protocol.message_id.DB_REG_USER_REQ: ProtoWriter.WriteInt32((int)201, writer); break;
            case global::common.protocol.message_id.DB_SAVE_MSG_REQ: ProtoWriter.WriteInt32((int)202, writer); break;
            case global::common.protocol.message_id.DB_LIST_MSG_REQ: ProtoWriter.WriteInt32((int)203, writer); break;
            case global::common.protocol.message_id.DB_SAVE_LAST_POS_REQ: ProtoWriter.WriteInt32((int)204, writer); break;
            case global::common.protocol.message_id.DB_SAVE_EMOTICON_REQ: ProtoWriter.WriteInt32((int)205, writer); break;
            case global::common.protocol.message_id.DB_GET_USER_PROFILE_REQ: ProtoWriter.WriteInt32((int)206, writer); break;
            case global::common.protocol.message_id.DB_UPDATE_STATUS_REQ: ProtoWriter.WriteInt32((int)207, writer); break;
            case global::common.protocol.message_id.DB_UPDATE_EMOTICON_REQ: ProtoWriter.WriteInt32((int)208, writer); break;
            case global::common.protocol.message_id.DB_GET_USABLE_EMOTICON_LIST_REQ: ProtoWriter.WriteInt32((int)209, writer); break;
            case global::common.protocol.message_id.DB_UPDATE_LAST_POS_REQ: ProtoWriter.WriteInt32((int)210, writer); break;
            case global::common.protocol.message_id.DB_UPDATE_FRIEND_REMARK_REQ: ProtoWriter.WriteInt32((int)211, writer); break;
            case global::common.protocol.message_id.DB_GET_FRIEND_LIST_REQ: ProtoWriter.WriteInt32((int)212, writer); break;
            case global::common.protocol.message_id.DB_UPDATE_FRIEND_STATUS_REQ: ProtoWriter.WriteInt32((int)213, writer); break;
            case global::common.protocol.message_id.DB_GET_OR_INSERT_REQ: ProtoWriter.WriteInt32((int)214, writer); break;
            case global::common.protocol.message_id.DB_UPDATE_FRIEND_LIST_REQ: ProtoWriter.WriteInt32((int)215, writer); break;
            case global::common.protocol.message_id.DB_GET_LAST_POS_REQ: ProtoWriter.WriteInt32((int)216, writer); break;
            case global::common.protocol.message_id.DB_UPDATE_USER_INFO_REQ: ProtoWriter.WriteInt32((int)217, writer); break;
            case global::common.protocol.message_id.DB_GET_MSG_LIST_REQ: ProtoWriter.WriteInt32((int)218, writer); break;
            case global::common.protocol.message_id.DB_UPDATE_USER_EMOTICON_REQ: ProtoWriter.WriteInt32((int)219, writer); break;
            case global::common.protocol.message_id.DB_LOAD_USER_REQ: ProtoWriter.WriteInt32((int)220, writer); break;
            case global::common.protocol.message_id.DB_GET_ALL_BASIC_EMOTICON_LIST_REQ: ProtoWriter.WriteInt32((int)221, writer); break;
            case global::common.protocol.message_id.DB_CREATE_NEW_ROOM_REQ: ProtoWriter.WriteInt32((int)222, writer); break;
            case global::common.protocol.message_id.AUTH_EXISTS_USER_REQ: ProtoWriter.WriteInt32((int)260, writer); break;
            case global::common.protocol.message_id.ROOM_USER_ENTER_ROOM_ANS: ProtoWriter.WriteInt32((int)300, writer); break;
            case global::common.protocol.message_id.ROOM_USER_LIST_ANS: ProtoWriter.WriteInt32((int)301, writer); break;
            case global::common.protocol.message_id.ROOM_USER_EXIT_ROOM_ANS: ProtoWriter.WriteInt32((int)302, writer); break;
            case global::common.protocol.message_id.STORE_S2S_GET_OR_INSERT_ANS: ProtoWriter.WriteInt32((int)350, writer); break;
            case global::common.protocol.message_id.STORE_S2S_UPDATE_FRIEND_LIST_ANS: ProtoWriter.WriteInt32((int)351, writer); break;
            case global::common.protocol.message_id.STORE_S2S_UPDATE_USER_USABLE_EMOTICON_ANS: ProtoWriter.WriteInt32((int)352, writer); break;
            case global::common.protocol.message_id.STORE_S2S_GET_FRIEND_LIST_ANS: ProtoWriter.WriteInt32((int)353, writer); break;
            case global::common.protocol.message_id.STORE_S2S_GET_USABLE_EMOTICON_LIST_ANS: ProtoWriter.WriteInt32((int)354, writer); break;
            case global::common.protocol.message_id.NTF_S2S_USER_UNKNOW_EXIT: ProtoWriter.WriteInt32((int)355, writer); break;
            case global::common.protocol.message_id.S2C_USER_LOGIN_ANS: ProtoWriter.WriteInt32((int)1001, writer); break;
            case global::common.protocol.message_id.S2C_UPDATE_MSGID_ANS: ProtoWriter.WriteInt32((int)1002, writer); break;
            case global::common.protocol.message_id.S2C_USER_LOGOUT_ANS: ProtoWriter.WriteInt32((int)1003, writer); break;
            case global::common.protocol.message_id.NTF_S2C_KICK_USER: ProtoWriter.WriteInt32((int)10001, writer); break;
            case global::common.protocol.message_id.NTF_S2C_NOTIFY_TIP: ProtoWriter.WriteInt32((int)10002, writer); break;
            case global::common.protocol.message_id.NTF_S2C_NOTIFY_POPUP: ProtoWriter.WriteInt32((int)10003, writer); break;
            case global::common.protocol.message_id.NTF_S2C_EMOTICON: ProtoWriter.WriteInt32((int)10009, writer); break;
            default: ProtoWriter.ThrowEnumException(writer, tmp); break;
        }
        }
        // As with the emoticon notification, a zero result is left off the wire and relies on the
        // receiver's initial value being zero.
        if(obj.result != default(int)) 
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Varint, writer);
            ProtoWriter.WriteInt32(obj.result, writer);
        }
        // A null list writes nothing, the same as an empty list. A reader therefore cannot tell
        // the two apart, and after a round trip the list may come back empty rather than null.
        if(obj.all_users != null)
        {
          // The list is written as one field-3 entry per element instead of a packed block. A
          // reader must accumulate repeated field 3 into a list rather than overwrite a single
          // value.
          foreach(var item in obj.all_users)
          {
            // Each element repeats the field header, so n users cost n header bytes plus their
            // varints. For example, three small positive ids take six bytes.
            ProtoWriter.WriteFieldHeader(3, WireType.Varint, writer);
            ProtoWriter.WriteInt64(item, writer);

          }
        }
        // Extension data goes after the repeated field, so any unknown fields that originally sat
        // between known ones end up at the tail of the message.
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

}
