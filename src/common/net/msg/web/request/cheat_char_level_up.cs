/*
 * Admin-only request for api/cheat/char_level_up that carries a target level.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/cheat/char_level_up")]
	[message(message_type.request)]
	[access(permitted.admin)]
	[transaction(trans.singular)]
	public class cheat_char_level_up : header
	{
		/// <summary>
		/// Held as a byte, so only levels from 0 to 255 can be expressed.
		/// </summary>
		public byte level = 0;
    public cheat_char_level_up() { }
    public cheat_char_level_up(byte level)
    {
      this.level = level;
    }
  }
} // namespace common.net.msg.web.request
