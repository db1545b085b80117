/*
 * Request for api/club/attendance_club that names the club by club_uid, which is 0 until set.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
  [uri("api/club/attendance_club")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class attendance_club : header
  {
    public long club_uid = 0;
    public attendance_club() { }
    /// <summary>
    /// Copies club_uid only; the header's device_uid is not carried over.
    /// </summary>
    public attendance_club(attendance_club value)
    {
      club_uid = value.club_uid;
    }
  }
} // namespace common.net.msg.web.request
