namespace common.net.msg.web.response
{
    [uri("api/account/nickname_update")]
    [message(message_type.response)]
    public class account_nickname_update : header
    {
        /// <summary>
        /// Begins as an empty string rather than null unless reassigned.
        /// </summary>
        public string nickname = string.Empty;
    }
}
