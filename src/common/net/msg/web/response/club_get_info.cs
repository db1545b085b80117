using System.Collections.Generic;

namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/club/club_get_info. It returns account and club state together with both member
    /// lists.
    /// </summary>
    [uri("api/club/club_get_info")]
    [message(message_type.response)]
    public class club_get_info : header
    {
        public dto.web.ACCOUNT account_info;
        public dto.web.CLUB club_info;
        /// <summary>
        /// Both lists start empty, so a fresh instance never holds null for either of them.
        /// </summary>
        public List<dto.web.CLUB_MEMBER> club_member_list = new List<dto.web.CLUB_MEMBER>();
        public List<dto.web.CLUB_MEMBER> club_member_waiting_list = new List<dto.web.CLUB_MEMBER>();
    }
}
