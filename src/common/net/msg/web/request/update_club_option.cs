/*
 * Request for api/club/update_club_option, keyed by club_uid, that carries the same mark id,
 * auto-join flag and mcc fields as create_club but without a name or intro.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;
using common.dto.web;

namespace common.net.msg.web.request
{
  [uri("api/club/update_club_option")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class update_club_option : header
  {
    public long club_uid = 0;
    public int club_mark_id = 0;
    /// <summary>
    /// A byte flag rather than a bool, 0 by default.
    /// </summary>
    public byte auto_join_flag = 0;
    public short club_mcc = 0;
    public update_club_option() { }
    /// <summary>
    /// Copies all four fields; device_uid is not copied.
    /// </summary>
    public update_club_option(update_club_option value)
    {
      club_uid = value.club_uid;
      club_mark_id = value.club_mark_id;
      auto_join_flag = value.auto_join_flag;
      club_mcc = value.club_mcc;
    }
  }
} // namespace common.net.msg.web.request
