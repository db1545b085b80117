/*
 * Field-less request for api/mission/completion; the inherited device_uid is the only data it
 * carries.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
  [uri("api/mission/completion")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class mission_completion : header
  {
    public mission_completion() { }
  }
} // namespace common.net.msg.web.request
