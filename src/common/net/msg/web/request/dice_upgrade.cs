/*
 * Request for api/dice/upgrade that names one owned dice by its long dice_uid.
 */
using UnityEngine;
using common;
using common.data;
using common.dto.web;

namespace common.net.msg.web.request
{
  [uri("api/dice/upgrade")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class dice_upgrade : header
  {
    public long dice_uid = 0;
    public dice_upgrade() {}
    /// <summary>
    /// There are two ways to fill dice_uid: directly from a long, or copied from another
    /// dice_upgrade, which leaves device_uid empty.
    /// </summary>
    public dice_upgrade(long dice_uid)
    {
      this.dice_uid = dice_uid;
    }
    public dice_upgrade(dice_upgrade value)
    {
      dice_uid = value.dice_uid;
    }
  }
} // namespace common.net.msg.web.request
