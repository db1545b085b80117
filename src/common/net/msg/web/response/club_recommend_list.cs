using System.Collections.Generic;

namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/club/club_recommend_list. It returns account state and the recommended clubs.
    /// </summary>
    [uri("api/club/club_recommend_list")]
    [message(message_type.response)]
    public class club_recommend_list : header
    {
        public dto.web.ACCOUNT account_info;
        /// <summary>
        /// Starts empty, so a fresh instance with no recommendations gives an empty list, not null.
        /// </summary>
        public List<dto.web.CLUB_RECOMMEND> club_list = new List<dto.web.CLUB_RECOMMEND>();
    }
}
