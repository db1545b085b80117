/*
 * Server-to-client message classes for authentication, chat, notices, profiles, friends, presents
 * and party matching, together with the enums that classify chat and friend events. Each class
 * inherits result from header and is tagged with an id from cm2c.id. extentions.get_message_type
 * uses that id to map an incoming number back to a class. The copy constructors copy result and
 * the class's own fields, and reference-typed members are shared rather than cloned.
 */
#pragma warning disable 1591

namespace common.net.msg.game
{
	/// <summary>
	/// The nested id enum numbers the messages in its own order, which does not follow the order of
	/// the class declarations.
	/// </summary>
	public class cm2c
	{
		public cm2c()
		{
		}
		//! ntf_start_authentication
		[message_attribute((ushort)cm2c.id.ntf_start_authentication)]
		public class ntf_start_authentication : header
		{
			public ntf_start_authentication()
			{
			}

			public ntf_start_authentication(ntf_start_authentication value)
			{
			}
		}

		//! rep_authentication
		[message_attribute((ushort)cm2c.id.rep_authentication)]
		public class rep_authentication : header
		{
			public rep_authentication()
			{
			}
			public rep_authentication(rep_authentication value)
            {
                result = value.result;
            }
		}

		//! incoming 
		[message_attribute((ushort)cm2c.id.rep_send_message)]
		public class rep_send_message : header
		{
		    public int channel_uid { get; set; }
			public long account_uid { get; set; }
			public string nickname { get; set; }

			/// <summary>
			/// message_str carries the message text. chat_data_type says how it is meant, and
			/// object_id refers to a card or item for the announcement kinds handled by
			/// make_all_send_msg.
			/// </summary>
			public chat_data_type.id chat_data_type { get; set; }
			public int object_id { get; set; }
			public string message_str { get; set; }

			public rep_send_message()
			{
			}

			public rep_send_message(rep_send_message value)
			{
				result = value.result;
				channel_uid = value.channel_uid;
				account_uid = value.account_uid;
				nickname = value.nickname;
				chat_data_type = value.chat_data_type;
				object_id = value.object_id;
				// Strings are immutable, so sharing nickname and message_str between the copy and
				// value is harmless.
				message_str = value.message_str;
			}
		}

		[message_attribute((ushort)cm2c.id.rep_notice_message)]
		public class rep_notice_message : header
		{
            public common.def.notice_type type { get; set; }
		    public System.Collections.Generic.List<string> notice_msg_List { get; set; }
		    public rep_notice_message()
		    {
		    }
            public rep_notice_message(rep_notice_message value)
            {
				result = value.result;
				type = value.type;
				// notice_msg_List is assigned, not cloned, so changes to the list through either
				// object show in both.
				notice_msg_List = value.notice_msg_List;
            }
		}

		[message_attribute((ushort)cm2c.id.rep_user_profile)]
		public class rep_user_profile : header
		{
			public common.dto.web.ACCOUNT target_account_info { get; set; }
			public common.dto.web.CHARACTER target_user_character_info { get; set; }
			/// <summary>
			/// club_mark_id is a public field rather than a property and starts at 0. It is still
			/// copied below.
			/// </summary>
			public int club_mark_id = 0;
			public System.Collections.Generic.List<common.dto.web.STARCARD> starcard_list { get; set; }

			public rep_user_profile()
			{
			}

			public rep_user_profile(rep_user_profile value)
			{
				result = value.result;
				target_account_info = value.target_account_info;
				target_user_character_info = value.target_user_character_info;
				club_mark_id = value.club_mark_id;
				// The DTOs and starcard_list are shared with value, not cloned.
				starcard_list = value.starcard_list;
			}
		}

		[message_attribute((ushort)cm2c.id.rep_friend_is_online)]
		public class rep_friend_is_online : header
		{
			/// <summary>
			/// Each pair holds an account uid (long) and that friend's online flag.
			/// </summary>
			public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<long, bool>> friend_is_online_list { get; set; }

			public rep_friend_is_online()
			{
			}

			public rep_friend_is_online(rep_friend_is_online value)
			{
				result = value.result;
				// The same list instance is shared by the copy and value.
				friend_is_online_list = value.friend_is_online_list;
			}
		}

		[message_attribute((ushort)cm2c.id.rep_friend_search)]
		public class rep_friend_search : header
		{
			public common.dto.web.FRIEND_RECOMMEND search_friend_info { get; set; }

			public rep_friend_search()
			{
			}

			public rep_friend_search(rep_friend_search value)
			{
				result = value.result;
				search_friend_info = value.search_friend_info;
			}
		}

