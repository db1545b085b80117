/*
 * Request for api/character/item_upgrade that names the item to upgrade and lists the uids of the
 * material items.
 */
using System.Collections.Generic;

using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/character/item_upgrade")]
	[message(message_type.request)]
	[access(permitted.user)]
	[transaction(trans.singular)]
	public class item_upgrade : header
	{
		public long item_uid = 0;
		/// <summary>
		/// Starts as an empty list, not null, so callers can add to it at once.
		/// </summary>
		public List<long> material_item_uid_list = new List<long>();
    public item_upgrade() { }
    public item_upgrade(item_upgrade value)
    {
      item_uid = value.item_uid;
      // Assigns the list by reference, so both instances share one List<long> and a later Add on
      // either shows in both.
      material_item_uid_list = value.material_item_uid_list;
    }
  }
} // namespace common.net.msg.web.request
