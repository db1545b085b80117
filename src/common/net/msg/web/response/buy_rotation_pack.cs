using System.Collections.Generic;

namespace common.net.msg.web.response
{
    [uri("api/shop/buy_rotation_pack")]
    [message(message_type.response)]
    public class buy_rotation_pack : header
    {
        public dto.web.ACCOUNT_BUY_PRODUCT account_buy_product_info;
        public dto.web.ACCOUNT account_info;
        /// <summary>
        /// Reads as 0 when left unset.
        /// </summary>
        public int buy_product_id;
        /// <summary>
        /// A pair list allows duplicate keys and keeps insertion order.
        /// </summary>
        public List<KeyValuePair<int, int>> delta_starcard_list = new List<KeyValuePair<int, int>>();
        public List<dto.web.STARCARD> starcard_list = new List<dto.web.STARCARD>();
    }
}
