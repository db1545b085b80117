namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/club/update_club_notice. It returns only the club state.
    /// </summary>
    [uri("api/club/update_club_notice")]
    [message(message_type.response)]
    public class update_club_notice : header
    {
        public dto.web.CLUB club_info;
    }
}
