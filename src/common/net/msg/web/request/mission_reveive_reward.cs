/*
 * Request for api/mission/mission_reveive_reward that names one mission by mission_id.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
  [uri("api/mission/mission_reveive_reward")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class mission_reveive_reward : header
  {
    /// <summary>
    /// No constructor sets this auto-property, so callers assign it after construction; otherwise
    /// it is 0.
    /// </summary>
    public int mission_id { get; set; }
    public mission_reveive_reward() { }
  }
} // namespace common.net.msg.web.request
