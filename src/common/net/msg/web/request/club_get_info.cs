/*
 * Request for api/club/club_get_info that names the club to fetch by club_uid.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
  [uri("api/club/club_get_info")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class club_get_info : header
  {
    public long club_uid = 0;
    public club_get_info() { }
    /// <summary>
    /// Copies club_uid only; the new instance's device_uid stays empty.
    /// </summary>
    public club_get_info(club_get_info value)
    {
      club_uid = value.club_uid;
    }
  }
} // namespace common.net.msg.web.request
