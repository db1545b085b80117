namespace common.net.msg.web.response
{
    [uri("api/character/buy")]
    [message(message_type.response)]
    public class buy_character : header
    {
        /// <summary>
        /// Both fields are reference types and stay null unless assigned.
        /// </summary>
        public dto.web.ACCOUNT account_info;
        public dto.web.CHARACTER character_info;
    }
}
