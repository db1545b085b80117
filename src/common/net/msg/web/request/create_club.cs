/*
 * Request for api/club/create_club that carries the new club's name, intro, mark id, auto-join
 * flag and mcc.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;
using common.dto.web;

namespace common.net.msg.web.request
{
  [uri("api/club/create_club")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class create_club : header
  {
    /// <summary>
    /// Both strings default to empty rather than null.
    /// </summary>
    public string club_name = "";
    public string club_intro = "";
    public int club_mark_id = 0;
    /// <summary>
    /// A byte rather than a bool, so the flag is sent as a number, 0 by default.
    /// </summary>
    public byte auto_join_flag = 0;
    public short club_mcc = 0;
    public create_club() { }
    /// <summary>
    /// Copies all five fields; device_uid is not copied.
    /// </summary>
    public create_club(create_club value)
    {
      club_name = value.club_name;
      club_intro = value.club_intro;
      club_mark_id = value.club_mark_id;
      auto_join_flag = value.auto_join_flag;
      club_mcc = value.club_mcc;
    }
  }
} // namespace common.net.msg.web.request
