/*
 * The class buy_random_starcard, whose name differs from this file's name, is routed to
 * api/shop/buy_product and carries a product_id together with a buy_count.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
  [uri("api/shop/buy_product")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class buy_random_starcard : header
  {
    public int product_id = 0;
    public int buy_count = 0;
    public buy_random_starcard() { }
    /// <summary>
    /// Sets both fields directly, unchecked, so a zero or negative buy_count is sent as given.
    /// </summary>
    public buy_random_starcard(int product_id, int buy_count)
    {
      this.product_id = product_id;
      this.buy_count = buy_count;
    }
    /// <summary>
    /// Copies both fields from another instance; device_uid is not copied.
    /// </summary>
    public buy_random_starcard(buy_random_starcard value)
    {
      product_id = value.product_id;
      buy_count = value.buy_count;
    }
  }
} // namespace common.net.msg.web.request
