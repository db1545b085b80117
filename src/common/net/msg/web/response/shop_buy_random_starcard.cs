namespace common.net.msg.web.response
{
    /// <summary>
    /// The route is api/shop/buy_product, which does not match the class name buy_random_starcard.
    /// </summary>
    [uri("api/shop/buy_product")]
    [message(message_type.response)]
    public class buy_random_starcard : header
    {
        public dto.web.ACCOUNT_BUY_PRODUCT account_buy_product_info;
        public dto.web.ACCOUNT account_info;
        /// <summary>
        /// Defaults to 0 on a fresh instance.
        /// </summary>
        public int delta_stack_count;
        public dto.web.STARCARD starcard_info;
    }
}
