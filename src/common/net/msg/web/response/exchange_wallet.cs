namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/account/exchange_wallet. It returns only the account state.
    /// </summary>
    [uri("api/account/exchange_wallet")]
    [message(message_type.response)]
    public class exchange_wallet : header
    {
        public dto.web.ACCOUNT account_info;
    }
}
