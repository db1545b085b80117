/*
 * Request for api/account/tutorial_reward that carries a chapter_id and a starcard_id.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
  [uri("api/account/tutorial_reward")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class tutorial_reward : header
  {
    public int chapter_id = 0;
    public int starcard_id = 0;
    public tutorial_reward() { }
    /// <summary>
    /// Copies both ids, in the reverse of their declared order, which does not matter here;
    /// device_uid is not copied.
    /// </summary>
    public tutorial_reward(tutorial_reward values)
    {
      starcard_id = values.starcard_id;
      chapter_id = values.chapter_id;
    }
  }
} // namespace common.net.msg.web.request
