/*
 * Purchase request for api/character/buy that pairs a character_id with the GDE_PriceType to pay
 * with.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/character/buy")]
	[message(message_type.request)]
	[access(permitted.user)]
	[transaction(trans.singular)]
	public class buy_character : header
	{
		public int character_id = 0;
		/// <summary>
		/// default(GDE_PriceType) is the enum's zero value, so an unset price type is sent as 0.
		/// </summary>
		public GDE_PriceType price_type = default(global::GDE_PriceType);
    public buy_character() { }
    /// <summary>
    /// Copies both fields; device_uid is not copied.
    /// </summary>
    public buy_character(buy_character value)
    {
      character_id = value.character_id;
      price_type = value.price_type;
    }
  }
} // namespace common.net.msg.web.request
