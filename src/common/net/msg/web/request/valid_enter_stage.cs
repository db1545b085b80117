/*
 * Request for api/game/valid_enter_stage that names the deck and the stage's game info id before
 * entry.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;
using common.dto.web;

namespace common.net.msg.web.request
{
  [uri("api/game/valid_enter_stage")]
  [message(message_type.request)]
  [access(permitted.user)]
  [transaction(trans.singular)]
  public class valid_enter_stage : header
  {
    public byte deck_num = 0;                   // 스테이지에 입장하려는 덱 넘버
    public int gameinfo_id = 0;              // 입장하려는 스테이지의 게임 인포 아이디
        
    public valid_enter_stage() { }
    /// <summary>
    /// Takes gameinfo_id first and deck_num second, the reverse of the field order above.
    /// </summary>
    public valid_enter_stage(int gameinfo_id, byte deck_num)
    {
      this.deck_num = deck_num;
      this.gameinfo_id = gameinfo_id;
    }
  }
} // namespace common.net.msg.web.request
