/*
 * Serializes two reply messages to protobuf with protobuf-net's ProtoWriter, and reads
 * rep_enter_room back with ProtoReader, as part of a partial TypeModel class. Each message carries
 * two varint fields: field 1 holds a message_id mapped member by member to a fixed number, and
 * field 2 holds an int result. Write leaves out a field whose value equals that message's default,
 * then appends any unknown fields kept as extension data, so an object read and written again
 * echoes fields this code does not recognise. Read loops over field headers until the reader
 * reports the end, creates the instance only when it is needed, and never returns null.
 */
using ProtoBuf;
using common.protocol;
    public sealed partial class protocol_serializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes rep_enter_room's fields in field-number order, then any retained extension data.
        /// With msg_id g2c_ntf_join_stage and result 3, the body is 0x08 0x67 0x10 0x03. The header
        /// byte for field 1 is (1&lt;&lt;3)|0 = 0x08, 103 fits in one varint byte as 0x67, and the
        /// header for field 2 is (2&lt;&lt;3)|0 = 0x10, followed by 3. With the skipped msg_id and
        /// result 0, nothing but extension data is written, and a freshly constructed object has
        /// none of that.
        /// </summary>
        private static void Write(global::common.protocol.g2c.rep_enter_room obj, ProtoWriter dest)
        {
            // The comparison is against the exact runtime type, so an instance of a class derived
            // from rep_enter_room reaches ThrowUnexpectedSubtype instead of being written. Only
            // the two fields known here would be emitted for it, and anything the subclass adds
            // would be dropped without notice.
            if (obj.GetType() != typeof(global::common.protocol.g2c.rep_enter_room)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::common.protocol.g2c.rep_enter_room), obj.GetType());
            // g2c_rep_enter_room is treated as this message's default and is never
            // put on the wire. On read, field 1 is then absent and msg_id keeps whatever a new
            // rep_enter_room holds. The round trip only returns this value if the type's own
            // initial msg_id is that same member. Changing the default here or in the type alone
            // makes the two disagree silently.
            if(obj.msg_id != global::common.protocol.message_id.g2c_rep_enter_room) {
                // The header is written before the value is mapped, so field number 1 with wire
                // type Variant is fixed for every msg_id that gets past the default check. Read
                // dispatches on this same number 1, so the two methods must change together if the
                // field number ever changes.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                // val keeps the original enum value so the final else can pass the enum itself,
                // not a number, to ThrowEnumException.
                global::common.protocol.message_id val = obj.msg_id;
                {
                    global::common.protocol.message_id tmp = val;
                    // Each member maps to a literal number rather than to a cast of the enum. Read
                    // compares against (int) casts of the same members, so a member round-trips
                    // only when its enum value equals the literal written for it here. For
                    // example, g2c_rep_join_stage is written as 104 and returns as
                    // g2c_rep_join_stage only if (int)g2c_rep_join_stage is 104. Numbers of 128 or
                    // more take two varint bytes: 200 becomes 0xC8 0x01 and 10009 becomes 0x99
                    // 0x4E. A value that matches no branch, such as an integer cast to message_id
                    // with no member behind it, falls to ThrowEnumException.
                    if(tmp == global::common.protocol.message_id.none)
                        ProtoWriter.WriteInt32(0, dest);
                    else if(tmp == global::common.protocol.message_id.c2g_req_authentication)
                        ProtoWriter.WriteInt32(1, dest);
                    else if(tmp == global::common.protocol.message_id.c2g_req_join_stage)
                        ProtoWriter.WriteInt32(2, dest);
                    else if(tmp == global::common.protocol.message_id.c2g_req_enter_room)
                        ProtoWriter.WriteInt32(3, dest);
                    else if(tmp == global::common.protocol.message_id.c2g_rep_player_action)
                        ProtoWriter.WriteInt32(4, dest);
                    else if(tmp == global::common.protocol.message_id.c2g_req_auto_play)
                        ProtoWriter.WriteInt32(5, dest);
                    else if(tmp == global::common.protocol.message_id.c2g_req_emoticon)
                        ProtoWriter.WriteInt32(6, dest);
                    else if(tmp == global::common.protocol.message_id.c2g_req_exit_game)
                        ProtoWriter.WriteInt32(20, dest);
                    else if(tmp == global::common.protocol.message_id.c2g_req_ping)
                        ProtoWriter.WriteInt32(60, dest);
                    else if(tmp == global::common.protocol.message_id.c2g_req_cheat_open)
                        ProtoWriter.WriteInt32(90, dest);
                    else if(tmp == global::common.protocol.message_id.c2g_req_cheat_addcmd)
                        ProtoWriter.WriteInt32(91, dest);
                    else if(tmp == global::common.protocol.message_id.c2g_req_cheat_close)
                        ProtoWriter.WriteInt32(92, dest);
                    else if(tmp == global::common.protocol.message_id.c2g_req_reenter_stage)
                        ProtoWriter.WriteInt32(93, dest);
                    else if(tmp == global::common.protocol.message_id.c2g_req_validate_stage)
                        ProtoWriter.WriteInt32(94, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_start_authentication)
                        ProtoWriter.WriteInt32(100, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_rep_authentication)
                        ProtoWriter.WriteInt32(101, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_rep_validate_stage)
                        ProtoWriter.WriteInt32(102, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_join_stage)
                        ProtoWriter.WriteInt32(103, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_rep_join_stage)
                        ProtoWriter.WriteInt32(104, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_start_game_reenter)
                        ProtoWriter.WriteInt32(105, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_rep_reenter_stage)
                        ProtoWriter.WriteInt32(106, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_rep_enter_room)
                        ProtoWriter.WriteInt32(200, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_enter_room)
                        ProtoWriter.WriteInt32(201, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_cheat_list)
                        ProtoWriter.WriteInt32(202, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_loading_wait)
                        ProtoWriter.WriteInt32(203, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_ready_game)
                        ProtoWriter.WriteInt32(204, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_show_all_player)
                        ProtoWriter.WriteInt32(205, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_select_player_turn_order)
                        ProtoWriter.WriteInt32(206, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result)
                        ProtoWriter.WriteInt32(207, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_start_game)
                        ProtoWriter.WriteInt32(208, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_user_bankruptcy)
                        ProtoWriter.WriteInt32(209, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_req_player_action)
                        ProtoWriter.WriteInt32(210, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_rep_player_action_result)
                        ProtoWriter.WriteInt32(211, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_player_action)
                        ProtoWriter.WriteInt32(212, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_player_action_result)
                        ProtoWriter.WriteInt32(213, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_auto_play)
                        ProtoWriter.WriteInt32(214, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_emoticon)
                        ProtoWriter.WriteInt32(215, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_exit_game)
                        ProtoWriter.WriteInt32(216, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_game_operation)
                        ProtoWriter.WriteInt32(217, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_game_reward)
                        ProtoWriter.WriteInt32(218, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_verify_gamestatus)
                        ProtoWriter.WriteInt32(219, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_system_message)
                        ProtoWriter.WriteInt32(220, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_system_message_cheat)
                        ProtoWriter.WriteInt32(221, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_system_message_error)
                        ProtoWriter.WriteInt32(222, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_rep_pong)
                        ProtoWriter.WriteInt32(260, dest);
                    else if(tmp == global::common.protocol.message_id.c2m_req_authentication)
                        ProtoWriter.WriteInt32(300, dest);
                    else if(tmp == global::common.protocol.message_id.c2m_req_join_match)
                        ProtoWriter.WriteInt32(301, dest);
                    else if(tmp == global::common.protocol.message_id.c2m_req_cancel_match)
                        ProtoWriter.WriteInt32(302, dest);
                    else if(tmp == global::common.protocol.message_id.m2c_ntf_start_authentication)
                        ProtoWriter.WriteInt32(350, dest);
                    else if(tmp == global::common.protocol.message_id.m2c_rep_authentication)
                        ProtoWriter.WriteInt32(351, dest);
                    else if(tmp == global::common.protocol.message_id.m2c_rep_join_match)
                        ProtoWriter.WriteInt32(352, dest);
                    else if(tmp == global::common.protocol.message_id.m2c_rep_cancel_match)
                        ProtoWriter.WriteInt32(353, dest);
                    else if(tmp == global::common.protocol.message_id.m2c_ntf_cancel_match)
                        ProtoWriter.WriteInt32(354, dest);
                    else if(tmp == global::common.protocol.message_id.m2c_ntf_succeed_match)
                        ProtoWriter.WriteInt32(355, dest);
                    else if(tmp == global::common.protocol.message_id.local_internal_connected)
                        ProtoWriter.WriteInt32(1001, dest);
                    else if(tmp == global::common.protocol.message_id.local_internal_session_closed)
                        ProtoWriter.WriteInt32(1002, dest);
                    else if(tmp == global::common.protocol.message_id.local_internal_error_occurred)
                        ProtoWriter.WriteInt32(1003, dest);
                    else if(tmp == global::common.protocol.message_id.client_internal_ntf_connect)
                        ProtoWriter.WriteInt32(10001, dest);
                    else if(tmp == global::common.protocol.message_id.client_internal_ntf_connected)
                        ProtoWriter.WriteInt32(10002, dest);
                    else if(tmp == global::common.protocol.message_id.client_internal_ntf_disconnected)
                        ProtoWriter.WriteInt32(10003, dest);
                    else if(tmp == global::common.protocol.message_id.client_internal_ntf_error)
                        ProtoWriter.WriteInt32(10009, dest);
                    else ProtoWriter.ThrowEnumException(dest, val);
                }
            }
            // A zero result is left off the wire, so reading gives back zero only because a new
            // instance starts its int at zero. When Read merges into an existing object whose
            // result is 7, the missing field leaves 7 in place instead of resetting it to 0.
            if(obj.result != default(int))
            {
                // Field 2 with wire type Variant gives the single header byte 0x10, which Read
                // matches as case 2.
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                // The int is written as a plain protobuf int32 varint, not zigzag-encoded. A
                // result of 3 takes one byte, while any negative value such as -1 is sign-extended
                // and takes ten bytes after the header.
                ProtoWriter.WriteInt32(obj.result, dest);
            }
            // Unknown fields captured by Read's default branch are written after fields 1 and 2.
            // Protobuf readers accept fields in any order, so this placement does not change how
            // the message parses.
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Builds rep_enter_room from the reader's current message. obj may be null or an existing
        /// instance. When it is not null, fields are merged onto it: each field present on the wire
        /// is overwritten, and each absent field keeps its current value. The returned reference is
        /// obj itself or the instance created here.
        /// </summary>
        private static global::common.protocol.g2c.rep_enter_room Read(global::common.protocol.g2c.rep_enter_room obj, ProtoReader source)
        {
            // num holds the field number of each header in turn and is only read inside the loop.
            int num;
            // ReadFieldHeader returns 0 once the message has no more fields, and protobuf field
            // numbers start at 1, so the loop runs once per field and stops at the end of the
            // body.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // Dispatch uses the field number alone. Numbers 1 and 2 match the headers written
                // by Write, and every other number goes to the default branch.
                switch (num)
                {
                    // Field 1 carries the msg_id number written by Write's mapping chain.
                    case 1:
                        // The instance is created lazily, only when the first field arrives and no
                        // obj was supplied. NoteObject registers it with the reader before any
                        // value is stored into it. The same line repeats in every branch because
                        // any field may be the first one.
                        if (obj == null) ProtoReader.NoteObject(obj = new global::common.protocol.g2c.rep_enter_room(), source);
                        // The raw number is read before mapping, so tmp is whatever int32 the
                        // sender encoded, including numbers that belong to no message_id member.
                        int tmp = source.ReadInt32();
                        {
                            global::common.protocol.message_id val;
                            // The chain compares tmp against each member's numeric value in turn
                            // and takes the first match. A 200 on the wire, for instance, becomes
                            // g2c_rep_enter_room. Write never puts that member on the wire for
                            // this type, because it is the skipped default, but Read still accepts
                            // 200 if it appears and assigns it like any other member.
                            if(tmp == (int)global::common.protocol.message_id.none)
                                val = global::common.protocol.message_id.none;
                            else if(tmp == (int)global::common.protocol.message_id.c2g_req_authentication)
                                val = global::common.protocol.message_id.c2g_req_authentication;
                            else if(tmp == (int)global::common.protocol.message_id.c2g_req_join_stage)
                                val = global::common.protocol.message_id.c2g_req_join_stage;
                            else if(tmp == (int)global::common.protocol.message_id.c2g_req_enter_room)
                                val = global::common.protocol.message_id.c2g_req_enter_room;
                            else if(tmp == (int)global::common.protocol.message_id.c2g_rep_player_action)
                                val = global::common.protocol.message_id.c2g_rep_player_action;
                            else if(tmp == (int)global::common.protocol.message_id.c2g_req_auto_play)
                                val = global::common.protocol.message_id.c2g_req_auto_play;
                            else if(tmp == (int)global::common.protocol.message_id.c2g_req_emoticon)
                                val = global::common.protocol.message_id.c2g_req_emoticon;
                            else if(tmp == (int)global::common.protocol.message_id.c2g_req_exit_game)
                                val = global::common.protocol.message_id.c2g_req_exit_game;
                            else if(tmp == (int)global::common.protocol.message_id.c2g_req_ping)
                                val = global::common.protocol.message_id.c2g_req_ping;
                            else if(tmp == (int)global::common.protocol.message_id.c2g_req_cheat_open)
                                val = global::common.protocol.message_id.c2g_req_cheat_open;
                            else if(tmp == (int)global::common.protocol.message_id.c2g_req_cheat_addcmd)
                                val = global::common.protocol.message_id.c2g_req_cheat_addcmd;
                            else if(tmp == (int)global::common.protocol.message_id.c2g_req_cheat_close)
                                val = global::common.protocol.message_id.c2g_req_cheat_close;
                            else if(tmp == (int)global::common.protocol.message_id.c2g_req_reenter_stage)
                                val = global::common.protocol.message_id.c2g_req_reenter_stage;
                            else if(tmp == (int)global::common.protocol.message_id.c2g_req_validate_stage)
                                val = global::common.protocol.message_id.c2g_req_validate_stage;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_ntf_start_authentication)
                                val = global::common.protocol.message_id.g2c_ntf_start_authentication;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_rep_authentication)
                                val = global::common.protocol.message_id.g2c_rep_authentication;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_rep_validate_stage)
                                val = global::common.protocol.message_id.g2c_rep_validate_stage;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_ntf_join_stage)
                                val = global::common.protocol.message_id.g2c_ntf_join_stage;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_rep_join_stage)
                                val = global::common.protocol.message_id.g2c_rep_join_stage;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_ntf_start_game_reenter)
                                val = global::common.protocol.message_id.g2c_ntf_start_game_reenter;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_rep_reenter_stage)
                                val = global::common.protocol.message_id.g2c_rep_reenter_stage;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_rep_enter_room)
                                val = global::common.protocol.message_id.g2c_rep_enter_room;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_ntf_enter_room)
                                val = global::common.protocol.message_id.g2c_ntf_enter_room;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_ntf_cheat_list)
                                val = global::common.protocol.message_id.g2c_ntf_cheat_list;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_ntf_loading_wait)
                                val = global::common.protocol.message_id.g2c_ntf_loading_wait;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_ntf_ready_game)
                                val = global::common.protocol.message_id.g2c_ntf_ready_game;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_ntf_show_all_player)
                                val = global::common.protocol.message_id.g2c_ntf_show_all_player;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_ntf_select_player_turn_order)
                                val = global::common.protocol.message_id.g2c_ntf_select_player_turn_order;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result)
                                val = global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_ntf_start_game)
                                val = global::common.protocol.message_id.g2c_ntf_start_game;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_ntf_user_bankruptcy)
                                val = global::common.protocol.message_id.g2c_ntf_user_bankruptcy;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_req_player_action)
                                val = global::common.protocol.message_id.g2c_req_player_action;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_rep_player_action_result)
                                val = global::common.protocol.message_id.g2c_rep_player_action_result;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_ntf_player_action)
                                val = global::common.protocol.message_id.g2c_ntf_player_action;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_ntf_player_action_result)
                                val = global::common.protocol.message_id.g2c_ntf_player_action_result;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_ntf_auto_play)
                                val = global::common.protocol.message_id.g2c_ntf_auto_play;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_ntf_emoticon)
                                val = global::common.protocol.message_id.g2c_ntf_emoticon;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_ntf_exit_game)
                                val = global::common.protocol.message_id.g2c_ntf_exit_game;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_ntf_game_operation)
                                val = global::common.protocol.message_id.g2c_ntf_game_operation;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_ntf_game_reward)
                                val = global::common.protocol.message_id.g2c_ntf_game_reward;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_ntf_verify_gamestatus)
                                val = global::common.protocol.message_id.g2c_ntf_verify_gamestatus;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_ntf_system_message)
                                val = global::common.protocol.message_id.g2c_ntf_system_message;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_ntf_system_message_cheat)
                                val = global::common.protocol.message_id.g2c_ntf_system_message_cheat;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_ntf_system_message_error)
                                val = global::common.protocol.message_id.g2c_ntf_system_message_error;
                            else if(tmp == (int)global::common.protocol.message_id.g2c_rep_pong)
                                val = global::common.protocol.message_id.g2c_rep_pong;
                            else if(tmp == (int)global::common.protocol.message_id.c2m_req_authentication)
                                val = global::common.protocol.message_id.c2m_req_authentication;
                            else if(tmp == (int)global::common.protocol.message_id.c2m_req_join_match)
                                val = global::common.protocol.message_id.c2m_req_join_match;
                            else if(tmp == (int)global::common.protocol.message_id.c2m_req_cancel_match)
                                val = global::common.protocol.message_id.c2m_req_cancel_match;
                            else if(tmp == (int)global::common.protocol.message_id.m2c_ntf_start_authentication)
                                val = global::common.protocol.message_id.m2c_ntf_start_authentication;
                            else if(tmp == (int)global::common.protocol.message_id.m2c_rep_authentication)
                                val = global::common.protocol.message_id.m2c_rep_authentication;
                            else if(tmp == (int)global::common.protocol.message_id.m2c_rep_join_match)
                                val = global::common.protocol.message_id.m2c_rep_join_match;
                            else if(tmp == (int)global::common.protocol.message_id.m2c_rep_cancel_match)
                                val = global::common.protocol.message_id.m2c_rep_cancel_match;
                            else if(tmp == (int)global::common.protocol.message_id.m2c_ntf_cancel_match)
                                val = global::common.protocol.message_id.m2c_ntf_cancel_match;
                            else if(tmp == (int)global::common.protocol.message_id.m2c_ntf_succeed_match)
                                val = global::common.protocol.message_id.m2c_ntf_succeed_match;
                            else if(tmp == (int)global::common.protocol.message_id.local_internal_connected)
                                val = global::common.protocol.message_id.local_internal_connected;
                            else if(tmp == (int)global::common.protocol.message_id.local_internal_session_closed)
                                val = global::common.protocol.message_id.local_internal_session_closed;
                            else if(tmp == (int)global::common.protocol.message_id.local_internal_error_occurred)
                                val = global::common.protocol.message_id.local_internal_error_occurred;
                            else if(tmp == (int)global::common.protocol.message_id.client_internal_ntf_connect)
                                val = global::common.protocol.message_id.client_internal_ntf_connect;
                            else if(tmp == (int)global::common.protocol.message_id.client_internal_ntf_connected)
                                val = global::common.protocol.message_id.client_internal_ntf_connected;
                            else if(tmp == (int)global::common.protocol.message_id.client_internal_ntf_disconnected)
                                val = global::common.protocol.message_id.client_internal_ntf_disconnected;
                            else if(tmp == (int)global::common.protocol.message_id.client_internal_ntf_error)
                                val = global::common.protocol.message_id.client_internal_ntf_error;
                            else
                            {
                                // A number that matches none of the members, for example 7 when no
                                // member has that value, is passed to ThrowEnumException together
                                // with the enum type and the raw number.
                                source.ThrowEnumException(typeof(global::common.protocol.message_id), tmp);
                                val = default(global::common.protocol.message_id);
                            }
                            // The value is assigned rather than combined with the old one, so if
                            // field 1 appears twice in a body the later value wins.
                            obj.msg_id = val;
                        }
                        break;
                    // Field 2 holds the result written by Write.
                    case 2:
                        // As in case 1, an instance is created only if this is the first field
                        // seen and no obj was supplied.
                        if (obj == null) ProtoReader.NoteObject(obj = new global::common.protocol.g2c.rep_enter_room(), source);
                        // Any int32 is accepted without a range check, and a repeated field 2
                        // overwrites the earlier value. A value of 0 only arrives here if some
                        // other writer sent it, because Write leaves zero out.
                        obj.result = source.ReadInt32();
                        break;
                    // Every field number other than 1 and 2 lands here, for example a field 3
                    // added to the message by a newer sender.
                    default:
                        // Even a body made only of unknown fields produces an instance here, so
                        // the extension data has an object to attach to.
                        if (obj == null) ProtoReader.NoteObject(obj = new global::common.protocol.g2c.rep_enter_room(), source);
                        // The unknown field is stored on obj, and Write's AppendExtensionData call
                        // emits it again later. The field is preserved rather than discarded.
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            // An empty body, which is exactly what Write produces for the default msg_id with
            // result 0, leaves obj null when none was supplied. A fresh instance is created here,
            // so both fields take the values the constructor gives them.
            if (obj == null) ProtoReader.NoteObject(obj = new global::common.protocol.g2c.rep_enter_room(), source);
            // Every path assigns obj before this point, so callers always receive a non-null
            // rep_enter_room.
            return obj;
        }
        /// <summary>
        /// Writes rep_join_stage with the same layout as rep_enter_room: msg_id as varint field 1,
        /// result as varint field 2, then extension data. Only the msg_id value that is left out
        /// differs. With msg_id g2c_rep_enter_room and result 0, the body is 0x08 0xC8 0x01.
        /// </summary>
        private static void Write(global::common.protocol.g2c.rep_join_stage obj, ProtoWriter dest)
        {
            // As in the other writer, only the exact type passes. A derived instance goes to
            // ThrowUnexpectedSubtype instead of having only its base fields written.
            if (obj.GetType() != typeof(global::common.protocol.g2c.rep_join_stage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::common.protocol.g2c.rep_join_stage), obj.GetType());
            // The skipped default for rep_join_stage is g2c_rep_join_stage, not the
            // value rep_enter_room skips. Each message type carries its own default. A join-stage
            // reply holding that member is sent with no field 1 at all, so the receiver gets it
            // only through the type's initial value.
            if(obj.msg_id != global::common.protocol.message_id.g2c_rep_join_stage) {
                // The field number and wire type match rep_enter_room's, so both messages carry
                // msg_id in the same slot on the wire.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                // The original enum value is kept for the ThrowEnumException fallback at the end
                // of the chain.
                global::common.protocol.message_id val = obj.msg_id;
                {
                    global::common.protocol.message_id tmp = val;
                    // This chain is the same member-to-number table as the rep_enter_room writer.
                    // Here g2c_rep_enter_room is written as 200, because only g2c_rep_join_stage
                    // is skipped for this type, while the other writer does the reverse with 104.
                    // Adding or renumbering a message_id member means editing both chains and
                    // Read's chain in the same way, or one message will reach ThrowEnumException
                    // or decode to a different member.
                    if(tmp == global::common.protocol.message_id.none)
                        ProtoWriter.WriteInt32(0, dest);
                    else if(tmp == global::common.protocol.message_id.c2g_req_authentication)
                        ProtoWriter.WriteInt32(1, dest);
                    else if(tmp == global::common.protocol.message_id.c2g_req_join_stage)
                        ProtoWriter.WriteInt32(2, dest);
                    else if(tmp == global::common.protocol.message_id.c2g_req_enter_room)
                        ProtoWriter.WriteInt32(3, dest);
                    else if(tmp == global::common.protocol.message_id.c2g_rep_player_action)
                        ProtoWriter.WriteInt32(4, dest);
                    else if(tmp == global::common.protocol.message_id.c2g_req_auto_play)
                        ProtoWriter.WriteInt32(5, dest);
                    else if(tmp == global::common.protocol.message_id.c2g_req_emoticon)
                        ProtoWriter.WriteInt32(6, dest);
                    else if(tmp == global::common.protocol.message_id.c2g_req_exit_game)
                        ProtoWriter.WriteInt32(20, dest);
                    else if(tmp == global::common.protocol.message_id.c2g_req_ping)
                        ProtoWriter.WriteInt32(60, dest);
                    else if(tmp == global::common.protocol.message_id.c2g_req_cheat_open)
                        ProtoWriter.WriteInt32(90, dest);
                    else if(tmp == global::common.protocol.message_id.c2g_req_cheat_addcmd)
                        ProtoWriter.WriteInt32(91, dest);
                    else if(tmp == global::common.protocol.message_id.c2g_req_cheat_close)
                        ProtoWriter.WriteInt32(92, dest);
                    else if(tmp == global::common.protocol.message_id.c2g_req_reenter_stage)
                        ProtoWriter.WriteInt32(93, dest);
                    else if(tmp == global::common.protocol.message_id.c2g_req_validate_stage)
                        ProtoWriter.WriteInt32(94, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_start_authentication)
                        ProtoWriter.WriteInt32(100, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_rep_authentication)
                        ProtoWriter.WriteInt32(101, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_rep_validate_stage)
                        ProtoWriter.WriteInt32(102, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_join_stage)
                        ProtoWriter.WriteInt32(103, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_rep_join_stage)
                        ProtoWriter.WriteInt32(104, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_start_game_reenter)
                        ProtoWriter.WriteInt32(105, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_rep_reenter_stage)
                        ProtoWriter.WriteInt32(106, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_rep_enter_room)
                        ProtoWriter.WriteInt32(200, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_enter_room)
                        ProtoWriter.WriteInt32(201, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_cheat_list)
                        ProtoWriter.WriteInt32(202, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_loading_wait)
                        ProtoWriter.WriteInt32(203, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_ready_game)
                        ProtoWriter.WriteInt32(204, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_show_all_player)
                        ProtoWriter.WriteInt32(205, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_select_player_turn_order)
                        ProtoWriter.WriteInt32(206, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_select_player_turn_order_result)
                        ProtoWriter.WriteInt32(207, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_start_game)
                        ProtoWriter.WriteInt32(208, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_user_bankruptcy)
                        ProtoWriter.WriteInt32(209, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_req_player_action)
                        ProtoWriter.WriteInt32(210, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_rep_player_action_result)
                        ProtoWriter.WriteInt32(211, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_player_action)
                        ProtoWriter.WriteInt32(212, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_player_action_result)
                        ProtoWriter.WriteInt32(213, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_auto_play)
                        ProtoWriter.WriteInt32(214, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_emoticon)
                        ProtoWriter.WriteInt32(215, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_exit_game)
                        ProtoWriter.WriteInt32(216, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_game_operation)
                        ProtoWriter.WriteInt32(217, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_game_reward)
                        ProtoWriter.WriteInt32(218, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_verify_gamestatus)
                        ProtoWriter.WriteInt32(219, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_system_message)
                        ProtoWriter.WriteInt32(220, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_system_message_cheat)
                        ProtoWriter.WriteInt32(221, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_ntf_system_message_error)
                        ProtoWriter.WriteInt32(222, dest);
                    else if(tmp == global::common.protocol.message_id.g2c_rep_pong)
                        ProtoWriter.WriteInt32(260, dest);
                    else if(tmp == global::common.protocol.message_id.c2m_req_authentication)
                        ProtoWriter.WriteInt32(300, dest);
                    else if(tmp == global::common.protocol.message_id.c2m_req_join_match)
                        ProtoWriter.WriteInt32(301, dest);
                    else if(tmp == global::common.protocol.message_id.c2m_req_cancel_match)
                        ProtoWriter.WriteInt32(302, dest);
                    else if(tmp == global::common.protocol.message_id.m2c_ntf_start_authentication)
                        ProtoWriter.WriteInt32(350, dest);
                    else if(tmp == global::common.protocol.message_id.m2c_rep_authentication)
                        ProtoWriter.WriteInt32(351, dest);
                    else if(tmp == global::common.protocol.message_id.m2c_rep_join_match)
                        ProtoWriter.WriteInt32(352, dest);
                    else if(tmp == global::common.protocol.message_id.m2c_rep_cancel_match)
                        ProtoWriter.WriteInt32(353, dest);
                    else if(tmp == global::common.protocol.message_id.m2c_ntf_cancel_match)
                        ProtoWriter.WriteInt32(354, dest);
                    else if(tmp == global::common.protocol.message_id.m2c_ntf_succeed_match)
                        ProtoWriter.WriteInt32(355, dest);
                    else if(tmp == global::common.protocol.message_id.local_internal_connected)
                        ProtoWriter.WriteInt32(1001, dest);
                    else if(tmp == global::common.protocol.message_id.local_internal_session_closed)
                        ProtoWriter.WriteInt32(1002, dest);
                    else if(tmp == global::common.protocol.message_id.local_internal_error_occurred)
                        ProtoWriter.WriteInt32(1003, dest);
                    else if(tmp == global::common.protocol.message_id.client_internal_ntf_connect)
                        ProtoWriter.WriteInt32(10001, dest);
                    else if(tmp == global::common.protocol.message_id.client_internal_ntf_connected)
                        ProtoWriter.WriteInt32(10002, dest);
                    else if(tmp == global::common.protocol.message_id.client_internal_ntf_disconnected)
                        ProtoWriter.WriteInt32(10003, dest);
                    else if(tmp == global::common.protocol.message_id.client_internal_ntf_error)
                        ProtoWriter.WriteInt32(10009, dest);
                    else ProtoWriter.ThrowEnumException(dest, val);
                }
            }
            // A zero result is again left out. A receiver only gets zero back when it starts from
            // a new instance whose result is zero; merging into an existing object keeps that
            // object's value.
            if(obj.result != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                // Header 0x10 followed by a plain int32 varint, the same encoding as the other
                // writer. A negative result takes ten bytes after the header.
                ProtoWriter.WriteInt32(obj.result, dest);
            }
            // Unknown fields kept on a rep_join_stage instance are written last. Field order does
            // not affect how protobuf parses the body.
            ProtoWriter.AppendExtensionData(obj, dest);
        }
    }
