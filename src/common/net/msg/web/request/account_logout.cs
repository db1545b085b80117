/*
 * Field-less request for api/account/logout, limited to permitted.user; the inherited device_uid
 * is the only data it carries.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/account/logout")]
	[message(message_type.request)]
	[access(permitted.user)]
	[transaction(trans.singular)]
	public class account_logout : header
	{
		public account_logout() { }
	}
} // namespace common.net.msg.web.request
