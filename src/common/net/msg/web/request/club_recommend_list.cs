/*
 * Field-less request for api/club/club_recommend_list, limited to permitted.user; it sends only
 * the inherited device_uid.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
  [uri("api/club/club_recommend_list")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class club_recommend_list : header
  {
    public club_recommend_list() { }
  }
} // namespace common.net.msg.web.request
