/*
 * Purchase request for api/dice/buy that pairs a dice_id with the GDE_PriceType to pay with.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/dice/buy")]
	[message(message_type.request)]
	[access(permitted.user)]
	[transaction(trans.singular)]
	public class dice_buy : header
	{
    public int dice_id = 0;
    /// <summary>
    /// The enum's zero value until it is set.
    /// </summary>
    public GDE_PriceType price_type = default(global::GDE_PriceType);

    public dice_buy() { }
    /// <summary>
    /// Copies both fields; device_uid is not copied.
    /// </summary>
    public dice_buy(dice_buy value)
    {
      dice_id = value.dice_id;
      price_type = value.price_type;
    }
  }
} // namespace common.net.msg.web.request