		[message_attribute((ushort)cm2c.id.rep_recommend_friend_list)]
		public class rep_recommend_friend_list : header
		{
			public System.Collections.Generic.List<common.dto.web.FRIEND_RECOMMEND> recommend_list { get; set; }

			public rep_recommend_friend_list()
			{
			}

			public rep_recommend_friend_list(rep_recommend_friend_list value)
			{
				result = value.result;
				recommend_list = value.recommend_list;
			}
		}

		[message_attribute((ushort)cm2c.id.rep_request_friend)]
		public class rep_request_friend : header
		{
			/// <summary>
			/// Counts in these friend messages are bytes, so they range from 0 to 255.
			/// </summary>
			public byte friend_request_count { get; set; }
			public common.dto.web.FRIEND request_frined_info { get; set; }

			public rep_request_friend()
			{
			}

			public rep_request_friend(rep_request_friend value)
			{
				result = value.result;
				friend_request_count = value.friend_request_count;
				request_frined_info = value.request_frined_info;
			}
		}

		[message_attribute((ushort)cm2c.id.ntf_response_friend)]
		public class ntf_response_friend : header
		{
			public bool is_new { get; set; }

			public ntf_response_friend()
			{
			}

			public ntf_response_friend(ntf_response_friend value)
			{
				result = value.result;
				is_new = value.is_new;
			}
		}

		[message_attribute((ushort)cm2c.id.rep_accept_friend)]
		public class rep_accept_friend : header
		{
			public byte friend_count { get; set; }
			public common.dto.web.FRIEND friend_info { get; set; }

			public rep_accept_friend()
			{
			}

			public rep_accept_friend(rep_accept_friend value)
			{
				result = value.result;
				friend_count = value.friend_count;
				friend_info = value.friend_info;
			}
		}

		[message_attribute((ushort)cm2c.id.ntf_accept_friend)]
		public class ntf_accept_friend : header
		{
			public bool is_new { get; set; }

			public ntf_accept_friend()
			{
			}

			public ntf_accept_friend(ntf_accept_friend value)
			{
				result = value.result;
				is_new = value.is_new;
			}
		}

		[message_attribute((ushort)cm2c.id.rep_reject_friend)]
		public class rep_reject_friend : header
		{
			public byte friend_response_count { get; set; }
			public long delete_friend_account_uid { get; set; }

			public rep_reject_friend()
			{
			}

			public rep_reject_friend(rep_reject_friend value)
			{
				result = value.result;
				delete_friend_account_uid = value.delete_friend_account_uid;
				friend_response_count = value.friend_response_count;
			}
		}

		[message_attribute((ushort)cm2c.id.ntf_reject_friend)]
		public class ntf_reject_friend : header
		{
			public bool is_new { get; set; }

			public ntf_reject_friend()
			{
			}

			public ntf_reject_friend(ntf_reject_friend value)
			{
				result = value.result;
				is_new = value.is_new;
			}
		}

		[message_attribute((ushort)cm2c.id.rep_delete_friend)]
		public class rep_delete_friend : header
		{
			public byte friend_delete_count { get; set; }
			public long delete_friend_account_uid { get; set; }
			public byte friend_count { get; set; }

			public rep_delete_friend()
			{
			}

			public rep_delete_friend(rep_delete_friend value)
			{
				result = value.result;
				friend_delete_count = value.friend_delete_count;
				delete_friend_account_uid = value.delete_friend_account_uid;
				friend_count = value.friend_count;
			}
		}

		[message_attribute((ushort)cm2c.id.ntf_delete_friend)]
		public class ntf_delete_friend : header
		{
			public bool is_new { get; set; }

			public ntf_delete_friend()
			{
			}

			public ntf_delete_friend(ntf_delete_friend value)
			{
				result = value.result;
				is_new = value.is_new;
			}
		}

		[message_attribute((ushort)cm2c.id.rep_present)]
		public class rep_present : header
		{
			public long friend_account_uid { get; set; }
			public byte present_count { get; set; }
			public long gold { get; set; }
			public long delta_gold { get; set; }
			/// <summary>
			/// DateTime is a value type, so the copy gets its own timestamp.
			/// </summary>
			public System.DateTime last_present_date { get; set; }

			public rep_present()
			{
			}

			public rep_present(rep_present value)
			{
				result = value.result;
				friend_account_uid = value.friend_account_uid;
				present_count = value.present_count;
				gold = value.gold;
				delta_gold = value.delta_gold;
				last_present_date = value.last_present_date;
			}
		}

