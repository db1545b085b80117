using System.Collections.Generic;

namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/club/create_club. It returns account state, the club, and its member list.
    /// </summary>
    [uri("api/club/create_club")]
    [message(message_type.response)]
    public class create_club : header
    {
        public dto.web.ACCOUNT account_info;
        public dto.web.CLUB club_info;
        /// <summary>
        /// Starts empty, so a fresh instance never holds null here.
        /// </summary>
        public List<dto.web.CLUB_MEMBER> club_member_info = new List<dto.web.CLUB_MEMBER>();
    }
}
