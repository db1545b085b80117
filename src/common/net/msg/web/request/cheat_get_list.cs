/*
 * Field-less request for api/cheat/get_list; unlike every other cheat request here, it is tagged
 * permitted.user rather than permitted.admin.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/cheat/get_list")]
	[message(message_type.request)]
	[access(permitted.user)]
	[transaction(trans.singular)]
	public class cheat_get_list : header
	{
    public cheat_get_list() { }
  }
} // namespace common.net.msg.web.request
