using System.Collections.Generic;

namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/club/reject_club_join. It returns the club and both member lists, but no
    /// account state.
    /// </summary>
    [uri("api/club/reject_club_join")]
    [message(message_type.response)]
    public class reject_club_join : header
    {
        public dto.web.CLUB club_info;
        /// <summary>
        /// Both member lists start empty, so a fresh instance never holds null here.
        /// </summary>
        public List<dto.web.CLUB_MEMBER> club_member_list = new List<dto.web.CLUB_MEMBER>();
        public List<dto.web.CLUB_MEMBER> club_member_waiting_list = new List<dto.web.CLUB_MEMBER>();
    }
}
