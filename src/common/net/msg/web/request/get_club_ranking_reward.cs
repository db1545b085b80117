/*
 * Request for api/ranking/get_club_ranking_reward that names the club by club_uid; it is the one
 * ranking request here that takes an argument.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
  [uri("api/ranking/get_club_ranking_reward")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class get_club_ranking_reward : header
  {
    public long club_uid = 0;
    public get_club_ranking_reward() { }
    /// <summary>
    /// Copies club_uid only; device_uid stays empty.
    /// </summary>
    public get_club_ranking_reward(get_club_ranking_reward value)
    {
      club_uid = value.club_uid;
    }
  }
} // namespace common.net.msg.web.request
