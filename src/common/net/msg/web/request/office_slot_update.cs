/*
 * Request for api/account/office_slot_update that assigns character ids to the five slots of one
 * office.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/account/office_slot_update")]
	[message(message_type.request)]
	[access(permitted.user)]
	[transaction(trans.singular)]
	public class office_slot_update : header
	{
		public int office_id = 0;
		/// <summary>
		/// There are five fixed fields rather than a list, so the type fixes the slot count; a slot
		/// left unset is sent as 0.
		/// </summary>
		public int slot_1_character_id = 0;
		public int slot_2_character_id = 0;
		public int slot_3_character_id = 0;
		public int slot_4_character_id = 0;
		public int slot_5_character_id = 0;
    public office_slot_update() { }
    /// <summary>
    /// Copies the office id and all five slots; device_uid is not copied.
    /// </summary>
    public office_slot_update(office_slot_update values)
    {
      office_id = values.office_id;
      slot_1_character_id = values.slot_1_character_id;
      slot_2_character_id = values.slot_2_character_id;
      slot_3_character_id = values.slot_3_character_id;
      slot_4_character_id = values.slot_4_character_id;
      slot_5_character_id = values.slot_5_character_id;
    }
  }
} // namespace common.net.msg.web.request
