/*
 * Admin-only request for api/cheat/create_dia that carries delta_free_dia as an int.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/cheat/create_dia")]
	[message(message_type.request)]
	[access(permitted.admin)]
	[transaction(trans.singular)]
	public class cheat_create_dia : header
	{
		/// <summary>
		/// Signed int, so negative values can be sent as well as positive ones.
		/// </summary>
		public int delta_free_dia = 0;
    public cheat_create_dia() { }
    public cheat_create_dia(int delta_free_dia)
    {
      this.delta_free_dia = delta_free_dia;
    }
  }
} // namespace common.net.msg.web.request
