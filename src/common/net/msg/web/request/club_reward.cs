/*
 * Request for api/club/club_reward that names a club and the CLUB_REWARD_TYPE being claimed.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
  [uri("api/club/club_reward")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class club_reward : header
  {
    public long club_uid = 0;
    /// <summary>
    /// Defaults to CLUB_REWARD_TYPE.none; the enum is written with its full namespace because this
    /// file does not import common.dto.web.
    /// </summary>
    public common.dto.web.CLUB_REWARD_TYPE reward_type = common.dto.web.CLUB_REWARD_TYPE.none;
    public club_reward() { }
    /// <summary>
    /// Copies both fields; device_uid is not copied.
    /// </summary>
    public club_reward(club_reward value)
    {
      club_uid = value.club_uid;
      reward_type = value.reward_type;
    }
  }
} // namespace common.net.msg.web.request
