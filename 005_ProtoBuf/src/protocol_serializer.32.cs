using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class protocol_serializer : TypeModel
{
    
    /// <summary>
    /// Builds an internal_connected from the stream. It fills in an existing instance when obj is
    /// non-null; otherwise it creates one the first time any field is seen. Field 1 is the message
    /// type. Every other field number is kept as extension data rather than dropped, so a message
    /// from a newer peer can be re-sent without losing fields this type does not declare.
    /// </summary>
    private static global::common.protocol.local.internal_connected Read(global::common.protocol.local.internal_connected obj, ProtoReader reader)
    {
        // This starting value is never stored. Every accepted case overwrites it, and every other
        // wire value throws before the assignment below.
        global::common.protocol.message_id msgId = default(global::common.protocol.message_id);
        int field;
        // ReadFieldHeader returns 0 at the end of this message's data, which ends the loop. An
        // empty message therefore runs the loop zero times and falls through to the creation step
        // after it.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if(field == 1)
            {
                // The instance is created only once real data arrives. NoteObject registers it
                // with the reader straight after construction and before any field is read, so
                // reference tracking maps to this instance rather than to a later one.
                if(obj == null)
                {
                    global::common.protocol.local.internal_connected newObj = new global::common.protocol.local.internal_connected();
                    ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                // The message type travels as a varint holding a fixed wire number. That number is
                // not taken from the enum's underlying value. The switch below is the only link
                // between the two, and it must match the Write switch entry for entry, or a value
                // will not survive a round trip.
                int value = reader.ReadInt32();
                // The wire numbers are grouped in sparse bands: 0–6, 20, 60, 90–94, 100–106,
                // 200–222, 260, 300–302, 350–355, 1001–1003 and 10001–10009. Any number in a gap,
                // such as 7 or 10004, hits the default case. Negative numbers hit it too.
                switch (value)
                {
                    case 0:
                        msgId = global::common.protocol.message_id.ping;
                        break;
                    case 1:
                        msgId = global::common.protocol.message_id.pong;
                        break;
                    case 2:
                        msgId = global::common.protocol.message_id.login;
                        break;
                    case 3:
                        msgId = global::common.protocol.message_id.logout;
                        break;
                    case 4:
                        msgId = global::common.protocol.message_id.send_chat;
                        break;
                    case 5:
                        msgId = global::common.protocol.message_id.get_time;
                        break;
                    case 6:
                        msgId = global::common.protocol.message_id.connected;
                        break;
                    case 20:
                        msgId = global::common.protocol.message_id.login_result;
                        break;
                    case 60:
                        msgId = global::common.protocol.message_id.logout_result;
                        break;
                    case 90:
                        msgId = global::common.protocol.message_id.user_login;
                        break;
                    case 91:
                        msgId = global::common.protocol.message_id.user_logout;
                        break;
                    case 92:
                        msgId = global::common.protocol.message_id.send_chat_result;
                        break;
                    case 93:
                        msgId = global::common.protocol.message_id.chat_recv_notice;
                        break;
                    case 94:
                        msgId = global::common.protocol.message_id.server_kicked;
                        break;
                    case 100:
                        msgId = global::common.protocol.message_id.get_time_result;
                        break;
                    case 101:
                        msgId = global::common.protocol.message_id.room_create_mine;
                        break;
                    case 102:
                        msgId = global::common.protocol.message_id.room_create_ok;
                        break;
                    case 103:
                        msgId = global::common.protocol.message_id.room_enter_resident;
                        break;
                    case 104:
                        msgId = global::common.protocol.message_id.room_leave_resident;
                        break;
                    case 105:
                        msgId = global::common.protocol.message_id.room_list;
                        break;
                    case 106:
                        msgId = global::common.protocol.message_id.room_init;
                        break;
                    case 200:
                        msgId = global::common.protocol.message_id.friend_chat_msg;
                        break;
                    case 201:
                        msgId = global::common.protocol.message_id.friend_add;
                        break;
                    case 202:
                        msgId = global::common.protocol.message_id.friend_remove;
                        break;
                    case 203:
                        msgId = global::common.protocol.message_id.friend_online_notice;
                        break;
                    case 204:
                        msgId = global::common.protocol.message_id.friend_stat_notice;
                        break;
                    case 205:
                        msgId = global::common.protocol.message_id.sys_notice;
                        break;
                    case 206:
                        msgId = global::common.protocol.message_id.get_player_info;
                        break;
                    case 207:
                        msgId = global::common.protocol.message_id.login_in_other_place;
                        break;
                    case 208:
                        msgId = global::common.protocol.message_id.add_friend_followerqq_number_end2;
                        break;
                    case 209:
                        msgId = global::common.protocol.message_id.add_friend_followerqq_number_invalid;
                        break;
                    case 210:
                        msgId = global::common.protocol.message_id.add_friend_followerqq_success;
                        break;
                    case 211:
                        msgId = global::common.protocol.message_id.add_friend_followerqq_limit;
                        break;
                    case 212:
                        msgId = global::common.protocol.message_id.remove_friend_success;
                        break;
                    case 213:
                        msgId = global::common.protocol.message_id.get_userinfo_by_qq_fail;
                        break;
                    case 214:
                        msgId = global::common.protocol.message_id.get_my_friends_info_success;
                        break;
                    case 215:
                        msgId = global::common.protocol.message_id.get_friend_stat_fail;
                        break;
                    case 216:
                        msgId = global::common.protocol.message_id.enter_user_room;
                        break;
                    case 217:
                        msgId = global::common.protocol.message_id.exit_user_room;
                        break;
                    case 218:
                        msgId = global::common.protocol.message_id.add_dig_gold;
                        break;
                    case 219:
                        msgId = global::common.protocol.message_id.add_dig_gold_result;
                        break;
                    case 220:
                        msgId = global::common.protocol.message_id.send_domino_task;
                        break;
                    case 221:
                        msgId = global::common.protocol.message_id.send_puke_task;
                        break;
                    case 222:
                        msgId = global::common.protocol.message_id.band_jdbl;
                        break;
                    case 260:
                        msgId = global::common.protocol.message_id.shop_list;
                        break;
                    case 300:
                        msgId = global::common.protocol.message_id.app_chk_ver;
                        break;
                    case 301:
                        msgId = global::common.protocol.message_id.app_chk_ver_result;
                        break;
                    case 302:
                        msgId = global::common.protocol.message_id.upload_file;
                        break;
                    case 350:
                        msgId = global::common.protocol.message_id.tdf_config_param;
                        break;
                    case 351:
                        msgId = global::common.protocol.message_id.tdf_table_info;
                        break;
                    case 352:
                        msgId = global::common.protocol.message_id.tdf_call_name;
                        break;
                    case 353:
                        msgId = global::common.protocol.message_id.tdf_call_action;
                        break;
                    case 354:
                        msgId = global::common.protocol.message_id.tdf_update_goods;
                        break;
                    case 355:
                        msgId = global::common.protocol.message_id.tdf_son_goods;
                        break;
                    case 1001:
                        msgId = global::common.protocol.message_id.db_req_tdr_search;
                        break;
                    case 1002:
                        msgId = global::common.protocol.message_id.db_req_update_accounts;
                        break;
                    case 1003:
                        msgId = global::common.protocol.message_id.db_rep_tdr_search;
                        break;
                    case 10001:
                        msgId = global::common.protocol.message_id.robot_set_earnings_rate;
                        break;
                    case 10002:
                        msgId = global::common.protocol.message_id.robot_set_earnings_rate_result;
                        break;
                    case 10003:
                        msgId = global::common.protocol.message_id.connect_ok;
                        break;
                    case 10009:
                        msgId = global::common.protocol.message_id.ai_mj_start_result;
                        break;
                    // An unlisted wire value aborts the whole read with an exception; it is not
                    // mapped to some fallback member. Adding a member to message_id therefore
                    // needs a new case here and in every other copy of this table, or peers that
                    // send it will fail to parse.
                    default:
                        reader.ThrowEnumException(typeof(global::common.protocol.message_id), value);
                        break;
                }
                // If field 1 appears more than once, each occurrence overwrites the last, so the
                // final value in the stream wins. That matches protobuf's rule for repeated scalar
                // fields.
                obj.msg_id = msgId;
                // This skips the extension-data step, which only applies to field numbers this
                // method does not recognise.
                continue;
            }
            // An unknown field can be the first thing in the stream, so the instance is created
            // here too. Otherwise AppendExtensionData would be handed null.
            if(obj == null)
            {
                global::common.protocol.local.internal_connected newObj = new global::common.protocol.local.internal_connected();
                ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
            }
            // This consumes the whole field, whatever its wire type, and stores its raw bytes on
            // obj. The loop can then carry on at the next header without needing to understand the
            // skipped field.
            reader.AppendExtensionData(obj);
        }
        // This runs when the stream held no fields at all. The caller still gets a new, registered
        // instance rather than null. In that case msg_id is never assigned here and keeps whatever
        // value the constructor gives it.
        if(obj == null)
        {
            global::common.protocol.local.internal_connected newObj = new global::common.protocol.local.internal_connected();
            ProtoReader.NoteObject(newObj, reader);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Serialises an internal_error_occurred. It writes field 1 (the message type) and then any
    /// extension data kept from an earlier read. The field order matches what Read expects,
    /// although Read would also accept the fields in any order.
    /// </summary>
    private static void Write(global::common.protocol.local.internal_error_occurred obj, ProtoWriter writer)
    {
        // Only the exact type is accepted. A derived instance would carry members this method does
        // not know how to write, so it throws instead of silently writing only the base part.
        if(obj.GetType() != typeof(global::common.protocol.local.internal_error_occurred))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::common.protocol.local.internal_error_occurred),obj.GetType());
        }
        global::common.protocol.message_id msgId = obj.msg_id;
        // When msg_id is db_rep_tdr_search, field 1 is left out of the stream entirely. The
        // matching Read never assigns msg_id when field 1 is missing, so after a round trip the
        // value comes from the constructor and not from the wire. Any change to which value is
        // skipped must keep that pairing in mind.
        if (msgId != global::common.protocol.message_id.db_rep_tdr_search)
        {
            // Field 1 uses the varint wire type, so small numbers take fewer bytes. For example,
            // ping (0) encodes as 1 byte after the header, shop_list (260) as 2 bytes, and
            // connect_ok (10003) also as 2 bytes, because 10003 is still below 16384.
            ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
            // These are the same wire numbers as in Read, in the same order. Changing a number
            // here without changing it in every Read table makes older or newer peers read a
            // different message type, without any error, whenever the new number also falls on a
            // listed value.
            switch (msgId)
            {
                case global::common.protocol.message_id.@ping:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::common.protocol.message_id.@pong:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::common.protocol.message_id.@login:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case global::common.protocol.message_id.@logout:
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                case global::common.protocol.message_id.@send_chat:
                    ProtoWriter.WriteInt32(4, writer);
                    break;
                case global::common.protocol.message_id.@get_time:
                    ProtoWriter.WriteInt32(5, writer);
                    break;
                case global::common.protocol.message_id.@connected:
                    ProtoWriter.WriteInt32(6, writer);
                    break;
                case global::common.protocol.message_id.@login_result:
                    ProtoWriter.WriteInt32(20, writer);
                    break;
                case global::common.protocol.message_id.@logout_result:
                    ProtoWriter.WriteInt32(60, writer);
                    break;
                case global::common.protocol.message_id.@user_login:
                    ProtoWriter.WriteInt32(90, writer);
                    break;
                case global::common.protocol.message_id.@user_logout:
                    ProtoWriter.WriteInt32(91, writer);
                    break;
                case global::common.protocol.message_id.@send_chat_result:
                    ProtoWriter.WriteInt32(92, writer);
                    break;
                case global::common.protocol.message_id.@chat_recv_notice:
                    ProtoWriter.WriteInt32(93, writer);
                    break;
                case global::common.protocol.message_id.@server_kicked:
                    ProtoWriter.WriteInt32(94, writer);
                    break;
                case global::common.protocol.message_id.@get_time_result:
                    ProtoWriter.WriteInt32(100, writer);
                    break;
                case global::common.protocol.message_id.@room_create_mine:
                    ProtoWriter.WriteInt32(101, writer);
                    break;
                case global::common.protocol.message_id.@room_create_ok:
                    ProtoWriter.WriteInt32(102, writer);
                    break;
                case global::common.protocol.message_id.@room_enter_resident:
                    ProtoWriter.WriteInt32(103, writer);
                    break;
                case global::common.protocol.message_id.@room_leave_resident:
                    ProtoWriter.WriteInt32(104, writer);
                    break;
                case global::common.protocol.message_id.@room_list:
                    ProtoWriter.WriteInt32(105, writer);
                    break;
                case global::common.protocol.message_id.@room_init:
                    ProtoWriter.WriteInt32(106, writer);
                    break;
                case global::common.protocol.message_id.@friend_chat_msg:
                    ProtoWriter.WriteInt32(200, writer);
                    break;
                case global::common.protocol.message_id.@friend_add:
                    ProtoWriter.WriteInt32(201, writer);
                    break;
                case global::common.protocol.message_id.@friend_remove:
                    ProtoWriter.WriteInt32(202, writer);
                    break;
                case global::common.protocol.message_id.@friend_online_notice:
                    ProtoWriter.WriteInt32(203, writer);
                    break;
                case global::common.protocol.message_id.@friend_stat_notice:
                    ProtoWriter.WriteInt32(204, writer);
                    break;
                case global::common.protocol.message_id.@sys_notice:
                    ProtoWriter.WriteInt32(205, writer);
                    break;
                case global::common.protocol.message_id.@get_player_info:
                    ProtoWriter.WriteInt32(206, writer);
                    break;
                case global::common.protocol.message_id.@login_in_other_place:
                    ProtoWriter.WriteInt32(207, writer);
                    break;
                case global::common.protocol.message_id.@add_friend_followerqq_number_end2:
                    ProtoWriter.WriteInt32(208, writer);
                    break;
                case global::common.protocol.message_id.@add_friend_followerqq_number_invalid:
                    ProtoWriter.WriteInt32(209, writer);
                    break;
                case global::common.protocol.message_id.@add_friend_followerqq_success:
                    ProtoWriter.WriteInt32(210, writer);
                    break;
                case global::common.protocol.message_id.@add_friend_followerqq_limit:
                    ProtoWriter.WriteInt32(211, writer);
                    break;
                case global::common.protocol.message_id.@remove_friend_success:
                    ProtoWriter.WriteInt32(212, writer);
                    break;
                case global::common.protocol.message_id.@get_userinfo_by_qq_fail:
                    ProtoWriter.WriteInt32(213, writer);
                    break;
                case global::common.protocol.message_id.@get_my_friends_info_success:
                    ProtoWriter.WriteInt32(214, writer);
                    break;
                case global::common.protocol.message_id.@get_friend_stat_fail:
                    ProtoWriter.WriteInt32(215, writer);
                    break;
                case global::common.protocol.message_id.@enter_user_room:
                    ProtoWriter.WriteInt32(216, writer);
                    break;
                case global::common.protocol.message_id.@exit_user_room:
                    ProtoWriter.WriteInt32(217, writer);
                    break;
                case global::common.protocol.message_id.@add_dig_gold:
                    ProtoWriter.WriteInt32(218, writer);
                    break;
                case global::common.protocol.message_id.@add_dig_gold_result:
                    ProtoWriter.WriteInt32(219, writer);
                    break;
                case global::common.protocol.message_id.@send_domino_task:
                    ProtoWriter.WriteInt32(220, writer);
                    break;
                case global::common.protocol.message_id.@send_puke_task:
                    ProtoWriter.WriteInt32(221, writer);
                    break;
                case global::common.protocol.message_id.@band_jdbl:
                    ProtoWriter.WriteInt32(222, writer);
                    break;
                case global::common.protocol.message_id.@shop_list:
                    ProtoWriter.WriteInt32(260, writer);
                    break;
                case global::common.protocol.message_id.@app_chk_ver:
                    ProtoWriter.WriteInt32(300, writer);
                    break;
                case global::common.protocol.message_id.@app_chk_ver_result:
                    ProtoWriter.WriteInt32(301, writer);
                    break;
                case global::common.protocol.message_id.@upload_file:
                    ProtoWriter.WriteInt32(302, writer);
                    break;
                case global::common.protocol.message_id.@tdf_config_param:
                    ProtoWriter.WriteInt32(350, writer);
                    break;
                case global::common.protocol.message_id.@tdf_table_info:
                    ProtoWriter.WriteInt32(351, writer);
                    break;
                case global::common.protocol.message_id.@tdf_call_name:
                    ProtoWriter.WriteInt32(352, writer);
                    break;
                case global::common.protocol.message_id.@tdf_call_action:
                    ProtoWriter.WriteInt32(353, writer);
                    break;
                case global::common.protocol.message_id.@tdf_update_goods:
                    ProtoWriter.WriteInt32(354, writer);
                    break;
                case global::common.protocol.message_id.@tdf_son_goods:
                    ProtoWriter.WriteInt32(355, writer);
                    break;
                case global::common.protocol.message_id.@db_req_tdr_search:
                    ProtoWriter.WriteInt32(1001, writer);
                    break;
                case global::common.protocol.message_id.@db_req_update_accounts:
                    ProtoWriter.WriteInt32(1002, writer);
                    break;
                // This case can never run, because the check above has already kept
                // db_rep_tdr_search out of this switch.
                case global::common.protocol.message_id.@db_rep_tdr_search:
                    ProtoWriter.WriteInt32(1003, writer);
                    break;
                case global::common.protocol.message_id.@robot_set_earnings_rate:
                    ProtoWriter.WriteInt32(10001, writer);
                    break;
                case global::common.protocol.message_id.@robot_set_earnings_rate_result:
                    ProtoWriter.WriteInt32(10002, writer);
                    break;
                case global::common.protocol.message_id.@connect_ok:
                    ProtoWriter.WriteInt32(10003, writer);
                    break;
                case global::common.protocol.message_id.@ai_mj_start_result:
                    ProtoWriter.WriteInt32(10009, writer);
                    break;
                // A message_id value that has no listed wire number makes serialisation fail with
                // an exception before a number is written. The field header has already been
                // written at that point, so the writer's output is left incomplete.
                default:
                    ProtoWriter.ThrowEnumException(writer, msgId);
                    break;
            }
        }
        // Replays the raw fields stored by an earlier read. Unknown fields received from a peer
        // are therefore sent on again after field 1.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Builds an internal_error_occurred from the stream. It has the same structure and the same
    /// rules as the internal_connected reader above: lazy creation registered with NoteObject,
    /// field 1 mapped through the fixed wire-number table, and every other field kept as extension
    /// data.
    /// </summary>
    private static global::common.protocol.local.internal_error_occurred Read(global::common.protocol.local.internal_error_occurred obj, ProtoReader reader)
    {
        global::common.protocol.message_id msgId = default(global::common.protocol.message_id);
        int field;
        // The loop ends when ReadFieldHeader returns 0, at the end of this message's data. With no
        // fields present, the body never runs.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if(field == 1)
            {
                // The instance is registered with the reader before its fields are read, so any
                // reference tracking resolves to this same object.
                if(obj == null)
                {
                    global::common.protocol.local.internal_error_occurred newObj = new global::common.protocol.local.internal_error_occurred();
                    ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                // The varint read here must decode through exactly the table used by Write for
                // this type. Write never emits field 1 for db_rep_tdr_search, so reading 1003 here
                // only happens with data from another writer.
                int value = reader.ReadInt32();
                // The wire numbers are sparse. A value in a gap between bands, or a negative
                // value, goes to the default case and throws.
                switch (value)
                {
                    case 0:
                        msgId = global::common.protocol.message_id.ping;
                        break;
                    case 1:
                        msgId = global::common.protocol.message_id.pong;
                        break;
                    case 2:
                        msgId = global::common.protocol.message_id.login;
                        break;
                    case 3:
                        msgId = global::common.protocol.message_id.logout;
                        break;
                    case 4:
                        msgId = global::common.protocol.message_id.send_chat;
                        break;
                    case 5:
                        msgId = global::common.protocol.message_id.get_time;
                        break;
                    case 6:
                        msgId = global::common.protocol.message_id.connected;
                        break;
                    case 20:
                        msgId = global::common.protocol.message_id.login_result;
                        break;
                    case 60:
                        msgId = global::common.protocol.message_id.logout_result;
                        break;
                    case 90:
                        msgId = global::common.protocol.message_id.user_login;
                        break;
                    case 91:
                        msgId = global::common.protocol.message_id.user_logout;
                        break;
                    case 92:
                        msgId = global::common.protocol.message_id.send_chat_result;
                        break;
                    case 93:
                        msgId = global::common.protocol.message_id.chat_recv_notice;
                        break;
                    case 94:
                        msgId = global::common.protocol.message_id.server_kicked;
                        break;
                    case 100:
                        msgId = global::common.protocol.message_id.get_time_result;
                        break;
                    case 101:
                        msgId = global::common.protocol.message_id.room_create_mine;
                        break;
                    case 102:
                        msgId = global::common.protocol.message_id.room_create_ok;
                        break;
                    case 103:
                        msgId = global::common.protocol.message_id.room_enter_resident;
                        break;
                    case 104:
                        msgId = global::common.protocol.message_id.room_leave_resident;
                        break;
                    case 105:
                        msgId = global::common.protocol.message_id.room_list;
                        break;
                    case 106:
                        msgId = global::common.protocol.message_id.room_init;
                        break;
                    case 200:
                        msgId = global::common.protocol.message_id.friend_chat_msg;
                        break;
                    case 201:
                        msgId = global::common.protocol.message_id.friend_add;
                        break;
                    case 202:
                        msgId = global::common.protocol.message_id.friend_remove;
                        break;
                    case 203:
                        msgId = global::common.protocol.message_id.friend_online_notice;
                        break;
                    case 204:
                        msgId = global::common.protocol.message_id.friend_stat_notice;
                        break;
                    case 205:
                        msgId = global::common.protocol.message_id.sys_notice;
                        break;
                    case 206:
                        msgId = global::common.protocol.message_id.get_player_info;
                        break;
                    case 207:
                        msgId = global::common.protocol.message_id.login_in_other_place;
                        break;
                    case 208:
                        msgId = global::common.protocol.message_id.add_friend_followerqq_number_end2;
                        break;
                    case 209:
                        msgId = global::common.protocol.message_id.add_friend_followerqq_number_invalid;
                        break;
                    case 210:
                        msgId = global::common.protocol.message_id.add_friend_followerqq_success;
                        break;
                    case 211:
                        msgId = global::common.protocol.message_id.add_friend_followerqq_limit;
                        break;
                    case 212:
                        msgId = global::common.protocol.message_id.remove_friend_success;
                        break;
                    case 213:
                        msgId = global::common.protocol.message_id.get_userinfo_by_qq_fail;
                        break;
                    case 214:
                        msgId = global::common.protocol.message_id.get_my_friends_info_success;
                        break;
                    case 215:
                        msgId = global::common.protocol.message_id.get_friend_stat_fail;
                        break;
                    case 216:
                        msgId = global::common.protocol.message_id.enter_user_room;
                        break;
                    case 217:
                        msgId = global::common.protocol.message_id.exit_user_room;
                        break;
                    case 218:
                        msgId = global::common.protocol.message_id.add_dig_gold;
                        break;
                    case 219:
                        msgId = global::common.protocol.message_id.add_dig_gold_result;
                        break;
                    case 220:
                        msgId = global::common.protocol.message_id.send_domino_task;
                        break;
                    case 221:
                        msgId = global::common.protocol.message_id.send_puke_task;
                        break;
                    case 222:
                        msgId = global::common.protocol.message_id.band_jdbl;
                        break;
                    case 260:
                        msgId = global::common.protocol.message_id.shop_list;
                        break;
                    case 300:
                        msgId = global::common.protocol.message_id.app_chk_ver;
                        break;
                    case 301:
                        msgId = global::common.protocol.message_id.app_chk_ver_result;
                        break;
                    case 302:
                        msgId = global::common.protocol.message_id.upload_file;
                        break;
                    case 350:
                        msgId = global::common.protocol.message_id.tdf_config_param;
                        break;
                    case 351:
                        msgId = global::common.protocol.message_id.tdf_table_info;
                        break;
                    case 352:
                        msgId = global::common.protocol.message_id.tdf_call_name;
                        break;
                    case 353:
                        msgId = global::common.protocol.message_id.tdf_call_action;
                        break;
                    case 354:
                        msgId = global::common.protocol.message_id.tdf_update_goods;
                        break;
                    case 355:
                        msgId = global::common.protocol.message_id.tdf_son_goods;
                        break;
                    case 1001:
                        msgId = global::common.protocol.message_id.db_req_tdr_search;
                        break;
                    case 1002:
                        msgId = global::common.protocol.message_id.db_req_update_accounts;
                        break;
                    case 1003:
                        msgId = global::common.protocol.message_id.db_rep_tdr_search;
                        break;
                    case 10001:
                        msgId = global::common.protocol.message_id.robot_set_earnings_rate;
                        break;
                    case 10002:
                        msgId = global::common.protocol.message_id.robot_set_earnings_rate_result;
                        break;
                    case 10003:
                        msgId = global::common.protocol.message_id.connect_ok;
                        break;
                    case 10009:
                        msgId = global::common.protocol.message_id.ai_mj_start_result;
                        break;
                    // An unlisted wire value stops the read with an exception. New message_id
                    // members need a case added to each of these tables.
                    default:
                        reader.ThrowEnumException(typeof(global::common.protocol.message_id), value);
                        break;
                }
                // A repeated field 1 overwrites the earlier value, so the last one in the stream
                // wins.
                obj.msg_id = msgId;
                continue;
            }
            // An unrecognised field may arrive before field 1, or without any field 1 at all. The
            // instance must exist before its raw bytes can be kept.
            if(obj == null)
            {
                global::common.protocol.local.internal_error_occurred newObj = new global::common.protocol.local.internal_error_occurred();
                ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
            }
            // Keeps the unknown field's raw bytes so that Write can send them on later after field
            // 1.
            reader.AppendExtensionData(obj);
        }
        // The stream was empty, so a new instance is returned. Its msg_id keeps the constructor's
        // value, which is also how a message written with db_rep_tdr_search arrives here.
        if(obj == null)
        {
            global::common.protocol.local.internal_error_occurred newObj = new global::common.protocol.local.internal_error_occurred();
            ProtoReader.NoteObject(newObj, reader);
            obj = newObj;
        }
        return obj;
    }
}
