/*
 * Result codes for game-server messages, stored as ushort. Zero means success and every other
 * value is a specific failure. Codes run without gaps from 0 to 32, and the trailing end member
 * marks one past the last code.
 */
namespace common.net.msg.game
{
    /// <summary>
    /// The ushort base type limits values to the range 0 through 65535.
    /// </summary>
    public enum result_code : ushort
    {
        /// <summary>
        /// Zero is the default for an unset result_code, so an uninitialized value reads as
        /// succeed.
        /// </summary>
        succeed                                                 =  0,

        /// <summary>
        /// A generic failure, distinct from the more specific codes that follow.
        /// </summary>
        fail                                                    =  1,

        /// <summary>
        /// Codes from here are loosely grouped by feature: matching, channels, friends, parties and
        /// stage.
        /// </summary>
        player_action_timeout                                   =  2,
        already_joined_match_process                            =  3,
        failed_to_find_correspond_core                          =  4,
        failed_to_join_match_core                               =  5,
        matching_time_out                                       =  6,
        matching_error                                          =  7,
        try_again_reenter                                       =  8,
        does_not_exists_stage                                   =  9,
        stage_already_finished                                  = 10,
        failed_to_cancel_match                                  = 11,
        failed_to_cancel_match_count_is_over                    = 12,
        failed_to_enter_channel_cannot_find_starcard_list       = 13,
        failed_to_move_channel_invalid_channel_id               = 14,
        failed_to_move_channel_not_enough_space                 = 15,
        failed_to_get_user_profile_target_logout                = 16,
        failed_to_request_friend_request_count_limit            = 17,
        failed_to_request_friend_response_count_limit           = 18,
        failed_to_delete_friend_count_limit                     = 19,
        failed_to_request_friend_today_delete_friend            = 20,
        failed_to_accept_friend_max_limit                       = 21,
        failed_to_accept_friend_target_max_limit                = 22,
        failed_to_friend_search_invalid_nickname                = 23,
        failed_to_friend_search_it_is_me                        = 24,
        failed_to_friend_request_it_is_me                       = 25,
        failed_to_friend_request_it_is_friend                   = 26,
        failed_to_stage_reward                                  = 27,
        failed_to_make_party_not_a_friend                       = 28,
        failed_to_make_party_friend_not_online                  = 29,
        failed_to_make_party_friend_already_join_party          = 30,
        failed_to_make_party                                    = 31,
        already_bankrupted_go_to_lobby                          = 32,       // 현재 stage는 active하지 않습니다. 독려: 로비가셈.
        /// <summary>
        /// With no explicit value, end becomes 33, one past the last code. Codes added above it
        /// keep end equal to the number of codes.
        /// </summary>
        end,
    }
}