		[message_attribute((ushort)cm2c.id.rep_all_present)]
		public class rep_all_present : header
		{
			/// <summary>
			/// Each pair holds a friend account uid and a byte count.
			/// </summary>
			public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<long, byte>> present_list { get; set; }
			public long gold { get; set; }
			public long delta_gold { get; set; }
			public System.DateTime last_present_date { get; set; }

			public rep_all_present()
			{
			}

			public rep_all_present(rep_all_present value)
			{
				result = value.result;
				present_list = value.present_list;
				gold = value.gold;
				delta_gold = value.delta_gold;
				last_present_date = value.last_present_date;
			}
		}

		[message_attribute((ushort)cm2c.id.rep_reward_dia)]
		public class rep_reward_dia : header
		{
			public long friend_account_uid { get; set; }
			public byte present_count { get; set; }
			/// <summary>
			/// free_dia is an int, while gold in the present messages is a long.
			/// </summary>
			public int free_dia { get; set; }
			public int delta_free_dia { get; set; }

			public rep_reward_dia()
			{
			}

			public rep_reward_dia(rep_reward_dia value)
			{
				result = value.result;
				friend_account_uid = value.friend_account_uid;
				present_count = value.present_count;
				free_dia = value.free_dia;
				delta_free_dia = value.delta_free_dia;
			}
		}

		//! 파티매칭을 위해서 친구를 초대하기위한 요청
		[message_attribute((ushort)id.req_make_party)]
		public class req_make_party : header
		{
			public long friend_account_uid { get; set; }
			/// <summary>
			/// request_time and response_time are DateTime values and are copied by value.
			/// </summary>
			public System.DateTime request_time { get; set; }
			public common.dto.web.FRIEND friend_info { get; set; }

			public req_make_party()
			{
			}
			public req_make_party(req_make_party value)
			{
				result = value.result;
				friend_account_uid = value.friend_account_uid;
				request_time = value.request_time;
				friend_info = value.friend_info;
			}
		}

		//! 파티신청 수락여부
		[message_attribute((ushort)id.rep_make_party)]
		public class rep_make_party : header
		{
			public long friend_account_uid { get; set; }
			public bool accept { get; set; }
			public System.DateTime response_time { get; set; }

			public rep_make_party()
			{
			}
			public rep_make_party(rep_make_party value)
			{
				result = value.result;
				friend_account_uid = value.friend_account_uid;
				accept = value.accept;
				response_time = value.response_time;
			}
		}
		//! 파티신청 취소 
		[message_attribute((ushort)id.ntf_cancel_party)]
		public class ntf_cancel_party : header
		{
			public long friend_account_uid { get; set; }

			public ntf_cancel_party()
			{
			}
			public ntf_cancel_party(ntf_cancel_party value)
			{
				result = value.result;
				friend_account_uid = value.friend_account_uid;
			}
		}
		//! 파티 파괴 요청
		[message_attribute((ushort)id.ntf_destroy_party)]
		public class ntf_destroy_party : header
		{
			public long friend_account_uid { get; set; }
			/// <summary>
			/// This message carries both the friend's account uid and the uid of the party.
			/// </summary>
			public long party_uid { get; set; }

			public ntf_destroy_party()
			{
			}
			public ntf_destroy_party(ntf_destroy_party value)
			{
				result = value.result;
				friend_account_uid = value.friend_account_uid;
				party_uid = value.party_uid;
			}
		}
		//! 파티 매칭 신청
		[message_attribute((ushort)cm2c.id.rep_join_party_match)]
		public class rep_join_party_match : header
		{
			/// <summary>
			/// estimate_time stays at TimeSpan.MinValue unless the sender sets it.
			/// </summary>
			public System.TimeSpan estimate_time = System.TimeSpan.MinValue;

			public rep_join_party_match()
			{
			}
			public rep_join_party_match(rep_join_party_match value)
			{
				result = value.result;
				estimate_time = value.estimate_time;
			}
		}
		//! 파티 매칭 성공
		[message_attribute((ushort)cm2c.id.ntf_succeed_party_match)]
        public class ntf_succeed_party_match : header
		{
			public string ip { get; set; }
			public ushort port { get; set; }
			public long stage_uid { get; set; }

			public ntf_succeed_party_match()
			{
			}

