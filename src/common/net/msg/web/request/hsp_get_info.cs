/*
 * Request for api/account/hsp_get_info that carries the member_no to query.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
  [uri("api/account/hsp_get_info")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class hsp_get_info : header
  {
    public long member_no = 0;
    public hsp_get_info() { }
    /// <summary>
    /// Copies member_no from values; device_uid is not copied.
    /// </summary>
    public hsp_get_info(hsp_get_info values)
    {
      member_no = values.member_no;
    }
  }
} // namespace common.net.msg.web.request
