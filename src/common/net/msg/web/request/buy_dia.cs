/*
 * Request for api/shop/buy_dia that carries a single product_id, which is 0 until set.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
  [uri("api/shop/buy_dia")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class buy_dia : header
  {
    public int product_id = 0;
    public buy_dia() { }
    /// <summary>
    /// Copies product_id; device_uid is not copied.
    /// </summary>
    public buy_dia(buy_dia value)
    {
      product_id = value.product_id;
    }
  }
} // namespace common.net.msg.web.request
