/*
 * Request for api/shop/buy_rotation_pack that carries a single product_id, with the same shape as
 * buy_dia and buy_gacha.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
  [uri("api/shop/buy_rotation_pack")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class buy_rotation_pack : header
  {
    public int product_id = 0;
    public buy_rotation_pack() { }
    /// <summary>
    /// Copies product_id; device_uid is not copied.
    /// </summary>
    public buy_rotation_pack(buy_rotation_pack value)
    {
      product_id = value.product_id;
    }
  }
} // namespace common.net.msg.web.request
