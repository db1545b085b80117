/*
 * Request for api/club/change_member_grade that names a club, the member's account and the
 * MEMBER_GRADE to assign; MEMBER_GRADE comes in through the common.dto.web import.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;
using common.dto.web;

namespace common.net.msg.web.request
{
  [uri("api/club/change_member_grade")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class change_member_grade : header
  {
    public long club_uid = 0;
    public long target_account_uid = 0;
    /// <summary>
    /// Starts at MEMBER_GRADE.none, so a caller that never sets it sends none.
    /// </summary>
    public MEMBER_GRADE member_grade = MEMBER_GRADE.none;
    public change_member_grade() { }
    /// <summary>
    /// Copies all three fields; device_uid is not copied.
    /// </summary>
    public change_member_grade(change_member_grade value)
    {
      club_uid = value.club_uid;
      target_account_uid = value.target_account_uid;
      member_grade = value.member_grade;
    }
  }
} // namespace common.net.msg.web.request
