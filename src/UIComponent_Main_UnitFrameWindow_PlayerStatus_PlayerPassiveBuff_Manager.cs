/*
 * Keeps one passive buff icon for each entry in a player's current passive buff list.
 * CheckAndUpdatePlayerPassiveBuff reads that list from the game status for the given user and
 * grows or shrinks the icon list to the same length. It then hands each buff_id to the icon at the
 * same index. Icons are reused by position, so when a buff changes, the existing icon at that
 * index is updated rather than rebuilt.
 */
using common.dto.game;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("RenneRa/UIComponent/Main_UnitFrameWindow/PlayerStatus_PlayerPassiveBuff_Manager")]
public class UIComponent_Main_UnitFrameWindow_PlayerStatus_PlayerPassiveBuff_Manager : MonoBehaviour
{
    List<UIComponent_Main_UnitFrameWindow_PlayerStatus_PlayerPassiveBuff> ShowPlayerPassiveBuff = new List<UIComponent_Main_UnitFrameWindow_PlayerStatus_PlayerPassiveBuff>();


    public void CheckAndUpdatePlayerPassiveBuff(long UserID)
    {
		GamePlayer Player = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(UserID);
        List<player_passive_buff> PlayerBuff = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetPlayerStatus(UserID).current_passive_buff;


        // Extra icons are destroyed from the end so that indexes still to be visited stay valid.
        if (ShowPlayerPassiveBuff.Count > PlayerBuff.Count)
        {
            // With 5 icons and 3 buffs, i runs 4 then 3, removing two icons and leaving 3.
            for (int i = ShowPlayerPassiveBuff.Count - 1; i >= PlayerBuff.Count; i--)
            {
                Destroy(ShowPlayerPassiveBuff[i].gameObject);
                ShowPlayerPassiveBuff.RemoveAt(i);
            }
        }
        else if (ShowPlayerPassiveBuff.Count < PlayerBuff.Count)
        {
            // With 2 icons and 5 buffs, create_count is 3, and each new icon is parented under
            // this object.
            int create_count = PlayerBuff.Count - ShowPlayerPassiveBuff.Count;

            for (int i = 0; i < create_count; i++)
            {
                UIComponent_Main_UnitFrameWindow_PlayerStatus_PlayerPassiveBuff Item = UIComponent_Main_UnitFrameWindow_PlayerStatus_PlayerPassiveBuff.CreateComponent(transform);
                ShowPlayerPassiveBuff.Add(Item);
            }
        }

        // After resizing, both lists have the same count, so indexing by i is in range.
        for (int i = 0; i < PlayerBuff.Count; i++)
        {
            ShowPlayerPassiveBuff[i].CheckAndChangeBuffID(PlayerBuff[i].buff_id);
        }
    }

    
    /// <summary>
    /// Returns the icon count left by the last update, which equals the buff list length at that
    /// time.
    /// </summary>
    public int GetCurrentShowPassiveBuffCount()
    {
        return ShowPlayerPassiveBuff.Count;
    }
}
