/*
 * Admin-only request for api/cheat/add_stat that pairs a GDE_Mission_Stat id with a long value.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
  [uri("api/cheat/add_stat")]
  [message(message_type.request)]
  [access(permitted.admin)]
  [transaction(trans.singular)]
  public class cheat_add_stat : header
  {
    /// <summary>
    /// Starts at 0, the enum's zero value, until a constructor or caller sets it.
    /// </summary>
    public GDE_Mission_Stat stat_id = 0;
    public long stat_value = 0;
    public cheat_add_stat() { }
    /// <summary>
    /// Sets both fields; stat_value is signed, so negative amounts pass through unchanged.
    /// </summary>
    public cheat_add_stat(GDE_Mission_Stat stat_id, long stat_value)
    {
      this.stat_id = stat_id;
      this.stat_value = stat_value;
    }
  }
} // namespace common.net.msg.web.request
