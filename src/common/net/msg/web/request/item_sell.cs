/*
 * Request for api/character/item_sell that names the item to sell by item_uid.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/character/item_sell")]
	[message(message_type.request)]
	[access(permitted.user)]
	[transaction(trans.singular)]
	public class item_sell : header
	{
		public long item_uid = 0;
    public item_sell() { }
    /// <summary>
    /// Copies item_uid; device_uid is not copied.
    /// </summary>
    public item_sell(item_sell value)
    {
      item_uid = value.item_uid;
    }
  }
} // namespace common.net.msg.web.request
