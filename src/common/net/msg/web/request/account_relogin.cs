/*
 * Field-less request for api/account/relogin; unlike logout it is tagged permitted.anybody, and it
 * carries only the inherited device_uid.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/account/relogin")]
	[message(message_type.request)]
	[access(permitted.anybody)]
	[transaction(trans.singular)]
	public class account_relogin : header
	{
		public account_relogin() { }
	}
} // namespace common.net.msg.web.request
