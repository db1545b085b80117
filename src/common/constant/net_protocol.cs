using common.net.msg.game;

namespace common.constant
{
	/// <summary>
	/// Ids the community and chat dispatchers switch on: what the servers send (cm2c, ch2c).
	/// c2cm_req_auth / c2ch_req_auth are the servers' start-authentication notices, answered with
	/// req_authentication; the failed_enter_party pair are the party-match timeout and error notices.
	/// </summary>
	public static class net_protocol
	{
		/// <summary>
		/// These are compile-time constants, so an id whose value doesn't fit in a ushort fails the
		/// build instead of wrapping.
		/// </summary>
		public const ushort c2cm_req_auth = (ushort)cm2c.id.ntf_start_authentication;
		public const ushort cm2c_rep_auth = (ushort)cm2c.id.rep_authentication;
		public const ushort cm2c_rep_user_profile = (ushort)cm2c.id.rep_user_profile;
		public const ushort cm2c_rep_friend_search = (ushort)cm2c.id.rep_friend_search;
		public const ushort cm2c_rep_friend_is_online = (ushort)cm2c.id.rep_friend_is_online;
		public const ushort cm2c_rep_recommend_friend_list = (ushort)cm2c.id.rep_recommend_friend_list;
		public const ushort cm2c_rep_request_friend = (ushort)cm2c.id.rep_request_friend;
		public const ushort cm2c_ntf_response_friend = (ushort)cm2c.id.ntf_response_friend;
		public const ushort cm2c_rep_accept_friend = (ushort)cm2c.id.rep_accept_friend;
		public const ushort cm2c_ntf_accept_friend = (ushort)cm2c.id.ntf_accept_friend;
		public const ushort cm2c_rep_reject_friend = (ushort)cm2c.id.rep_reject_friend;
		public const ushort cm2c_ntf_reject_friend = (ushort)cm2c.id.ntf_reject_friend;
		public const ushort cm2c_rep_delete_friend = (ushort)cm2c.id.rep_delete_friend;
		public const ushort cm2c_ntf_delete_friend = (ushort)cm2c.id.ntf_delete_friend;
		public const ushort cm2c_rep_present = (ushort)cm2c.id.rep_present;
		public const ushort cm2c_rop_all_present = (ushort)cm2c.id.rep_all_present;
		public const ushort cm2c_rep_reward_dia = (ushort)cm2c.id.rep_reward_dia;
		/// <summary>
		/// Although it is named req, this id is one the community server sends, like every other id
		/// here.
		/// </summary>
		public const ushort cm2c_req_make_party = (ushort)cm2c.id.req_make_party;
		public const ushort cm2c_rep_make_party = (ushort)cm2c.id.rep_make_party;
		public const ushort cm2c_ntf_cancel_party = (ushort)cm2c.id.ntf_cancel_party;
		public const ushort cm2c_ntf_destroy_party = (ushort)cm2c.id.ntf_destroy_party;
		public const ushort cm2c_rep_join_party_match = (ushort)cm2c.id.rep_join_party_match;
		public const ushort cm2c_ntf_succeed_party_match = (ushort)cm2c.id.ntf_succeed_party_match;
		public const ushort cm2c_req_failed_enter_party = (ushort)cm2c.id.ntf_timeout_party_match;
		public const ushort cm2c_ntf_failed_enter_party = (ushort)cm2c.id.ntf_error_party_match;
		public const ushort cm2c_rep_cancel_party_match = (ushort)cm2c.id.rep_cancel_party_match;
		public const ushort cm2c_ntf_notice = (ushort)cm2c.id.ntf_notice;

		/// <summary>
		/// The chat ids come from a separate enum, and nothing here keeps them from sharing a value
		/// with a cm2c id. A dispatcher therefore has to know which server sent the message.
		/// </summary>
		public const ushort c2ch_req_auth = (ushort)ch2c.id.ntf_start_authentication;
		public const ushort ch2c_rep_auth = (ushort)ch2c.id.rep_authentication;
		public const ushort ch2c_rep_enter_channel = (ushort)ch2c.id.rep_enter_channel;
		public const ushort ch2c_rep_move_channel = (ushort)ch2c.id.rep_move_channel;
		public const ushort ch2c_rep_send_message = (ushort)ch2c.id.rep_send_message;
		public const ushort ch2c_rep_notice_message = (ushort)ch2c.id.rep_notice_message;
		public const ushort ch2c_ntf_notice = (ushort)ch2c.id.ntf_notice;
	}
}
