/*
 * Shows a popup listing weekly ranking rewards, one row per distinct minimum rank. ShowWindow
 * rebuilds _minRanking from the GameDB reward table and hooks the scroll view's row callback. Init
 * then sizes the scroll view to the list's count, and OnScrollUpdateListItem fills each row.
 * HideWindow empties both the scroll view and the list, so Init gives rows only after ShowWindow
 * has run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UI_PopUpWindow_Ranking_Weekly_RewardList : UI_PopUpWindow_Base
{
	#region [inspector]
	public UI_ScrollContent_Ranking_RewardList scrollContent;
	#endregion

	#region [private member]
	private UILinker Linker;

	private List<GDS_ClientDefine.GDS_RankingReward>	_minRanking = new List<GDS_ClientDefine.GDS_RankingReward>();
	#endregion

	public UI_PopUpWindow_Ranking_Weekly_RewardList()
		:base(RenneRa.Window.WindowID.POPUP_WINDOW_RANKING_WEEKLY_REWARD_LIST, true)
	{ }

	#region [override method]
	protected override void InitWindow()
	{
		Linker = GetComponent<UILinker>();
		Linker.LinkAllComponent();

		base.InitWindow();
	}

	public override void ShowWindow(bool isAnimation)
	{
		base.ShowWindow(isAnimation);
		InItData();

		if(null != scrollContent)
		{
			scrollContent.eventUpdateItem = this.OnScrollUpdateListItem;
		}
	}

	public override void HideWindow(bool isAnimation)
	{
		if(null != scrollContent)
		{
			scrollContent.Clear();
		}

		ClearMinRanking();
		base.HideWindow(isAnimation);
	}
	#endregion

	/// <summary>
	/// 초기화
	/// </summary>
	public void Init()
	{
		if(null != scrollContent)
		{
			int minRankingCount = null != _minRanking ? _minRanking.Count : 0;
			scrollContent.TryListUpdate(minRankingCount);
		}
	}
	
	/// <summary>
	/// 스크롤 업데이트
	/// </summary>
	void OnScrollUpdateListItem(int _index, UIComponent_PopUp_Ranking_RewardSlot _slot)
	{
		if(null != _minRanking && _index < _minRanking.Count)
		{
			// The row is filled with the reward GameDB returns for this entry's MinRank, not with
			// the stored entry itself. Indexes past the list are ignored.
			_slot.Init(common.util.singleton<common.GameDB>.instance.GetRankingReward(_minRanking[_index].MinRank));
		}
	}

	#region [Reward Data Initialize]
	private void InItData()
	{			
		ClearMinRanking();

		var iter = common.util.singleton<common.GameDB>.instance.DB_RankingReward.DataList.GetEnumerator();
		while(iter.MoveNext())
		{
			AddMinRanking(iter.Current.Value);
		}
	}

	/// <summary>
	/// Keeps only the first reward seen for each MinRank. For example, entries with MinRank 1, 1
	/// and 5 leave two items: the first 1 and the 5. On an empty list the entry is added without
	/// searching.
	/// </summary>
	private void AddMinRanking(GDS_ClientDefine.GDS_RankingReward _reward)
	{
		if(0 < _minRanking.Count)
		{
			GDS_ClientDefine.GDS_RankingReward reward = _minRanking.Find
			(
				(data) =>
				{
					return data.MinRank == _reward.MinRank;
				}
			);

			if(null == reward)
			{
				_minRanking.Add(_reward);
			}
		}
		else
		{
			_minRanking.Add(_reward);
		}
	}

	private void ClearMinRanking()
	{
		if(null != _minRanking && 0 < _minRanking.Count)
		{
			_minRanking.Clear();
		}
	}
	#endregion
}
