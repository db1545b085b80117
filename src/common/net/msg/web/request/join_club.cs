/*
 * Request for api/club/join_club that names the club to join by club_uid.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
  [uri("api/club/join_club")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class join_club : header
  {
    public long club_uid = 0;
    public join_club() { }
    /// <summary>
    /// Copies club_uid; device_uid is not copied.
    /// </summary>
    public join_club(join_club value)
    {
      club_uid = value.club_uid;
    }
  }
} // namespace common.net.msg.web.request
