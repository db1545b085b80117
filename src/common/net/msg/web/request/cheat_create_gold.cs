/*
 * Admin-only request for api/cheat/create_gold that carries delta_gold as a long.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/cheat/create_gold")]
	[message(message_type.request)]
	[access(permitted.admin)]
	[transaction(trans.singular)]
	public class cheat_create_gold : header
	{
		/// <summary>
		/// Signed long, so a negative amount can be sent; 0 by default.
		/// </summary>
		public long delta_gold = 0;
    public cheat_create_gold() { }
    public cheat_create_gold(long delta_gold)
    {
      this.delta_gold = delta_gold;
    }
  }
} // namespace common.net.msg.web.request
