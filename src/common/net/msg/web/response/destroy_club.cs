namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/club/destroy_club. It returns account and club state.
    /// </summary>
    [uri("api/club/destroy_club")]
    [message(message_type.response)]
    public class destroy_club : header
    {
        public dto.web.ACCOUNT account_info;
        public dto.web.CLUB club_info;
    }
}
