/*
 * Request for api/character/item_unequip that names the character, the item and the slot it is
 * removed from.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/character/item_unequip")]
	[message(message_type.request)]
	[access(permitted.user)]
	[transaction(trans.singular)]
	public class item_unequip : header
	{
    public long character_uid = 0;
		public long item_uid = 0;
		/// <summary>
		/// Held as a byte, so slot ids run from 0 to 255.
		/// </summary>
		public byte unequip_slot_id = 0;
    public item_unequip() { }
    /// <summary>
    /// Copies all three fields; device_uid is not copied.
    /// </summary>
    public item_unequip(item_unequip value)
    {
      character_uid = value.character_uid;
      item_uid = value.item_uid;
      unequip_slot_id = value.unequip_slot_id;
    }
  }
} // namespace common.net.msg.web.request
