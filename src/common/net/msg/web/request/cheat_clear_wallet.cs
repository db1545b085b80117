/*
 * Field-less admin-only request for api/cheat/clear_wallet; it carries only the inherited
 * device_uid.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/cheat/clear_wallet")]
	[message(message_type.request)]
	[access(permitted.admin)]
	[transaction(trans.singular)]
	public class cheat_clear_wallet : header
	{
    public cheat_clear_wallet() { }
  }
} // namespace common.net.msg.web.request
