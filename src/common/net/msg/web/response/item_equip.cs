namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/character/item_equip. It returns only the item, without account state.
    /// </summary>
    [uri("api/character/item_equip")]
    [message(message_type.response)]
    public class item_equip : header
    {
        public dto.web.CHARACTER_ITEM item_info;
    }
}
