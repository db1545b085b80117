/*
 * Auto popup that announces the weekly ranking result. It shows the rank and the score as a short
 * money string, clears the grade image, and fills the reward group with the rewards the game
 * database lists for that rank.
 */
using System;
using System.Collections.Generic;
using common.dto.web;
using UI;

public class UI_PopUpWindow_Ranking_Weekly_Reward : UI_AutoPopupWindow_Base
{
	public UIComponent_RewardGroup rewardGroup;

    UILinker Linker;

    public UI_PopUpWindow_Ranking_Weekly_Reward()
		:base(RenneRa.Window.WindowID.POPUP_WINDOW_RANKING_WEEKLY_REWARD)
    {
    }

    protected override void InitWindow()
    {
        Linker = GetComponent<UILinker>();
        Linker.LinkAllComponent();
        base.InitWindow();
    }

    public void Init(Int32 _rank, Int64 _score)
    {
        Helper_Linker.SetText(Linker,"Weekly_Rank_Text", _rank.ToString());
        Helper_Linker.SetText(Linker,"Weekly_Socre_Title_Text", UIUtility.Util_MakeMoneyString_Simple(_score));
        Helper_Linker.SetSprite(Linker, "Grade_Image", null);

        SetRewardGroup(_rank);
    }

    private void SetRewardGroup(Int32 _rank)
    {
        if (null != rewardGroup)
		{
			List<GDS_ClientDefine.GDS_RankingReward> rankingData = common.util.singleton<common.GameDB>.instance.GetRankingReward(_rank);
			if (null != rankingData && 0 < rankingData.Count)
			{
				// Existing reward entries are hidden first, then entry i is filled from reward row
				// i; if the rank has no rewards, the group is left untouched.
				rewardGroup.HideRewardArray();
				for (int i = 0, cnt = rankingData.Count; i < cnt; ++i)
				{
					rewardGroup.Init(i, rankingData[i].RewardType, rankingData[i].RewardValue);
				}
			}
        }
    }

    public void OnBtnClick_RewardList()
    {
		LobbyUI.Get().RelatedWorldTour_ShowRanking_RewardList();
    }
}
