namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/character/item_craft. It returns account state and the crafted item.
    /// </summary>
    [uri("api/character/item_craft")]
    [message(message_type.response)]
    public class item_craft : header
    {
        public dto.web.ACCOUNT account_info;
        public dto.web.CHARACTER_ITEM item_info;
    }
}
