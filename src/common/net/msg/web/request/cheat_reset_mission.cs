/*
 * Field-less admin-only request for api/cheat/reset_mission; the inherited device_uid is the only
 * data it carries.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/cheat/reset_mission")]
	[message(message_type.request)]
	[access(permitted.admin)]
	[transaction(trans.singular)]
	public class cheat_reset_mission : header
	{
    public cheat_reset_mission() { }
  }
} // namespace common.net.msg.web.request
