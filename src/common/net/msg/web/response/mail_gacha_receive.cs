using System.Collections.Generic;

namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/mail/mail_gacha_receive. It returns account state, granted content, and the
    /// removed mail.
    /// </summary>
    [uri("api/mail/mail_gacha_receive")]
    [message(message_type.response)]
    public class mail_gacha_receive : header
    {
        public dto.web.ACCOUNT account_info;
        public List<dto.web.STARCARD> starcard_list = new List<dto.web.STARCARD>();
        public dto.web.MAIL remove_mail_info;
        public dto.web.CHARACTER character_info;
        /// <summary>
        /// The two sell-gold fields are longs and default to 0 on a fresh instance.
        /// </summary>
        public long character_sell_gold;
        /// <summary>
        /// This is an int, while delta_gold is a long.
        /// </summary>
        public int delta_free_dia;
        public long delta_gold;
        /// <summary>
        /// A list of pairs rather than a dictionary, so a key may repeat and the order is kept.
        /// </summary>
        public List<KeyValuePair<int, int>> delta_starcard_list = new List<KeyValuePair<int, int>>();
        public dto.web.DICE dice_info;
        public long dice_sell_gold;
        /// <summary>
        /// Starts empty, so a fresh instance never holds null here.
        /// </summary>
        public List<dto.web.CHARACTER_ITEM> item_list = new List<dto.web.CHARACTER_ITEM>();
        /// <summary>
        /// Defaults to 0 on a fresh instance.
        /// </summary>
        public int open_product_id;
    }
}
