/*
 * Field-less request for api/mail/get_list, limited to permitted.user; it carries only the
 * inherited device_uid.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/mail/get_list")]
	[message(message_type.request)]
	[access(permitted.user)]
	[transaction(trans.singular)]
	public class mail_get_list : header
	{
    public mail_get_list() {}

	}
} // namespace common.net.msg.web.request
