using ProtoBuf;
using common.protocol;
namespace common.protocol
{
    public sealed partial class protocol_serializer : ProtoBuf.Meta.TypeModel
    {
        private static void Write(global::common.protocol.g2c.rep_enter_room obj, ProtoWriter dest)
        {
            // Only the exact type is accepted. A subclass would carry members this writer never
            // emits, so it is rejected instead of being written incompletely.
            if (obj.GetType() != typeof(global::common.protocol.g2c.rep_enter_room)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::common.protocol.g2c.rep_enter_room), obj.GetType());
            // MSG_ID_S2C_CREATE_STAGE_RESPONSE is treated as this message's default and is never
            // put on the wire. On read, field 1 is then absent and msg_id keeps whatever a new
            // rep_enter_room holds. The round trip only returns this value if the type's own
            // initial msg_id is that same member. Changing the default here or in the type alone
            // makes the two disagree silently.
            if(obj.msg_id != global::common.protocol.message_id.MSG_ID_S2C_CREATE_STAGE_RESPONSE) {
                // Field 1 uses the varint wire type. Codes up to 127 take one byte after the
                // header, and larger codes such as 10009 take two.
                ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
                // The enum is copied into locals so the comparison chain reads one snapshot of
                // obj.msg_id.
                global::common.protocol.message_id val = obj.msg_id;
                {
                    global::common.protocol.message_id tmp = val;
                    // The chain writes fixed literals rather than casting the enum, so each
                    // literal must equal the integer the reader compares against. The reader
                    // compares against (int)member. If a member's numeric value changes, or a
                    // member is added, both this chain and the reader's chain must change
                    // together. Otherwise the value is rejected or decoded as a different message
                    // code.
                    if(tmp == global::common.protocol.message_id.MSG_ID_C2S_REP_LOGIN)
                        ProtoWriter.WriteInt32((int)0, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_REP_CONNECT_G)
                        ProtoWriter.WriteInt32((int)1, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_REQ_HEARTBREAK)
                        ProtoWriter.WriteInt32((int)2, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_G2C_REP_HEARTBREAK)
                        ProtoWriter.WriteInt32((int)3, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_G2P_REP_HEARTBREAK)
                        ProtoWriter.WriteInt32((int)4, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_P2G_REP_HEARTBREAK)
                        ProtoWriter.WriteInt32((int)5, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_LOGIC_REP_HEARTBREAK)
                        ProtoWriter.WriteInt32((int)6, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_REQ_LOGIN)
                        ProtoWriter.WriteInt32((int)20, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_P2P_EXIT_P2G)
                        ProtoWriter.WriteInt32((int)60, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_G2C_QUEUEING_NOTIFY)
                        ProtoWriter.WriteInt32((int)90, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2G_QUEUEING_REP)
                        ProtoWriter.WriteInt32((int)91, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_G2C_QUEUEING_NOTIFY_UPDATE)
                        ProtoWriter.WriteInt32((int)92, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_G2C_TIMEOUT_NOTIFY)
                        ProtoWriter.WriteInt32((int)93, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2G_TIMEOUT_REP)
                        ProtoWriter.WriteInt32((int)94, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2G_GET_ROOM_LIST_REQUEST)
                        ProtoWriter.WriteInt32((int)100, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_G2C_GET_ROOM_LIST_RESPONSE)
                        ProtoWriter.WriteInt32((int)101, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2G_CREATE_ROOM_REQUEST)
                        ProtoWriter.WriteInt32((int)102, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_G2C_CREATE_ROOM_RESPONSE)
                        ProtoWriter.WriteInt32((int)103, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2G_ENTER_ROOM_REQUEST)
                        ProtoWriter.WriteInt32((int)104, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_G2C_ENTER_ROOM_RESPONSE)
                        ProtoWriter.WriteInt32((int)105, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_PLAYER_ENTER_ROOM_NOTIFY)
                        ProtoWriter.WriteInt32((int)106, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_CREATE_STAGE_RESPONSE)
                        ProtoWriter.WriteInt32((int)200, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_CREATE_STAGE_NOTIFY)
                        ProtoWriter.WriteInt32((int)201, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_JOIN_STAGE_REQUEST)
                        ProtoWriter.WriteInt32((int)202, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_JOIN_STAGE_RESPONSE)
                        ProtoWriter.WriteInt32((int)203, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_PLAYER_JOIN_STAGE_NOTIFY)
                        ProtoWriter.WriteInt32((int)204, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_PLAYER_LEAVE_STAGE_NOTIFY)
                        ProtoWriter.WriteInt32((int)205, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_QUERY_PLAYER_LIST_REQUEST)
                        ProtoWriter.WriteInt32((int)206, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_QUERY_PLAYER_LIST_RESPONSE)
                        ProtoWriter.WriteInt32((int)207, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_QUERY_PLAYER_LIST_NOTIFY)
                        ProtoWriter.WriteInt32((int)208, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_CONFIRM_ROLE_REQUEST)
                        ProtoWriter.WriteInt32((int)209, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_CONFIRM_ROLE_RESPONSE)
                        ProtoWriter.WriteInt32((int)210, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_CONFIRM_ROLE_NOTIFY)
                        ProtoWriter.WriteInt32((int)211, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_GAME_START_REQUEST)
                        ProtoWriter.WriteInt32((int)212, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_GAME_START_RESPONSE)
                        ProtoWriter.WriteInt32((int)213, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_GAME_START_NOTIFY)
                        ProtoWriter.WriteInt32((int)214, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_STAGE_INFO_REQUEST)
                        ProtoWriter.WriteInt32((int)215, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_STAGE_INFO_RESPONSE)
                        ProtoWriter.WriteInt32((int)216, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_STAGE_LOAD_PROGRESS_REQUEST)
                        ProtoWriter.WriteInt32((int)217, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_STAGE_LOAD_PROGRESS_RESPONSE)
                        ProtoWriter.WriteInt32((int)218, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_STAGE_LOAD_PROGRESS_NOTIFY)
                        ProtoWriter.WriteInt32((int)219, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_STAGE_LOAD_COMPLETE_REQUEST)
                        ProtoWriter.WriteInt32((int)220, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_STAGE_LOAD_COMPLETE_RESPONSE)
                        ProtoWriter.WriteInt32((int)221, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_STAGE_LOAD_COMPLETE_NOTIFY)
                        ProtoWriter.WriteInt32((int)222, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_STAGE_START_NOTIFY)
                        ProtoWriter.WriteInt32((int)260, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_PK_FRAME_TIME_REQUEST)
                        ProtoWriter.WriteInt32((int)300, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_PK_FRAME_TIME_RESPONSE)
                        ProtoWriter.WriteInt32((int)301, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_CM_ID_S2C_PK_FRAME_TIME_UPDATE)
                        ProtoWriter.WriteInt32((int)302, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_PK_FRAME_ACTION_REQUEST)
                        ProtoWriter.WriteInt32((int)350, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_PK_FRAME_ACTION_RESPONSE)
                        ProtoWriter.WriteInt32((int)351, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_PK_FRAME_ACK_REQUEST)
                        ProtoWriter.WriteInt32((int)352, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_PK_FRAME_ACK_RESPONSE)
                        ProtoWriter.WriteInt32((int)353, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_PK_FRAME_CACHE_REQUEST)
                        ProtoWriter.WriteInt32((int)354, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_PK_FRAME_CACHE_RESPONSE)
                        ProtoWriter.WriteInt32((int)355, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_UPDATE_BATTLE_INFO_NOTIFY)
                        ProtoWriter.WriteInt32((int)1001, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_BATTLE_REPORT_REQUEST)
                        ProtoWriter.WriteInt32((int)1002, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_BATTLE_REPORT_RESPONSE)
                        ProtoWriter.WriteInt32((int)1003, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_UDP_TEST_REQUEST)
                        ProtoWriter.WriteInt32((int)10001, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_UDP_TEST_RESPONSE)
                        ProtoWriter.WriteInt32((int)10002, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_UDP_TEST_NOTIFY)
                        ProtoWriter.WriteInt32((int)10003, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_UPDATE_NETWORK_STATUS_NOTIFY)
                        ProtoWriter.WriteInt32((int)10009, dest);
                    else ProtoWriter.ThrowEnumException(dest, val);
                }
            }
            // Zero is the implicit default of result and is omitted. A reader that never sees
            // field 2 leaves result at zero, so a result of 0 and an absent field are
            // indistinguishable.
            if(obj.result != default(int))
            {
                // Field number 2 must match case 2 in the reader. Renumbering one side without the
                // other moves result into extension data.
                ProtoWriter.WriteFieldHeader(2, WireType.Varint, dest);
                // A negative result is written as a ten-byte varint, per the protobuf int32
                // encoding. For example, -1 costs 10 bytes plus the header, while 5 costs 1.
                ProtoWriter.WriteInt32((int)obj.result, dest);
            }
            // Re-emits fields that were unknown when the object was read, and the default case of
            // the reader kept them. A message can therefore pass through this code without losing
            // fields added by a newer peer. They are written after fields 1 and 2.
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads into obj when one is supplied, or creates a rep_enter_room on the first field
        /// seen. Fields merge into the existing object, so a field not present on the wire keeps
        /// its previous value rather than being reset.
        /// </summary>
        private static global::common.protocol.g2c.rep_enter_room Read(global::common.protocol.g2c.rep_enter_room obj, ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns zero at the end of the message or group, which ends the
            // loop. A field number of zero is never valid in protobuf, so it cannot be confused
            // with a real field.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    // Field 1 may appear more than once on the wire. Each occurrence overwrites
                    // msg_id, so the last one wins.
                    case 1:
                        // The object is created lazily and registered with NoteObject so that
                        // reference tracking in the reader knows about it before any field is
                        // assigned.
                        if (obj == null) ProtoReader.NoteObject(obj = new global::common.protocol.g2c.rep_enter_room(), source);
                        // The code is read as a plain int32. A value outside the int range from a
                        // malformed stream is handled by the reader, not here.
                        int tmp = source.ReadInt32();
                        {
                            global::common.protocol.message_id val;
                            // Accepts only integers that match a declared message_id member. Any
                            // other value on the wire is an error here, not a pass-through of an
                            // undeclared enum value.
                            if(tmp == (int)global::common.protocol.message_id.MSG_ID_C2S_REP_LOGIN)
                                val = global::common.protocol.message_id.MSG_ID_C2S_REP_LOGIN;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_C2S_REP_CONNECT_G)
                                val = global::common.protocol.message_id.MSG_ID_C2S_REP_CONNECT_G;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_C2S_REQ_HEARTBREAK)
                                val = global::common.protocol.message_id.MSG_ID_C2S_REQ_HEARTBREAK;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_G2C_REP_HEARTBREAK)
                                val = global::common.protocol.message_id.MSG_ID_G2C_REP_HEARTBREAK;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_G2P_REP_HEARTBREAK)
                                val = global::common.protocol.message_id.MSG_ID_G2P_REP_HEARTBREAK;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_P2G_REP_HEARTBREAK)
                                val = global::common.protocol.message_id.MSG_ID_P2G_REP_HEARTBREAK;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_LOGIC_REP_HEARTBREAK)
                                val = global::common.protocol.message_id.MSG_ID_LOGIC_REP_HEARTBREAK;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_C2S_REQ_LOGIN)
                                val = global::common.protocol.message_id.MSG_ID_C2S_REQ_LOGIN;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_P2P_EXIT_P2G)
                                val = global::common.protocol.message_id.MSG_ID_P2P_EXIT_P2G;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_G2C_QUEUEING_NOTIFY)
                                val = global::common.protocol.message_id.MSG_ID_G2C_QUEUEING_NOTIFY;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_C2G_QUEUEING_REP)
                                val = global::common.protocol.message_id.MSG_ID_C2G_QUEUEING_REP;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_G2C_QUEUEING_NOTIFY_UPDATE)
                                val = global::common.protocol.message_id.MSG_ID_G2C_QUEUEING_NOTIFY_UPDATE;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_G2C_TIMEOUT_NOTIFY)
                                val = global::common.protocol.message_id.MSG_ID_G2C_TIMEOUT_NOTIFY;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_C2G_TIMEOUT_REP)
                                val = global::common.protocol.message_id.MSG_ID_C2G_TIMEOUT_REP;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_C2G_GET_ROOM_LIST_REQUEST)
                                val = global::common.protocol.message_id.MSG_ID_C2G_GET_ROOM_LIST_REQUEST;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_G2C_GET_ROOM_LIST_RESPONSE)
                                val = global::common.protocol.message_id.MSG_ID_G2C_GET_ROOM_LIST_RESPONSE;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_C2G_CREATE_ROOM_REQUEST)
                                val = global::common.protocol.message_id.MSG_ID_C2G_CREATE_ROOM_REQUEST;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_G2C_CREATE_ROOM_RESPONSE)
                                val = global::common.protocol.message_id.MSG_ID_G2C_CREATE_ROOM_RESPONSE;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_C2G_ENTER_ROOM_REQUEST)
                                val = global::common.protocol.message_id.MSG_ID_C2G_ENTER_ROOM_REQUEST;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_G2C_ENTER_ROOM_RESPONSE)
                                val = global::common.protocol.message_id.MSG_ID_G2C_ENTER_ROOM_RESPONSE;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_S2C_PLAYER_ENTER_ROOM_NOTIFY)
                                val = global::common.protocol.message_id.MSG_ID_S2C_PLAYER_ENTER_ROOM_NOTIFY;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_S2C_CREATE_STAGE_RESPONSE)
                                val = global::common.protocol.message_id.MSG_ID_S2C_CREATE_STAGE_RESPONSE;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_S2C_CREATE_STAGE_NOTIFY)
                                val = global::common.protocol.message_id.MSG_ID_S2C_CREATE_STAGE_NOTIFY;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_C2S_JOIN_STAGE_REQUEST)
                                val = global::common.protocol.message_id.MSG_ID_C2S_JOIN_STAGE_REQUEST;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_S2C_JOIN_STAGE_RESPONSE)
                                val = global::common.protocol.message_id.MSG_ID_S2C_JOIN_STAGE_RESPONSE;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_S2C_PLAYER_JOIN_STAGE_NOTIFY)
                                val = global::common.protocol.message_id.MSG_ID_S2C_PLAYER_JOIN_STAGE_NOTIFY;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_S2C_PLAYER_LEAVE_STAGE_NOTIFY)
                                val = global::common.protocol.message_id.MSG_ID_S2C_PLAYER_LEAVE_STAGE_NOTIFY;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_C2S_QUERY_PLAYER_LIST_REQUEST)
                                val = global::common.protocol.message_id.MSG_ID_C2S_QUERY_PLAYER_LIST_REQUEST;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_S2C_QUERY_PLAYER_LIST_RESPONSE)
                                val = global::common.protocol.message_id.MSG_ID_S2C_QUERY_PLAYER_LIST_RESPONSE;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_S2C_QUERY_PLAYER_LIST_NOTIFY)
                                val = global::common.protocol.message_id.MSG_ID_S2C_QUERY_PLAYER_LIST_NOTIFY;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_C2S_CONFIRM_ROLE_REQUEST)
                                val = global::common.protocol.message_id.MSG_ID_C2S_CONFIRM_ROLE_REQUEST;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_S2C_CONFIRM_ROLE_RESPONSE)
                                val = global::common.protocol.message_id.MSG_ID_S2C_CONFIRM_ROLE_RESPONSE;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_S2C_CONFIRM_ROLE_NOTIFY)
                                val = global::common.protocol.message_id.MSG_ID_S2C_CONFIRM_ROLE_NOTIFY;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_C2S_GAME_START_REQUEST)
                                val = global::common.protocol.message_id.MSG_ID_C2S_GAME_START_REQUEST;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_S2C_GAME_START_RESPONSE)
                                val = global::common.protocol.message_id.MSG_ID_S2C_GAME_START_RESPONSE;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_S2C_GAME_START_NOTIFY)
                                val = global::common.protocol.message_id.MSG_ID_S2C_GAME_START_NOTIFY;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_C2S_STAGE_INFO_REQUEST)
                                val = global::common.protocol.message_id.MSG_ID_C2S_STAGE_INFO_REQUEST;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_S2C_STAGE_INFO_RESPONSE)
                                val = global::common.protocol.message_id.MSG_ID_S2C_STAGE_INFO_RESPONSE;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_C2S_STAGE_LOAD_PROGRESS_REQUEST)
                                val = global::common.protocol.message_id.MSG_ID_C2S_STAGE_LOAD_PROGRESS_REQUEST;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_S2C_STAGE_LOAD_PROGRESS_RESPONSE)
                                val = global::common.protocol.message_id.MSG_ID_S2C_STAGE_LOAD_PROGRESS_RESPONSE;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_S2C_STAGE_LOAD_PROGRESS_NOTIFY)
                                val = global::common.protocol.message_id.MSG_ID_S2C_STAGE_LOAD_PROGRESS_NOTIFY;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_C2S_STAGE_LOAD_COMPLETE_REQUEST)
                                val = global::common.protocol.message_id.MSG_ID_C2S_STAGE_LOAD_COMPLETE_REQUEST;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_S2C_STAGE_LOAD_COMPLETE_RESPONSE)
                                val = global::common.protocol.message_id.MSG_ID_S2C_STAGE_LOAD_COMPLETE_RESPONSE;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_S2C_STAGE_LOAD_COMPLETE_NOTIFY)
                                val = global::common.protocol.message_id.MSG_ID_S2C_STAGE_LOAD_COMPLETE_NOTIFY;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_S2C_STAGE_START_NOTIFY)
                                val = global::common.protocol.message_id.MSG_ID_S2C_STAGE_START_NOTIFY;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_S2C_PK_FRAME_TIME_REQUEST)
                                val = global::common.protocol.message_id.MSG_ID_S2C_PK_FRAME_TIME_REQUEST;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_C2S_PK_FRAME_TIME_RESPONSE)
                                val = global::common.protocol.message_id.MSG_ID_C2S_PK_FRAME_TIME_RESPONSE;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_CM_ID_S2C_PK_FRAME_TIME_UPDATE)
                                val = global::common.protocol.message_id.MSG_CM_ID_S2C_PK_FRAME_TIME_UPDATE;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_C2S_PK_FRAME_ACTION_REQUEST)
                                val = global::common.protocol.message_id.MSG_ID_C2S_PK_FRAME_ACTION_REQUEST;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_S2C_PK_FRAME_ACTION_RESPONSE)
                                val = global::common.protocol.message_id.MSG_ID_S2C_PK_FRAME_ACTION_RESPONSE;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_C2S_PK_FRAME_ACK_REQUEST)
                                val = global::common.protocol.message_id.MSG_ID_C2S_PK_FRAME_ACK_REQUEST;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_S2C_PK_FRAME_ACK_RESPONSE)
                                val = global::common.protocol.message_id.MSG_ID_S2C_PK_FRAME_ACK_RESPONSE;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_C2S_PK_FRAME_CACHE_REQUEST)
                                val = global::common.protocol.message_id.MSG_ID_C2S_PK_FRAME_CACHE_REQUEST;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_S2C_PK_FRAME_CACHE_RESPONSE)
                                val = global::common.protocol.message_id.MSG_ID_S2C_PK_FRAME_CACHE_RESPONSE;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_S2C_UPDATE_BATTLE_INFO_NOTIFY)
                                val = global::common.protocol.message_id.MSG_ID_S2C_UPDATE_BATTLE_INFO_NOTIFY;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_C2S_BATTLE_REPORT_REQUEST)
                                val = global::common.protocol.message_id.MSG_ID_C2S_BATTLE_REPORT_REQUEST;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_S2C_BATTLE_REPORT_RESPONSE)
                                val = global::common.protocol.message_id.MSG_ID_S2C_BATTLE_REPORT_RESPONSE;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_C2S_UDP_TEST_REQUEST)
                                val = global::common.protocol.message_id.MSG_ID_C2S_UDP_TEST_REQUEST;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_S2C_UDP_TEST_RESPONSE)
                                val = global::common.protocol.message_id.MSG_ID_S2C_UDP_TEST_RESPONSE;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_S2C_UDP_TEST_NOTIFY)
                                val = global::common.protocol.message_id.MSG_ID_S2C_UDP_TEST_NOTIFY;
                            else if(tmp == (int)global::common.protocol.message_id.MSG_ID_C2S_UPDATE_NETWORK_STATUS_NOTIFY)
                                val = global::common.protocol.message_id.MSG_ID_C2S_UPDATE_NETWORK_STATUS_NOTIFY;
                            else
                            {
                                // Rejects a message code that no member matches. The whole read
                                // fails rather than storing an unknown code in msg_id.
                                source.ThrowEnumException(typeof(global::common.protocol.message_id), tmp);
                                // Never reached at run time when the throw above fires. The
                                // assignment exists because the compiler requires val to be
                                // definitely assigned before it is stored below.
                                val = default(global::common.protocol.message_id);
                            }
                            // msg_id is overwritten only after a valid code is matched, so a
                            // rejected code never leaves a partial value behind.
                            obj.msg_id = val;
                        }
                        break;
                    // Field 2 likewise keeps the last value seen when repeated.
                    case 2:
                        if (obj == null) ProtoReader.NoteObject(obj = new global::common.protocol.g2c.rep_enter_room(), source);
                        // Stored as read, with no range check. Any int32, including negative
                        // values, is accepted.
                        obj.result = source.ReadInt32();
                        break;
                    // Unrecognised field numbers are kept as extension data instead of being
                    // dropped, so they survive to the next Write of this object.
                    default:
                        if (obj == null) ProtoReader.NoteObject(obj = new global::common.protocol.g2c.rep_enter_room(), source);
                        // The object must exist before extension data can be attached, which is
                        // why the creation above also runs in this branch.
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            // An empty message with no fields still yields a new object instead of null, so
            // callers always receive an instance when obj was not supplied.
            if (obj == null) ProtoReader.NoteObject(obj = new global::common.protocol.g2c.rep_enter_room(), source);
            return obj;
        }
        /// <summary>
        /// Writes rep_join_stage with the same field numbers and wire types as rep_enter_room. Only
        /// the default code that is left off the wire differs.
        /// </summary>
        private static void Write(global::common.protocol.g2c.rep_join_stage obj, ProtoWriter dest)
        {
            // Exact-type check as for rep_enter_room. Subclasses are refused rather than written
            // with only the base fields.
            if (obj.GetType() != typeof(global::common.protocol.g2c.rep_join_stage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::common.protocol.g2c.rep_join_stage), obj.GetType());
            // The skipped default for rep_join_stage is MSG_ID_C2G_ENTER_ROOM_REQUEST, not the
            // value rep_enter_room skips. Each message type carries its own default. A join-stage
            // reply holding that member is sent with no field 1 at all, so the receiver gets it
            // only through the type's initial value.
            if(obj.msg_id != global::common.protocol.message_id.MSG_ID_C2G_ENTER_ROOM_REQUEST) {
                ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
                // Copied into locals for the comparison chain, as in the rep_enter_room writer.
                global::common.protocol.message_id val = obj.msg_id;
                {
                    global::common.protocol.message_id tmp = val;
                    // Same mapping as in rep_enter_room's writer. Keep the two writers and the
                    // reader in step whenever message_id gains, loses or renumbers a member.
                    if(tmp == global::common.protocol.message_id.MSG_ID_C2S_REP_LOGIN)
                        ProtoWriter.WriteInt32((int)0, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_REP_CONNECT_G)
                        ProtoWriter.WriteInt32((int)1, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_REQ_HEARTBREAK)
                        ProtoWriter.WriteInt32((int)2, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_G2C_REP_HEARTBREAK)
                        ProtoWriter.WriteInt32((int)3, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_G2P_REP_HEARTBREAK)
                        ProtoWriter.WriteInt32((int)4, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_P2G_REP_HEARTBREAK)
                        ProtoWriter.WriteInt32((int)5, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_LOGIC_REP_HEARTBREAK)
                        ProtoWriter.WriteInt32((int)6, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_REQ_LOGIN)
                        ProtoWriter.WriteInt32((int)20, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_P2P_EXIT_P2G)
                        ProtoWriter.WriteInt32((int)60, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_G2C_QUEUEING_NOTIFY)
                        ProtoWriter.WriteInt32((int)90, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2G_QUEUEING_REP)
                        ProtoWriter.WriteInt32((int)91, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_G2C_QUEUEING_NOTIFY_UPDATE)
                        ProtoWriter.WriteInt32((int)92, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_G2C_TIMEOUT_NOTIFY)
                        ProtoWriter.WriteInt32((int)93, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2G_TIMEOUT_REP)
                        ProtoWriter.WriteInt32((int)94, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2G_GET_ROOM_LIST_REQUEST)
                        ProtoWriter.WriteInt32((int)100, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_G2C_GET_ROOM_LIST_RESPONSE)
                        ProtoWriter.WriteInt32((int)101, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2G_CREATE_ROOM_REQUEST)
                        ProtoWriter.WriteInt32((int)102, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_G2C_CREATE_ROOM_RESPONSE)
                        ProtoWriter.WriteInt32((int)103, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2G_ENTER_ROOM_REQUEST)
                        ProtoWriter.WriteInt32((int)104, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_G2C_ENTER_ROOM_RESPONSE)
                        ProtoWriter.WriteInt32((int)105, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_PLAYER_ENTER_ROOM_NOTIFY)
                        ProtoWriter.WriteInt32((int)106, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_CREATE_STAGE_RESPONSE)
                        ProtoWriter.WriteInt32((int)200, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_CREATE_STAGE_NOTIFY)
                        ProtoWriter.WriteInt32((int)201, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_JOIN_STAGE_REQUEST)
                        ProtoWriter.WriteInt32((int)202, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_JOIN_STAGE_RESPONSE)
                        ProtoWriter.WriteInt32((int)203, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_PLAYER_JOIN_STAGE_NOTIFY)
                        ProtoWriter.WriteInt32((int)204, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_PLAYER_LEAVE_STAGE_NOTIFY)
                        ProtoWriter.WriteInt32((int)205, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_QUERY_PLAYER_LIST_REQUEST)
                        ProtoWriter.WriteInt32((int)206, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_QUERY_PLAYER_LIST_RESPONSE)
                        ProtoWriter.WriteInt32((int)207, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_QUERY_PLAYER_LIST_NOTIFY)
                        ProtoWriter.WriteInt32((int)208, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_CONFIRM_ROLE_REQUEST)
                        ProtoWriter.WriteInt32((int)209, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_CONFIRM_ROLE_RESPONSE)
                        ProtoWriter.WriteInt32((int)210, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_CONFIRM_ROLE_NOTIFY)
                        ProtoWriter.WriteInt32((int)211, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_GAME_START_REQUEST)
                        ProtoWriter.WriteInt32((int)212, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_GAME_START_RESPONSE)
                        ProtoWriter.WriteInt32((int)213, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_GAME_START_NOTIFY)
                        ProtoWriter.WriteInt32((int)214, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_STAGE_INFO_REQUEST)
                        ProtoWriter.WriteInt32((int)215, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_STAGE_INFO_RESPONSE)
                        ProtoWriter.WriteInt32((int)216, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_STAGE_LOAD_PROGRESS_REQUEST)
                        ProtoWriter.WriteInt32((int)217, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_STAGE_LOAD_PROGRESS_RESPONSE)
                        ProtoWriter.WriteInt32((int)218, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_STAGE_LOAD_PROGRESS_NOTIFY)
                        ProtoWriter.WriteInt32((int)219, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_STAGE_LOAD_COMPLETE_REQUEST)
                        ProtoWriter.WriteInt32((int)220, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_STAGE_LOAD_COMPLETE_RESPONSE)
                        ProtoWriter.WriteInt32((int)221, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_STAGE_LOAD_COMPLETE_NOTIFY)
                        ProtoWriter.WriteInt32((int)222, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_STAGE_START_NOTIFY)
                        ProtoWriter.WriteInt32((int)260, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_PK_FRAME_TIME_REQUEST)
                        ProtoWriter.WriteInt32((int)300, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_PK_FRAME_TIME_RESPONSE)
                        ProtoWriter.WriteInt32((int)301, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_CM_ID_S2C_PK_FRAME_TIME_UPDATE)
                        ProtoWriter.WriteInt32((int)302, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_PK_FRAME_ACTION_REQUEST)
                        ProtoWriter.WriteInt32((int)350, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_PK_FRAME_ACTION_RESPONSE)
                        ProtoWriter.WriteInt32((int)351, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_PK_FRAME_ACK_REQUEST)
                        ProtoWriter.WriteInt32((int)352, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_PK_FRAME_ACK_RESPONSE)
                        ProtoWriter.WriteInt32((int)353, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_PK_FRAME_CACHE_REQUEST)
                        ProtoWriter.WriteInt32((int)354, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_PK_FRAME_CACHE_RESPONSE)
                        ProtoWriter.WriteInt32((int)355, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_UPDATE_BATTLE_INFO_NOTIFY)
                        ProtoWriter.WriteInt32((int)1001, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_BATTLE_REPORT_REQUEST)
                        ProtoWriter.WriteInt32((int)1002, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_BATTLE_REPORT_RESPONSE)
                        ProtoWriter.WriteInt32((int)1003, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_UDP_TEST_REQUEST)
                        ProtoWriter.WriteInt32((int)10001, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_UDP_TEST_RESPONSE)
                        ProtoWriter.WriteInt32((int)10002, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_S2C_UDP_TEST_NOTIFY)
                        ProtoWriter.WriteInt32((int)10003, dest);
                    else if(tmp == global::common.protocol.message_id.MSG_ID_C2S_UPDATE_NETWORK_STATUS_NOTIFY)
                        ProtoWriter.WriteInt32((int)10009, dest);
                    else ProtoWriter.ThrowEnumException(dest, val);
                }
            }
            // As with rep_enter_room, a zero result is left off the wire and comes back as zero by
            // default.
            if(obj.result != default(int))
            {
                // Field 2 is again result, so both reply types share the same field layout for
                // their two members.
                ProtoWriter.WriteFieldHeader(2, WireType.Varint, dest);
                ProtoWriter.WriteInt32((int)obj.result, dest);
            }
            // Preserves unknown fields captured on read, written after the known fields.
            ProtoWriter.AppendExtensionData(obj, dest);
        }
    }
}
