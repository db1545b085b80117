/*
 * Request for api/account/exchange_wallet that carries one long amount, delta_gold.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/account/exchange_wallet")]
	[message(message_type.request)]
	[access(permitted.user)]
	[transaction(trans.singular)]
	public class exchange_wallet : header
	{
		/// <summary>
		/// Signed long, so a negative amount can be sent; 0 by default.
		/// </summary>
		public long delta_gold = 0;
    public exchange_wallet() { }
    public exchange_wallet(exchange_wallet values)
    {
      delta_gold = values.delta_gold;
    }
  }
} // namespace common.net.msg.web.request
