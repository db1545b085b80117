using System.Collections.Generic;

namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/mail/all_receive. It returns every kind of content a mail can grant, each kind
    /// in its own list.
    /// </summary>
    [uri("api/mail/all_receive")]
    [message(message_type.response)]
    public class mail_all_receive : header
    {
        public dto.web.ACCOUNT account_info;
        public dto.web.ACCOUNT_SHOP account_shop_info;
        /// <summary>
        /// Every list starts empty, so kinds that were not granted come back empty, not null.
        /// </summary>
        public List<dto.web.CHARACTER> character_list = new List<dto.web.CHARACTER>();
        public List<dto.web.DICE> dice_list = new List<dto.web.DICE>();
        public List<dto.web.CHARACTER_ITEM> item_list = new List<dto.web.CHARACTER_ITEM>();
        /// <summary>
        /// This is a single mail, not a list, even though this response covers receiving all mail.
        /// </summary>
        public dto.web.MAIL remove_mail_info;
        public List<dto.web.STARCARD_BACK> starcard_back_list = new List<dto.web.STARCARD_BACK>();
        public List<dto.web.STARCARD> starcard_list = new List<dto.web.STARCARD>();
    }
}
