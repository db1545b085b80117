/*
 * Request for api/account/nickname_update that carries the new nickname as a string.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/account/nickname_update")]
	[message(message_type.request)]
	[access(permitted.user)]
	[transaction(trans.singular)]
	public class account_nickname_update : header
	{
		public string nickname = string.Empty;

    public account_nickname_update() { }
    /// <summary>
    /// No check is made here, so a null or empty nickname is stored exactly as given.
    /// </summary>
    public account_nickname_update(string nickname)
    {
      this.nickname = nickname;
    }
  }
} // namespace common.net.msg.web.request
