/*
 * Request message for the api/club/accept_club_join route that names a club and a target account
 * by their long ids, both 0 until set.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
  [uri("api/club/accept_club_join")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class accept_club_join : header
  {
    public long club_uid = 0;
    public long target_account_uid = 0;
    public accept_club_join() { }
    /// <summary>
    /// Copies both ids from value; the inherited device_uid is not copied, so the new instance
    /// starts with an empty one.
    /// </summary>
    public accept_club_join(accept_club_join value)
    {
      club_uid = value.club_uid;
      target_account_uid = value.target_account_uid;
    }
  }
} // namespace common.net.msg.web.request
