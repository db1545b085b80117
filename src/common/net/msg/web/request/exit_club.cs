/*
 * Request for api/club/exit_club that names a club, a target account and a CLUB_EXIT_TYPE.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;
using common.dto.web;

namespace common.net.msg.web.request
{
  [uri("api/club/exit_club")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class exit_club : header
  {
    public long club_uid = 0;
    public long target_account_uid = 0;
    /// <summary>
    /// Starts at CLUB_EXIT_TYPE.none until it is set.
    /// </summary>
    public CLUB_EXIT_TYPE exit_type = CLUB_EXIT_TYPE.none;
    public exit_club() { }
    /// <summary>
    /// Copies all three fields; device_uid is not copied.
    /// </summary>
    public exit_club(exit_club value)
    {
      club_uid = value.club_uid;
      target_account_uid = value.target_account_uid;
      exit_type = value.exit_type;
    }
  }
} // namespace common.net.msg.web.request
