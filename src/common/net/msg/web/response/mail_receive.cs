namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/mail/receive. It returns one field per content kind, plus account state and the
    /// removed mail.
    /// </summary>
    [uri("api/mail/receive")]
    [message(message_type.response)]
    public class mail_receive : header
    {
        public dto.web.ACCOUNT account_info;
        public dto.web.CHARACTER character_info;
        public dto.web.DICE dice_info;
        public dto.web.CHARACTER_ITEM item_info;
        public dto.web.MAIL remove_mail_info;
        public dto.web.STARCARD_BACK starcard_back_info;
        public dto.web.STARCARD starcard_info;
    }
}
