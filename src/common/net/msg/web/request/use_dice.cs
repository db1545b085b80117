/*
 * Request for api/dice/use that carries the current and the previous DICE, each a new default
 * instance until it is replaced.
 */
using UnityEngine;
using common;
using common.data;
using common.dto.web;

namespace common.net.msg.web.request
{
  [uri("api/dice/use")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class use_dice : header
  {
    public DICE curr_dice = new DICE();
    public DICE prev_dice = new DICE();
    public use_dice() {}
    /// <summary>
    /// Stores both arguments as given, replacing the default instances made by the field
    /// initialisers.
    /// </summary>
    public use_dice(DICE curr_dice, DICE prev_dice)
    {
      this.curr_dice = curr_dice;
      this.prev_dice = prev_dice;
    }
  }
} // namespace common.net.msg.web.request
