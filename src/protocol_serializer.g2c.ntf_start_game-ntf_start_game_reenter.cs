/*
 * Serializes and deserializes two game-start notification messages with protobuf-net: it reads
 * ntf_start_game, and it both writes and reads ntf_start_game_reenter. Each Read loops over field
 * headers and fills an existing object, or creates one lazily and registers it with NoteObject.
 * Unknown fields are stored as extension data. The nested game_status is handled by other
 * Read/Write overloads of this partial class, bracketed by sub-item tokens. The two messages
 * number their fields differently: status is field 4 in ntf_start_game but field 3 in
 * ntf_start_game_reenter.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class protocol_serializer : TypeModel {
    /// <summary>
    /// Merges into obj when the caller passes one, otherwise builds a new instance; the final null
    /// check means a non-null object is always returned.
    /// </summary>
    private static global::common.protocol.g2c.ntf_start_game Read(global::common.protocol.g2c.ntf_start_game obj, ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop;
        // fields may arrive in any order or repeat, and a later value overwrites an earlier one.
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field) {
                // Field numbers not handled below are kept as extension data so they can be
                // written out again; the cast through object needs the runtime type to implement
                // IExtensible.
                default:
                    // Each case repeats this lazy creation, so the instance exists before its
                    // first field is assigned, whatever field number comes first.
                    if (obj == null) {
                        global::common.protocol.g2c.ntf_start_game created = new global::common.protocol.g2c.ntf_start_game();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData((IExtensible)(object)obj);
                    continue;
                case 1:
                    if (obj == null) {
                        global::common.protocol.g2c.ntf_start_game created = new global::common.protocol.g2c.ntf_start_game();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int msgIdValue = reader.ReadInt32();
                    // A number outside message_id throws rather than being stored as an undefined
                    // enum value.
                    if (!Enum.IsDefined(typeof(global::common.protocol.message_id), msgIdValue))
                        reader.ThrowEnumException(typeof(global::common.protocol.message_id), msgIdValue);
                    obj.msg_id = (global::common.protocol.message_id)msgIdValue;
                    continue;
                case 2:
                    if (obj == null) {
                        global::common.protocol.g2c.ntf_start_game created = new global::common.protocol.g2c.ntf_start_game();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int result = reader.ReadInt32();
                    obj.result = result;
                    continue;
                case 3:
                    if (obj == null) {
                        global::common.protocol.g2c.ntf_start_game created = new global::common.protocol.g2c.ntf_start_game();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Field 3 here is a 64-bit start time, whereas in the reenter message field 3
                    // is the nested status, so the two byte layouts are not interchangeable.
                    long startTime = reader.ReadInt64();
                    obj.game_start_time_utc = startTime;
                    continue;
                case 4:
                    if (obj == null) {
                        global::common.protocol.g2c.ntf_start_game created = new global::common.protocol.g2c.ntf_start_game();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // The current status is passed in so the nested read merges into it;
                    // StartSubItem and EndSubItem must pair to confine the nested reader to the
                    // length-prefixed bytes.
                    global::common.dto.game_status existingStatus = obj.game_status;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    global::common.dto.game_status readStatus = Read(existingStatus, reader);
                    ProtoReader.EndSubItem(token, reader);
                    global::common.dto.game_status status = readStatus;
                    // A null result leaves the existing game_status untouched.
                    if (status != null) obj.game_status = status;
                    continue;
            }
        // Empty input with no fields still yields a fresh instance here.
        if (obj == null) {
            global::common.protocol.g2c.ntf_start_game created = new global::common.protocol.g2c.ntf_start_game();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    private static void Write(global::common.protocol.g2c.ntf_start_game_reenter obj, ProtoWriter writer) {
        // Only the exact type is accepted; a subclass would carry members this writer does not
        // emit, so it throws.
        if (obj.GetType() != typeof(global::common.protocol.g2c.ntf_start_game_reenter)) TypeModel.ThrowUnexpectedSubtype(typeof(global::common.protocol.g2c.ntf_start_game_reenter), obj.GetType());
        global::common.protocol.message_id msgId = obj.msg_id;
        // A msg_id of 105 is treated as the default and not written; any other defined value goes
        // out as field 1, and an undefined value throws instead.
        if ((int)msgId != 105) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            if (!Enum.IsDefined(typeof(global::common.protocol.message_id), msgId))
                ProtoWriter.ThrowEnumException(writer, msgId);
            else
                ProtoWriter.WriteInt32((int)msgId, writer);
        }
        int result = obj.result;
        // A result of 0 is omitted; for example, a result of 3 writes a field-2 varint header
        // followed by 3.
        if (result != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(result, writer);
        }
        global::common.dto.game_status status = obj.game_status;
        if (status != null) {
            // WireType.String marks a length-delimited field; EndSubItem fills in the length once
            // the nested Write has finished.
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(status, writer);
            Write(status, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Extension data collected while reading is appended last so that unknown fields are
        // passed back out.
        ProtoWriter.AppendExtensionData((IExtensible)(object)obj, writer);
    }
    /// <summary>
    /// Mirrors the ntf_start_game reader, with status at field 3 and no start-time field.
    /// </summary>
    private static global::common.protocol.g2c.ntf_start_game_reenter Read(global::common.protocol.g2c.ntf_start_game_reenter obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field) {
                default:
                    if (obj == null) {
                        global::common.protocol.g2c.ntf_start_game_reenter created = new global::common.protocol.g2c.ntf_start_game_reenter();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData((IExtensible)(object)obj);
                    continue;
                case 1:
                    if (obj == null) {
                        global::common.protocol.g2c.ntf_start_game_reenter created = new global::common.protocol.g2c.ntf_start_game_reenter();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int msgIdValue = reader.ReadInt32();
                    if (!Enum.IsDefined(typeof(global::common.protocol.message_id), msgIdValue))
                        reader.ThrowEnumException(typeof(global::common.protocol.message_id), msgIdValue);
                    obj.msg_id = (global::common.protocol.message_id)msgIdValue;
                    continue;
                case 2:
                    if (obj == null) {
                        global::common.protocol.g2c.ntf_start_game_reenter created = new global::common.protocol.g2c.ntf_start_game_reenter();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int result = reader.ReadInt32();
                    obj.result = result;
                    continue;
                case 3:
                    if (obj == null) {
                        global::common.protocol.g2c.ntf_start_game_reenter created = new global::common.protocol.g2c.ntf_start_game_reenter();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // The existing status is merged into, and a null result keeps it, as in the
                    // other message.
                    global::common.dto.game_status existingStatus = obj.game_status;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    global::common.dto.game_status readStatus = Read(existingStatus, reader);
                    ProtoReader.EndSubItem(token, reader);
                    global::common.dto.game_status status = readStatus;
                    if (status != null) obj.game_status = status;
                    continue;
            }
        if (obj == null) {
            global::common.protocol.g2c.ntf_start_game_reenter created = new global::common.protocol.g2c.ntf_start_game_reenter();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
}
