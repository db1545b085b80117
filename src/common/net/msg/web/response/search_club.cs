namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/club/search_club. It returns a single club, not a list.
    /// </summary>
    [uri("api/club/search_club")]
    [message(message_type.response)]
    public class search_club : header
    {
        public dto.web.CLUB club_info;
    }
}
