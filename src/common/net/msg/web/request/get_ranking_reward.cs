/*
 * Field-less request for api/ranking/get_reward; unlike the club variant it names no club.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
  [uri("api/ranking/get_reward")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class get_ranking_reward : header
  {
    public get_ranking_reward() { }
  }
} // namespace common.net.msg.web.request
