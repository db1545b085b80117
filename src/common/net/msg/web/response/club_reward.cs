using System.Collections.Generic;

namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/club/club_reward. It returns the full club state together with the reward that
    /// was applied.
    /// </summary>
    [uri("api/club/club_reward")]
    [message(message_type.response)]
    public class club_reward : header
    {
        public dto.web.ACCOUNT account_info;
        public dto.web.CLUB club_info;
        /// <summary>
        /// Both member lists start empty, so a fresh instance never holds null here.
        /// </summary>
        public List<dto.web.CLUB_MEMBER> club_member_list = new List<dto.web.CLUB_MEMBER>();
        public List<dto.web.CLUB_MEMBER> club_member_waiting_list = new List<dto.web.CLUB_MEMBER>();
        public dto.web.CLUB_REWARD_TYPE club_reward_type;
        public GDE_RewardType reward_type;
        /// <summary>
        /// This is a long, so it can hold amounts beyond the int range. It defaults to 0 on a fresh
        /// instance.
        /// </summary>
        public long delta_reward_value;
    }
}
