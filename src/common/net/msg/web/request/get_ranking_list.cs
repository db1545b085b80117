/*
 * Field-less request for api/ranking/get_list; the inherited device_uid is its only data.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
  [uri("api/ranking/get_list")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class get_ranking_list : header
  {
    public get_ranking_list() { }
  }
} // namespace common.net.msg.web.request
