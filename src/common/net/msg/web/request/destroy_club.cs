/*
 * Request for api/club/destroy_club that names the club to remove by club_uid.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
  [uri("api/club/destroy_club")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class destroy_club : header
  {
    public long club_uid = 0;
    public destroy_club() { }
    /// <summary>
    /// Copies club_uid only; the new instance's device_uid stays empty.
    /// </summary>
    public destroy_club(destroy_club value)
    {
      club_uid = value.club_uid;
    }
  }
} // namespace common.net.msg.web.request
