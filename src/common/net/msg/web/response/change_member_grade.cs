using System.Collections.Generic;

namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/club/change_member_grade. It returns the whole club and both member lists, not
    /// only the member whose grade changed.
    /// </summary>
    [uri("api/club/change_member_grade")]
    [message(message_type.response)]
    public class change_member_grade : header
    {
        public dto.web.CLUB club_info;
        /// <summary>
        /// Starts as an empty list, so a freshly constructed instance never holds null here.
        /// </summary>
        public List<dto.web.CLUB_MEMBER> club_member_list = new List<dto.web.CLUB_MEMBER>();
        /// <summary>
        /// Also starts empty, so a fresh instance with no waiting members gives an empty list, not
        /// null.
        /// </summary>
        public List<dto.web.CLUB_MEMBER> club_member_waiting_list = new List<dto.web.CLUB_MEMBER>();
    }
}
