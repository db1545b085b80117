/*
 * Field-less admin-only request for api/cheat/reset_all_starcard; unlike reset_starcard it names
 * no starcard, and it carries only device_uid.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/cheat/reset_all_starcard")]
	[message(message_type.request)]
	[access(permitted.admin)]
	[transaction(trans.singular)]
	public class cheat_reset_all_starcard : header
	{
    public cheat_reset_all_starcard() { }
  }
} // namespace common.net.msg.web.request
