/*
 * Admin-only request for api/cheat/create_poly that carries delta_poly as a long.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/cheat/create_poly")]
	[message(message_type.request)]
	[access(permitted.admin)]
	[transaction(trans.singular)]
	public class cheat_create_poly : header
	{
		/// <summary>
		/// Signed long, so a negative amount can be sent; 0 by default.
		/// </summary>
		public long delta_poly = 0;
    public cheat_create_poly() { }
    public cheat_create_poly(long delta_poly)
    {
      this.delta_poly = delta_poly;
    }
  }
} // namespace common.net.msg.web.request
