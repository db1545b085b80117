/*
 * Request for api/club/update_club_notice that carries the club_uid and the new notice text.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;
using common.dto.web;

namespace common.net.msg.web.request
{
  [uri("api/club/update_club_notice")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class update_club_notice : header
  {
    public long club_uid = 0;
    /// <summary>
    /// Defaults to an empty string, not null.
    /// </summary>
    public string notice = "";
    public update_club_notice() { }
    /// <summary>
    /// Copies both fields; device_uid is not copied.
    /// </summary>
    public update_club_notice(update_club_notice value)
    {
      club_uid = value.club_uid;
      notice = value.notice;
    }
  }
} // namespace common.net.msg.web.request
