/*
 * Request for api/club/reject_club_join with the same shape as accept_club_join: a club_uid and a
 * target_account_uid.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
  [uri("api/club/reject_club_join")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class reject_club_join : header
  {
    public long club_uid = 0;
    public long target_account_uid = 0;
    public reject_club_join() { }
    /// <summary>
    /// Copies both ids; the new instance's device_uid stays empty.
    /// </summary>
    public reject_club_join(reject_club_join value)
    {
      club_uid = value.club_uid;
      target_account_uid = value.target_account_uid;
    }
  }
} // namespace common.net.msg.web.request
