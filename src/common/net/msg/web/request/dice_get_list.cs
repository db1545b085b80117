/*
 * Field-less request for api/dice/get_list, limited to permitted.user; it carries only the
 * inherited device_uid.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/dice/get_list")]
	[message(message_type.request)]
	[access(permitted.user)]
	[transaction(trans.singular)]
	public class dice_get_list : header
	{
    public dice_get_list() { }
  }
} // namespace common.net.msg.web.request
