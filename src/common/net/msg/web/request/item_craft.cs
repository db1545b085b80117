/*
 * Request for api/character/item_craft that names the item to craft by craft_item_id.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/character/item_craft")]
	[message(message_type.request)]
	[access(permitted.user)]
	[transaction(trans.singular)]
	public class item_craft : header
	{
		public int craft_item_id = 0;
    public item_craft() { }
    /// <summary>
    /// Copies craft_item_id; device_uid is not copied.
    /// </summary>
    public item_craft(item_craft value)
    {
      craft_item_id = value.craft_item_id;
    }
  }
} // namespace common.net.msg.web.request
