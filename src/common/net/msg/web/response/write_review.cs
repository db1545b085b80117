namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/account/write_review. It returns only the account state.
    /// </summary>
    [uri("api/account/write_review")]
    [message(message_type.response)]
    public class write_review : header
    {
        public dto.web.ACCOUNT account_info;
    }
}
