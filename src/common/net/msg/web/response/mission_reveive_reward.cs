using System.Collections.Generic;

namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/mission/mission_reveive_reward. It returns account state, items, and mission
    /// stats.
    /// </summary>
    [uri("api/mission/mission_reveive_reward")]
    [message(message_type.response)]
    public class mission_reveive_reward : header
    {
        public dto.web.ACCOUNT account_info;
        /// <summary>
        /// Both lists start empty, so a fresh instance never holds null here.
        /// </summary>
        public List<dto.mission.item> items = new List<dto.mission.item>();
        public dto.mission.item mission_item;
        public List<dto.mission.stat> mission_stats = new List<dto.mission.stat>();
        /// <summary>
        /// Defaults to 0 on a fresh instance.
        /// </summary>
        public int send_mail_count;
    }
}
