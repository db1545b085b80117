/*
 * Request for api/club/search_club that carries the club name to search for.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
  [uri("api/club/search_club")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class search_club : header
  {
    /// <summary>
    /// Defaults to an empty string, not null.
    /// </summary>
    public string club_name = "";
    public search_club() { }
    /// <summary>
    /// Copies club_name; device_uid is not copied.
    /// </summary>
    public search_club(search_club value)
    {
      club_name = value.club_name;
    }
  }
} // namespace common.net.msg.web.request
