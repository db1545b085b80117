/*
 * Request for api/character/item_get_list that, unlike the other get_list requests here, carries a
 * list of CHARACTER_ITEM.
 */
using System.Collections.Generic;
using common;
using common.data;
using common.dto.web;

namespace common.net.msg.web.request
{
	[uri("api/character/item_get_list")]
	[message(message_type.request)]
	[access(permitted.user)]
	[transaction(trans.singular)]
	public class item_get_list : header
	{
		public List<CHARACTER_ITEM> item_list = new List<CHARACTER_ITEM>();
    public item_get_list() { }
    /// <summary>
    /// Assigns value.item_list by reference, so the copy and the source share one list and changes
    /// through either show in both.
    /// </summary>
    public item_get_list(item_get_list value) { item_list = value.item_list; }
  }

} // namespace common.net.msg.web.request
