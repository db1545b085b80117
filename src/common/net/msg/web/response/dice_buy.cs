namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/dice/buy. It returns account state and the bought dice.
    /// </summary>
    [uri("api/dice/buy")]
    [message(message_type.response)]
    public class dice_buy : header
    {
        public dto.web.ACCOUNT account_info;
        public dto.web.DICE dice_info;
    }
}
