namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/account/recharge_poly. It returns only the account state.
    /// </summary>
    [uri("api/account/recharge_poly")]
    [message(message_type.response)]
    public class recharge_poly : header
    {
        public dto.web.ACCOUNT account_info;
    }
}
