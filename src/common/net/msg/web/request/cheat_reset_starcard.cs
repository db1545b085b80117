/*
 * Admin-only request for api/cheat/reset_starcard that names a single starcard_id.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/cheat/reset_starcard")]
	[message(message_type.request)]
	[access(permitted.admin)]
	[transaction(trans.singular)]
	public class cheat_reset_starcard : header
	{
		public int starcard_id = 0;
    public cheat_reset_starcard() { }
    /// <summary>
    /// Sets starcard_id; the parameterless form leaves it at 0.
    /// </summary>
    public cheat_reset_starcard(int starcard_id)
    {
      this.starcard_id = starcard_id;
    }
  }
} // namespace common.net.msg.web.request
