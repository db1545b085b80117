/*
 * Field-less request for api/character/get_list, limited to permitted.user; the inherited
 * device_uid is its only data.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/character/get_list")]
	[message(message_type.request)]
	[access(permitted.user)]
	[transaction(trans.singular)]
	public class character_get_list : header
	{
    public character_get_list() { }
  }
} // namespace common.net.msg.web.request
