namespace common.net.msg.web.response
{
    [uri("api/shop/buy_dia")]
    [message(message_type.response)]
    public class buy_dia : header
    {
        /// <summary>
        /// Same shape as buy_gold: a purchase record plus account, both null until set.
        /// </summary>
        public dto.web.ACCOUNT_BUY_PRODUCT account_buy_product_info;
        public dto.web.ACCOUNT account_info;
    }
}
