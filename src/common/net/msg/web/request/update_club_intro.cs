/*
 * Request for api/club/update_club_intro that carries the club_uid and the new intro text.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
  [uri("api/club/update_club_intro")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class update_club_intro : header
  {
    public long club_uid = 0;
    /// <summary>
    /// Defaults to an empty string, so an unset intro is sent as empty rather than null.
    /// </summary>
    public string intro = "";
    public update_club_intro() { }
    /// <summary>
    /// Copies both fields; device_uid is not copied.
    /// </summary>
    public update_club_intro(update_club_intro value)
    {
      club_uid = value.club_uid;
      intro = value.intro;
    }
  }
} // namespace common.net.msg.web.request
