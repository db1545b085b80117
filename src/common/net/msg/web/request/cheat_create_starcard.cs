/*
 * Admin-only request for api/cheat/create_starcard that gives a starcard_id and a stack_count.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/cheat/create_starcard")]
	[message(message_type.request)]
	[access(permitted.admin)]
	[transaction(trans.singular)]
	public class cheat_create_starcard : header
	{
		public int starcard_id = 0;
		public int stack_count = 0;
    public cheat_create_starcard() { }
    /// <summary>
    /// Both values are stored without checks, so a zero or negative stack_count is sent as is.
    /// </summary>
    public cheat_create_starcard(int starcard_id, int stack_count)
    {
      this.starcard_id = starcard_id;
      this.stack_count = stack_count;
    }
  }
} // namespace common.net.msg.web.request
