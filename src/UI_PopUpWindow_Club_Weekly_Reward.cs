/*
 * Shows a club's weekly ranking result (grade icon and name, rank, trophy score) with the reward
 * rows for that rank, and opens the full reward list window on request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using Client_Contents_GlobalData;
using Client_RelatedCardData;
using Client_UI_TabScrollViewData;

using RenneRa.Window;

using common;
using common.dto.web;
using common.util;

using GDS_ClientDefine;

using Com.Bradevik.Protocol;

using Singleton.Data;

public class UI_PopUpWindow_Club_Weekly_Reward : UI_AutoPopupWindow_Base
{
	#region Window Component // Multi Locale Setting
	#endregion

	#region Member		
	#endregion
	 
	#region Window Methods
	public UIComponent_RewardGroup rewardGroup;
	/// <summary>
	/// Set and linked in InitWindow; Init finds its texts and sprite through it by child name.
	/// </summary>
	private UILinker Linker;
	public UI_PopUpWindow_Club_Weekly_Reward() : base(WindowID.POPUP_WINDOW_CLUB_WEEKLY_REWARD)
	{
        
	}	 

	protected override void InitWindow()
	{
        Linker = this.GetComponent<UILinker>();
        Linker.LinkAllComponent();
		base.InitWindow();
	}
	
	public void Init(GDE_ClubGrade _club_grade,int _rank,long _trophy)
	{		
		Helper_Linker.SetSprite(Linker, "RankGrade_Image", UIUtility.LoadSprite_ClubGrade(_club_grade));
        Helper_Linker.SetText(Linker, "RankGradeName_Text", Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(_club_grade.ToString()));
        Helper_Linker.SetText(Linker, "Weekly_Rank_Text", _rank.ToString());
        Helper_Linker.SetText(Linker, "Weekly_Socre_Text", UIUtility.Util_MakeMoneyString_InsertComma(_trophy));
        SetRewardGroup(_rank);
	}

    /// <summary>
    /// Hides every reward slot, then fills slot i from the i-th reward row for the rank; an empty
    /// or missing list leaves the group as it was.
    /// </summary>
    private void SetRewardGroup(int _rank)
    {
        if (null != rewardGroup)
        {
            List<GDS_Club_RankingReward> rewardList = GameDB.instance.GetClubRankingRewards(_rank);
            if (null != rewardList && 0 < rewardList.Count)
            {
                rewardGroup.HideRewardArray();
                for(int i = 0, cnt = rewardList.Count; i< cnt; ++i)
                {
                    rewardGroup.Init(i, rewardList[i].RewardType, rewardList[i].RewardValue, rewardList[i].RewardID, 0);
                }                
            }
        }
    }
    #endregion

    #region Button Event
    public void OnBtnClick_RewardList()
	{
        AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(WindowID.POPUP_WINDOW_CLUB_WEEKLY_REWARD_LIST, true);        
    }	
	#endregion
}
