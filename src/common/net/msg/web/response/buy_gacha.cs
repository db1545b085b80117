using System.Collections.Generic;

namespace common.net.msg.web.response
{
    [uri("api/shop/buy_gacha")]
    [message(message_type.response)]
    public class buy_gacha : header
    {
        public dto.web.ACCOUNT_BUY_PRODUCT account_buy_product_info;
        public dto.web.ACCOUNT account_info;
        public dto.web.CHARACTER character_info;
        /// <summary>
        /// Gold amounts are long and delta_free_dia is int. Unset numeric fields read as 0.
        /// </summary>
        public long character_sell_gold;
        public int delta_free_dia;
        public long delta_gold;
        /// <summary>
        /// Pairs in a list, not a dictionary, so a key may repeat and order holds.
        /// </summary>
        public List<KeyValuePair<int, int>> delta_starcard_list = new List<KeyValuePair<int, int>>();
        public dto.web.DICE dice_info;
        public long dice_sell_gold;
        public List<dto.web.CHARACTER_ITEM> item_list = new List<dto.web.CHARACTER_ITEM>();
        public List<dto.web.STARCARD> starcard_list = new List<dto.web.STARCARD>();
    }
}