			/// <summary>
			/// This constructor sets only the connection fields. result keeps its initial value of
			/// succeed from header.
			/// </summary>
			public ntf_succeed_party_match(string ip, ushort port, long stage_uid)
			{
				this.ip = ip;
				this.port = port;
				this.stage_uid = stage_uid;
			}
			public ntf_succeed_party_match(ntf_succeed_party_match value)
			{
				result = value.result;
				ip = value.ip;
				port = value.port;
				stage_uid = value.stage_uid;
			}
		}
		//! 파티 매칭 타임아웃
		[message_attribute((ushort)cm2c.id.ntf_timeout_party_match)]
		public class ntf_timeout_party_match : header
		{
			public ntf_timeout_party_match()
			{
			}
			public ntf_timeout_party_match(ntf_timeout_party_match value)
			{
				result = value.result;
			}
		}
		//! 파티 매칭 에러
		[message_attribute((ushort)cm2c.id.ntf_error_party_match)]
		public class ntf_error_party_match : header
		{
			public ntf_error_party_match()
			{
			}
			public ntf_error_party_match(ntf_error_party_match value)
			{
				result = value.result;
			}
		}
		//! 파티 매칭 취소
		[message_attribute((ushort)cm2c.id.rep_cancel_party_match)]
		public class rep_cancel_party_match : header
		{
			public rep_cancel_party_match()
			{
			}
			public rep_cancel_party_match(rep_cancel_party_match value)
			{
				result = value.result;
			}
		}

		[message_attribute((ushort)id.ntf_notice)]
		public class ntf_notice : header
		{
            public common.def.notice_type type { get; set; }
			public System.String notice_msg { get; set; }

			public ntf_notice()
			{
			}
			public ntf_notice(ntf_notice value)
			{
				result = value.result;
				type = value.type;
				notice_msg = value.notice_msg;
			}
		}

		/// <summary>
		/// The ids count up from 450: rep_authentication is 451, rep_request_friend 457,
		/// rep_present 466, req_make_party 469, and ntf_notice 478. Inserting a member in the
		/// middle shifts every id after it, so both ends must be built from the same enum.
		/// </summary>
		public enum id : ushort
		{
			ntf_start_authentication = 450,
			rep_authentication,
			rep_send_message,
			rep_notice_message,
			rep_user_profile,
			rep_friend_is_online,
			rep_friend_search,
			rep_request_friend,
			ntf_response_friend,
			rep_delete_friend,
			ntf_delete_friend,
			rep_accept_friend,
			ntf_accept_friend,
			rep_reject_friend,
			ntf_reject_friend,
			rep_recommend_friend_list,
			rep_present,
			rep_all_present,
			rep_reward_dia,
			req_make_party,
			rep_make_party,
			ntf_cancel_party,
			ntf_destroy_party,
			rep_join_party_match,
			ntf_succeed_party_match,
			ntf_timeout_party_match,
			ntf_error_party_match,
			rep_cancel_party_match,
			ntf_notice,
			/// <summary>
			/// end is fixed at 500 rather than following ntf_notice (478), so there is room for 21
			/// more ids before it.
			/// </summary>
			end = 500
		}
	}

	public class chat_group_type
	{
		public enum id : int
		{
			/// <summary>
			/// none is -1 and sits below the real values. End, at 3, equals the number of groups
			/// from normal to party.
			/// </summary>
			none = -1,
			normal = 0
			, club
			, party
			, End
		}
	}

	public class friend_type
	{
		public enum id : int
		{
			/// <summary>
			/// Here none is 0, and the event kinds run from request (1) to delete (5).
			/// </summary>
			none = 0
			, request
			, response
			, accept
			, reject
			, delete
			, End
		}
	}

	public class chat_data_type
	{
		public enum id : int
		{
			none = -1

			//! 일반 메시지
			, normal_chat = 0
			, club_chat
			, notice
			, channel_in
			, system
			, system_friend

			//! 연속채팅방지 제한시간 !!
			, system_chat_over_and_over

			//! 전체 공지 할 수 있는 메시지만 여기 추가 
			, start_all_msg = 100
			, max_grade_card = 100
			, make_black_card = 101
			, max_grade_item = 102
			, end_all_msg = 200
			, End = 201
		}
	}

	public class chat_msg_format
	{

		/// <summary>
		/// Each value matches its chat_data_type counterpart so make_all_send_msg can cast between
		/// the two. Each Description is a string.Format template: {0} is the nickname, {1} the card
		/// or item name and {2} the card-kind label.
		/// </summary>
		public enum id : int
		{
			[System.ComponentModel.Description("none")]
			none = -1

			//############################################
			// max_grade_card
			//############################################
			, [System.ComponentModel.Description("[{0}]님이 [{1}] {2}카드의 S등급을 달성하였습니다.")]
			max_grade_card = 100

			, [System.ComponentModel.Description("[{0}]님이 [{1}] 블랙카드를 만들었습니다.")]
			make_black_card = 101

			, [System.ComponentModel.Description("[{0}]님이 [{1}] 아이템의 S등급을 달성하였습니다.")]
			max_grade_item = 102

			, End = 103
		}
	}
}
#pragma warning restore 1591
