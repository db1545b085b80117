/*
 * Request for api/character/buy_voice with the same shape as buy_character: a character_id plus
 * the GDE_PriceType used to pay.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
  [uri("api/character/buy_voice")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class buy_voice : header
  {
    public int character_id = 0;
    /// <summary>
    /// The enum's zero value until it is set.
    /// </summary>
    public GDE_PriceType price_type = default(global::GDE_PriceType);
    public buy_voice() { }
    /// <summary>
    /// Copies both fields; device_uid is not copied.
    /// </summary>
    public buy_voice(buy_voice value)
    {
      character_id = value.character_id;
      price_type = value.price_type;
    }
  }
} // namespace common.net.msg.web.request
