namespace common.net.msg.web.response
{
    [uri("api/account/buy_office")]
    [message(message_type.response)]
    public class buy_office : header
    {
        /// <summary>
        /// Both fields stay null unless assigned, since neither has an initializer.
        /// </summary>
        public dto.web.ACCOUNT account_info;
        public dto.web.OFFICE office_info;
    }
}
