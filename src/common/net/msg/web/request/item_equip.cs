/*
 * Request for api/character/item_equip that names the item, the equip slot and the character it
 * goes on.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/character/item_equip")]
	[message(message_type.request)]
	[access(permitted.user)]
	[transaction(trans.singular)]
	public class item_equip : header
	{
		public long item_uid = 0;
		/// <summary>
		/// Held as a byte, so slot ids run from 0 to 255.
		/// </summary>
		public byte equip_slot_id = 0;
		public long character_uid = 0;
    public item_equip() { }
    /// <summary>
    /// Copies all three fields; device_uid is not copied.
    /// </summary>
    public item_equip(item_equip value)
    {
      item_uid = value.item_uid;
      equip_slot_id = value.equip_slot_id;
      character_uid = value.character_uid;
    }
  }
} // namespace common.net.msg.web.request
