using System;
using System.Collections.Generic;

namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/shop/get_list. It returns the shop list, purchase records, and reset times.
    /// </summary>
    [uri("api/shop/get_list")]
    [message(message_type.response)]
    public class shop_get_list : header
    {
        /// <summary>
        /// Both lists start empty, so a fresh instance never holds null here.
        /// </summary>
        public List<dto.web.ACCOUNT_BUY_PRODUCT> account_buy_product_list = new List<dto.web.ACCOUNT_BUY_PRODUCT>();
        public dto.web.ACCOUNT_SHOP account_shop_info;
        /// <summary>
        /// If these are not set, they hold DateTime.MinValue with Kind Unspecified.
        /// </summary>
        public DateTime reset_random_starcard_date;
        public DateTime reset_rotation_pack_date;
        public List<GDS_ClientDefine.GDS_Shop> shop_list = new List<GDS_ClientDefine.GDS_Shop>();
    }
}
