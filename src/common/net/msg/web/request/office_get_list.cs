/*
 * Field-less request for api/account/office_get_list, limited to permitted.user; it carries only
 * device_uid.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/account/office_get_list")]
	[message(message_type.request)]
	[access(permitted.user)]
	[transaction(trans.singular)]
	public class office_get_list : header
	{
    public office_get_list() { }
  }
} // namespace common.net.msg.web.request
