using System.Collections.Generic;

namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/character/item_upgrade. It returns the removed uids and the upgraded item.
    /// </summary>
    [uri("api/character/item_upgrade")]
    [message(message_type.response)]
    public class item_upgrade : header
    {
        public dto.web.ACCOUNT account_info;
        /// <summary>
        /// Starts empty, so an upgrade that consumes nothing still gives an empty list, not null.
        /// </summary>
        public List<long> remove_item_uid_list = new List<long>();
        public dto.web.CHARACTER_ITEM upgrade_item_info;
    }
}
