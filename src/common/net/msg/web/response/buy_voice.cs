namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/character/buy_voice. It returns account and character state on top of what
    /// header carries.
    /// </summary>
    [uri("api/character/buy_voice")]
    [message(message_type.response)]
    public class buy_voice : header
    {
        public dto.web.ACCOUNT account_info;
        public dto.web.CHARACTER character_info;
    }
}
