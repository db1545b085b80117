namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/dice/upgrade. It returns account state and the upgraded dice.
    /// </summary>
    [uri("api/dice/upgrade")]
    [message(message_type.response)]
    public class dice_upgrade : header
    {
        public dto.web.ACCOUNT account_info;
        public dto.web.DICE dice_info;
    }
}
