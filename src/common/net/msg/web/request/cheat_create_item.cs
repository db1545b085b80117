/*
 * Admin-only request for api/cheat/create_item that names an item id and its GDE_ItemGrade.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
  [uri("api/cheat/create_item")]
  [message(message_type.request)]
  [access(permitted.admin)]
  [transaction(trans.singular)]
  public class cheat_create_item : header
  {
    public int item_id = 0;
    public GDE_ItemGrade grade = 0;
    public cheat_create_item() { }
    /// <summary>
    /// item_id is taken as a byte and widened into the int field, so this constructor can only set
    /// ids from 0 to 255; a larger id has to be assigned to the field directly.
    /// </summary>
    public cheat_create_item(byte item_id, GDE_ItemGrade grade)
    {
      this.item_id = item_id;
      this.grade = grade;
    }
  }
} // namespace common.net.msg.web.request
