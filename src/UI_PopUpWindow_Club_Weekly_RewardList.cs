/*
 * Lists all club weekly ranking rewards in a scroll view with one row per MinRank group. Each show
 * registers the row callback, regroups the reward table and asks the scroll content for one row
 * per group. Each row then receives its group's list by index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

using RenneRa.Window;

using GDS_ClientDefine;

using common.util;
using Singleton.Data;
using common;

public class UI_PopUpWindow_Club_Weekly_RewardList : UI_PopUpWindow_Base
{
    #region
    public UI_ScrollContent_ClubWeekRewardList scrollContent;
    /// <summary>
    /// Reward rows grouped by MinRank.
    /// </summary>
    Dictionary<int, List<GDS_Club_RankingReward>> _rewarDic = new Dictionary<int, List<GDS_Club_RankingReward>>();
    public UI_PopUpWindow_Club_Weekly_RewardList() : base(WindowID.POPUP_WINDOW_CLUB_WEEKLY_REWARD_LIST, true)
    {

    }

    #endregion

    #region Base
    public override void ShowWindow(bool isAnimation)
    {
        base.ShowWindow(isAnimation);
        if (null != scrollContent)
        {
            // The callback is set before Init so that rows created by TryListUpdate are filled.
            scrollContent.eventUpdateItem = new System.Action<int, UIComponent_RelatedClub_WeekRewardSlot>(OnScrollUpdateListItem);
        }
        Init(); 
    }
    #endregion

    #region Method
    void Init()
    {
        SetData();
        if (null != scrollContent)
        {
            scrollContent.TryListUpdate(_rewarDic.Count, false);
        }
    }
    /// <summary>
    /// Rebuilds the groups from the whole reward table, skipping a row whose ID is already in its
    /// group.
    /// </summary>
    void SetData()
    {
        _rewarDic.Clear();
        int replaceIdx = 0;
        GDS_Club_RankingReward data = null;
        List<GDS_Club_RankingReward> rewardList;
        foreach (KeyValuePair<int, GDS_Club_RankingReward> item in GameDB.instance.DB_Club_RankingReward.DataList)
        {
            data = item.Value;
            if (_rewarDic.TryGetValue(data.MinRank, out rewardList))
            {
                replaceIdx = rewardList.FindIndex((GDS_Club_RankingReward reward) => { return reward.ID == item.Value.ID; } );
                if(replaceIdx < 0)
                {
                    rewardList.Add(item.Value);
                }
            }
            else
            {
                rewardList = new List<GDS_Club_RankingReward>();
                rewardList.Add(data);
                _rewarDic.Add(data.MinRank, rewardList);
            }
        }

    }
    void OnScrollUpdateListItem(int _index, UIComponent_RelatedClub_WeekRewardSlot _slot)
    {

        List<GDS_Club_RankingReward> rewardList = FindRewardDataList(_index);
        if(null != rewardList)
        {
            _slot.Init(rewardList);
        }
        
    }
    List<GDS_Club_RankingReward> FindRewardDataList(int _index)
    {
        if(null != _rewarDic)
        {            
            // A row index maps to the group at that position in the dictionary's enumeration
            // order.
            return _rewarDic.Values.ElementAt(_index);
        }
        return null;
    }
    #endregion
}
