/*
 * Request for api/account/get_info, tagged permitted.user, that carries the account_uid to look
 * up.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/account/get_info")]
	[message(message_type.request)]
	[access(permitted.user)]
	[transaction(trans.singular)]
	public class account_get_info : header
	{
		public long account_uid = 0;

    public account_get_info() { }
    /// <summary>
    /// Sets account_uid directly; the parameterless form leaves it at 0.
    /// </summary>
    public account_get_info(long uid)
    {
      account_uid = uid;
    }
  }
} // namespace common.net.msg.web.request
