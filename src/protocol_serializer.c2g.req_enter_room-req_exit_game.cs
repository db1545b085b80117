/*
 * Deserializes req_enter_room and req_exit_game protobuf messages and serializes req_exit_game for
 * this TypeModel. Each reader loops over field headers until ReadFieldHeader returns zero. It
 * creates the instance lazily on the first field and registers it with NoteObject, and keeps
 * unknown fields as extension data. The writer emits only non-default known fields and then
 * appends that extension data, so unknown fields survive a read-then-write round trip.
 */
#pragma warning disable CS0612, CS1591
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using I = System.IO;

public sealed partial class protocol_serializer : TypeModel {
	/// <summary>
	/// The caller may pass null or an existing instance; a non-null instance is filled in place, so
	/// fields absent from the stream keep their prior values.
	/// </summary>
	private static global::common.protocol.c2g.req_enter_room Read(global::common.protocol.c2g.req_enter_room instance, ProtoReader source)
	{
		global::common.protocol.message_id msg_id = default(global::common.protocol.message_id);
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				case 1:
					if(instance == null) {
						ProtoReader.NoteObject(instance = new global::common.protocol.c2g.req_enter_room(), source);
					}
					// The value is read as a raw int32 and checked against message_id, so an
					// undefined code throws instead of being stored as an out-of-range enum.
					int enumValue = source.ReadInt32();
					if(Enum.IsDefined(typeof(global::common.protocol.message_id), enumValue)) {
						msg_id = (global::common.protocol.message_id)enumValue;
					} else {
						source.ThrowEnumException(typeof(global::common.protocol.message_id), enumValue);
					}
					
					instance.msg_id = msg_id;
					break;
				case 2:
					if(instance == null) {
						ProtoReader.NoteObject(instance = new global::common.protocol.c2g.req_enter_room(), source);
					}
					instance.result = source.ReadInt32();
					break;
				case 3:
					if(instance == null) {
						ProtoReader.NoteObject(instance = new global::common.protocol.c2g.req_enter_room(), source);
					}
					instance.user_id = source.ReadInt64();
					break;
				// For example, a field numbered 7 is not read here but buffered on the instance,
				// so the writer can emit it again unchanged.
				default:
					if(instance == null) {
						ProtoReader.NoteObject(instance = new global::common.protocol.c2g.req_enter_room(), source);
					}
					source.AppendExtensionData(instance);
					break;
			}
		}
		
		// Input with no fields at all still yields a fresh object, so this method never returns
		// null.
		if (instance == null) {
			ProtoReader.NoteObject(instance = new global::common.protocol.c2g.req_enter_room(), source);
		}
		
		return instance;
	}
	
	private static void Write(global::common.protocol.c2g.req_exit_game instance, ProtoWriter dest)
	{
		// Only the exact type is accepted, because a subtype's extra members would be silently
		// dropped by this field-by-field writer.
		if ((object)instance.GetType() != typeof(global::common.protocol.c2g.req_exit_game))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::common.protocol.c2g.req_exit_game), instance.GetType());
		}
		global::common.protocol.message_id msg_id = instance.msg_id;
		// The default code c2g_req_exit_game is left off the wire, so a reader that finds no field
		// 1 must treat the message as that code; this matches proto2-style default omission.
		if(msg_id != global::common.protocol.message_id.c2g_req_exit_game) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			if(Enum.IsDefined(typeof(global::common.protocol.message_id), msg_id)) {
				ProtoWriter.WriteInt32((int)msg_id, dest);
			} else {
				ProtoWriter.ThrowEnumException(dest, msg_id);
			}
		}
		
		int result = instance.result;
		// A zero result is not written, so a reader sees no field 2 and leaves result at the
		// instance's existing value.
		if (result != default(int))
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(result, dest);
		}
		
		// Extension data is written last, after the known fields 1 and 2.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	
	/// <summary>
	/// The loop matches the req_enter_room reader, but with no case for field 3, so a user_id sent
	/// here falls to the default branch and is kept as extension data.
	/// </summary>
	private static global::common.protocol.c2g.req_exit_game Read(global::common.protocol.c2g.req_exit_game instance, ProtoReader source)
	{
		global::common.protocol.message_id msg_id = default(global::common.protocol.message_id);
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				case 1:
					if(instance == null) {
						ProtoReader.NoteObject(instance = new global::common.protocol.c2g.req_exit_game(), source);
					}
					int enumValue = source.ReadInt32();
					if(Enum.IsDefined(typeof(global::common.protocol.message_id), enumValue)) {
						msg_id = (global::common.protocol.message_id)enumValue;
					} else {
						source.ThrowEnumException(typeof(global::common.protocol.message_id), enumValue);
					}
					
					instance.msg_id = msg_id;
					break;
				case 2:
					if(instance == null) {
						ProtoReader.NoteObject(instance = new global::common.protocol.c2g.req_exit_game(), source);
					}
					instance.result = source.ReadInt32();
					break;
				default:
					if(instance == null) {
						ProtoReader.NoteObject(instance = new global::common.protocol.c2g.req_exit_game(), source);
					}
					source.AppendExtensionData(instance);
					break;
			}
		}
		
		if (instance == null) {
			ProtoReader.NoteObject(instance = new global::common.protocol.c2g.req_exit_game(), source);
		}
		
		return instance;
	}	
}
