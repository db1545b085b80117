/*
 * Request for api/account/tutorial_update that carries the chapter_id reached.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
  [uri("api/account/tutorial_update")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class tutorial_update : header
  {
    public int chapter_id = 0;
    public tutorial_update() { }
    /// <summary>
    /// Copies chapter_id; device_uid is not copied.
    /// </summary>
    public tutorial_update(tutorial_update values)
    {
      chapter_id = values.chapter_id;
    }
  }
} // namespace common.net.msg.web.request
