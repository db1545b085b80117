namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/character/item_sell. The sold item is identified only by its uid, not returned
    /// whole.
    /// </summary>
    [uri("api/character/item_sell")]
    [message(message_type.response)]
    public class item_sell : header
    {
        public dto.web.ACCOUNT account_info;
        /// <summary>
        /// Defaults to 0 on a fresh instance.
        /// </summary>
        public long remove_item_uid;
    }
}
