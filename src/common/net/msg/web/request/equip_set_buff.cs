/*
 * Request for api/account/equip_set_buff that selects a set buff by set_buff_id.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/account/equip_set_buff")]
	[message(message_type.request)]
	[access(permitted.user)]
	[transaction(trans.singular)]
	public class equip_set_buff : header
	{
		public int set_buff_id = 0;
    public equip_set_buff() { }
    /// <summary>
    /// Copies set_buff_id; device_uid is not copied.
    /// </summary>
    public equip_set_buff(equip_set_buff values)
    {
      set_buff_id = values.set_buff_id;
    }
  }
} // namespace common.net.msg.web.request
