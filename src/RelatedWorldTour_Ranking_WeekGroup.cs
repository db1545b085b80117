using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Overall and club ranking with a this-week / last-week switch (toggle index = RankingWeekType).
/// Last week's reward is claimed here while the account still has one to take.
/// </summary>
public class RelatedWorldTour_Ranking_WeekGroup : RelatedWorldTour_Ranking_Base
{
    public UIComponent_ToggleGroup weekToggleGroup;
    public GameObject rewardBtnObj;

    Client_RankingData.RankingWeekType _weekType = Client_RankingData.RankingWeekType.ThisWeek;

    #region Constructor

    #endregion // Constructor

    #region Methods

    public override void Init()
    {
        // Every Init starts on this week, so a reopened view does not keep last week's list.
        _weekType = Client_RankingData.RankingWeekType.ThisWeek;
        if (null != weekToggleGroup)
        {
            weekToggleGroup.eventClickToggle = OnClickToggle;
            weekToggleGroup.SetToggleOn((int)_weekType);
        }

        // Base setup runs after the toggle is set, and the reward button is then shown from the
        // account's flag.
        base.Init();
        Helper_UI.SetActive(rewardBtnObj, IsReward());
    }

    public override void Clear()
    {
        if (null != weekToggleGroup)
            weekToggleGroup.Clear();
        base.Clear();
    }

    bool IsReward()
    {
        ClientLobbyStatus status = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus;
        // Club reads the club flag, and every other category reads the ranking flag.
        return (Client_RankingData.RankingCategoryType.Club == _categoryType) ? status.isClubRewardFlag : status.rankingRewardFlag;
    }

    void OnClickToggle(int _index, Toggle _toggle)
    {
        if (!weekToggleGroup.IsSameToggle(_index, _toggle))
            return;

        // The toggle order in the group has to match the RankingWeekType values.
        _weekType = (Client_RankingData.RankingWeekType)_index;
        bool is_this_week = (Client_RankingData.RankingWeekType.ThisWeek == _weekType);
        ClientLobbyStatus status = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus;
        SetRankingList(_categoryType, (Client_RankingData.RankingCategoryType.Club == _categoryType) ? status.GetRanking_ClubList(is_this_week) : status.GetRanking_AllList(is_this_week));
        // The reward button is not re-evaluated on a week switch.
        base.Init();
    }
    #endregion // Methods

    #region Public Method

    public void OnBtnClick_Reward()
    {
        if (!IsReward())
            return;

        if (Client_RankingData.RankingCategoryType.Club == _categoryType)
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryClub_WeeklyReward();
        else
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryRanking_Rewad();
        // The button is hidden as soon as the request is sent; the flag itself is not changed
        // here.
        Helper_UI.SetActive(rewardBtnObj, false);
    }
    #endregion // Public Method
}
