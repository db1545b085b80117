/*
 * Shows the ranking window with three categories: overall, club and friend. Init resets the
 * category to overall, loads that list into the week group, fills the header through SetInfo and
 * turns on the matching toggle. ShowWindow wires the toggle handler, and each toggle change
 * repeats the list load and the header fill for the chosen category. SetCurRankingList decides
 * which group is visible and keeps that group's entry for the player in _myRankData. SetInfo then
 * shows either the club header or the player's own grade header. HideWindow clears the toggle and
 * both groups, so the lists are filled again only when Init or a toggle change runs.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

using common.util;
using Singleton.Data;
using common;
using common.dto;
using common.dto.web;

public class UI_Window_RelatedWorldTour_Ranking : UI_Window_RelatedWorldTour
{
	public UIComponent_ToggleGroup toggleGroup = null;
	/// <summary>
	/// weekGroup holds the overall and club lists, and rankingGroup holds the friend list.
	/// </summary>
	public RelatedWorldTour_Ranking_WeekGroup weekGroup = null;
	public RelatedWorldTour_Ranking_Group rankingGroup = null;
    public GameObject rewardListObj = null;

    private UILinker Linker = null;

    /// <summary>
    /// Its int value is also the toggle index, which is why Init passes it straight to SetToggleOn.
    /// </summary>
    private Client_RankingData.RankingCategoryType _curCategoryType = Client_RankingData.RankingCategoryType.All;

    /// <summary>
    /// Set from the group that loaded last. It keeps its previous value when the group for the
    /// chosen category is null.
    /// </summary>
    private ranking_user _myRankData = null;

    //====================================================
    public UI_Window_RelatedWorldTour_Ranking() : base(RenneRa.Window.WindowID.RELATED_WORLDTOUR_RANKING, true){}

    //====================================================
    private int MyCurrentRank { get; set; }
    
    #region Update Info
    //----------------------------------------------------
    protected override void InitWindow()
    {
        Linker = GetComponent<UILinker>();
        Linker.LinkAllComponent();

		base.InitWindow();
	}
    #endregion

    #region Window
    //----------------------------------------------------
    public override void ShowWindow(bool isAnimation)
	{
		base.ShowWindow(isAnimation);

		if(null != toggleGroup)
		{
			// The handler is wired on every show, because HideWindow clears the toggle group.
			toggleGroup.eventClickToggle = OnClickToggle;
		}
    }

    //----------------------------------------------------
    public override void HideWindow(bool isAnimation)
	{
		// Each part is null-checked, so a window with a missing group can still close.
		if(null != toggleGroup) toggleGroup.Clear();
		if(null != weekGroup) weekGroup.Clear();
		if(null != rankingGroup) rankingGroup.Clear();

		base.HideWindow(isAnimation);
	}
	#endregion

    #region Init
    //----------------------------------------------------
    public void Init()
    {
		_curCategoryType = Client_RankingData.RankingCategoryType.All;
		SetCurRankingList(_curCategoryType);
		SetInfo();

		if(null != toggleGroup)
		{
			toggleGroup.SetToggleOn((int)_curCategoryType);
		}
    }

    //----------------------------------------------------
    private void SetCurRankingList(Client_RankingData.RankingCategoryType _type)
    {
		// Both groups are hidden first, so only the group for the chosen category is shown again.
		// If that group is null, both stay hidden.
		HideRankGroup();

		switch(_type)
		{
		case Client_RankingData.RankingCategoryType.All:
			if(null != weekGroup)
			{
				Helper_UI.SetActive(weekGroup, true);

				// SetRankingList runs before Init so Init works on the new list, and myRankData is
				// read only after Init has run.
				weekGroup.SetRankingList(_type, AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetRanking_AllList(true));
				weekGroup.Init();
				_myRankData = weekGroup.myRankData;
			}
			break;

		case Client_RankingData.RankingCategoryType.Club:
			if(null != weekGroup)
			{
				Helper_UI.SetActive(weekGroup, true);

				// Club uses the same week group as overall, with only the category and the source
				// list changed.
				weekGroup.SetRankingList(_type, AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetRanking_ClubList(true));
				weekGroup.Init();
				_myRankData = weekGroup.myRankData;
			}
			break;
			
		case Client_RankingData.RankingCategoryType.Friend:
			if(null != rankingGroup)
			{
				Helper_UI.SetActive(rankingGroup, true);

				// The friend list goes to rankingGroup, so switching between friend and the other
				// categories swaps which object is visible.
				rankingGroup.SetRankingList(_type, AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetRanking_FriendList());
				rankingGroup.Init();
				_myRankData = rankingGroup.myRankData;
			}
			break;
		}

		// The reward list is hidden for friend ranking; only overall and club have weekly rewards.
		bool is_active = (_type != Client_RankingData.RankingCategoryType.Friend);
		Helper_UI.SetActive(rewardListObj, is_active);
    }

    //----------------------------------------------------
    private void SetInfo()
    {
        // Both images must be found through the linker. If either one is missing, neither header
        // is updated.
        Image grade_img = Helper_Linker.GetImage(Linker, "Grade_Image");
        Image icon_img = Helper_Linker.GetImage(Linker, "ClubRank_Icon");

        if(null == grade_img || null == icon_img)
        {
            return;
        }

		// Only the club category shows the club icon's parent. Overall and friend both show the
		// player's own grade header.
		bool is_club = (_curCategoryType == Client_RankingData.RankingCategoryType.Club);
		Helper_UI.SetActive(icon_img.transform.parent, is_club);
		Helper_UI.SetActive(grade_img.transform.parent, !is_club);
        
		if(is_club)
		{
			SetClubInfo();
		}
		else
		{
			SetMyInfo();
		}
	}

    //----------------------------------------------------
	private void SetMyInfo()
	{
		Helper_Linker.SetMoney(Linker, "Ranking_Accumulate_Text", UIUtility.Util_MakeMoneyString_Simple(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.MyCurrentPoly));
		// The rank number is read from LobbyStatus and passed as the argument to the localized
		// rank text.
		Helper_Linker.SetText(Linker, "Ranking_Rank_Text", SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_RANKING_RANK", AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.MyCurrentRank.ToString()));

		GDE_UserGrade grade = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountUserGrade();
		Helper_Linker.SetSprite(Linker, "Grade_Image", UIUtility.LoadSprite_UserGrade(grade));
		Helper_Linker.SetText(Linker, "Ranking_Grade_Text", UIUtility.GetAccount_Grade(grade));

		Helper_Linker.SetText(Linker, "RemainTime_Text", GetRemainTime(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.rankSeasonEndTime));
	}

    //----------------------------------------------------
    private void SetClubInfo()
    {
		// Read from LobbyStatus each time, so the club header reflects the latest stored values
		// without a new request.
		int club_rank = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.MyClubRank;
        long trophy = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.MyClubTrophy;

		Sprite icon_sprite = UIUtility.LoadSprite_ClubGrade(club_rank);

		if(null == icon_sprite)
		{
			// Falls back to the Wood icon when no sprite exists for the rank, e.g. rank 0.
			icon_sprite = UIUtility.LoadSprite_ClubGrade(GDE_ClubGrade.GDE_CBG_None);
		}

		Helper_Linker.SetSprite(Linker, "ClubRank_Icon", icon_sprite);

		// A rank of 0 or below shows "- " as the unranked text.
		string club_rank_str = (0 < club_rank) ? club_rank.ToString() : "- ";
        Helper_Linker.SetText(Linker, "ClubRank_Text", SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_RANKING_CLUB_CLUBRANKING", club_rank_str));


		// Negative trophy counts show as 0.
		trophy = (0 < trophy) ? trophy : 0;
        Helper_Linker.SetMoney(Linker, "Club_Point_Text", UIUtility.Util_MakeMoneyString_InsertComma(trophy));

        // Club details are used only when isMyClub holds. Otherwise clubInfo is null and the name
        // falls back to the no-club text.
        CLUB clubInfo = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.isMyClub ? AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.myClubInfo : null;

        // Worked case: with no club, mark_id is 0 and is_mark is false, so the mark image is
        // hidden and its sprite is left unchanged.
        int mark_id = (null != clubInfo) ? clubInfo.CLUB_MARK_ID : 0;
        bool is_mark = (0 < mark_id);
		SetActive_Image("ClubMark_Image", UIUtility.LoadSprite_ClubMark(mark_id), is_mark);

		string club_name = (null != clubInfo) ? clubInfo.CLUB_NAME : SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_RANKING_CLUB_NOCLUB");
		Helper_Linker.SetText(Linker, "ClubName_Text", club_name);

		Helper_Linker.SetText(Linker, "ClubRemainTime_Text", GetRemainTime(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.rankSeasonEndTime));
    }

    //----------------------------------------------------
	private void SetActive_Image(string _linker_name, Sprite _sprite, bool _is_active)
	{
		// The sprite is set only when the image is active, so a hidden image keeps whatever sprite
		// it had before.
		Helper_UI.SetActive(Helper_Linker.GetImage(Linker, _linker_name), _is_active);

		if(_is_active)
		{
			Helper_Linker.SetSprite(Linker, _linker_name, _sprite);
		}
	}

    //----------------------------------------------------
	private string GetRemainTime(DateTime _end_time)
	{
		// An unset end time (0 ticks) shows an empty string instead of a time left.
		if(0 < _end_time.Ticks)
		{
			// The difference is measured against the server time held by LobbyManager, not the
			// device clock.
			TimeSpan remain_time = _end_time - AbstractGlobalInstance<LobbyManager>.Get().CurrentServerTime;
			// Shows only days and hours; e.g. 2 days 5 hours 40 minutes reads as 2 and 5.
			return SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_RANKING_SEASONCLOSE", remain_time.Days.ToString(), remain_time.Hours.ToString());
		}

		return string.Empty;
	}
	#endregion

	#region Event
    //----------------------------------------------------
	private void OnClickToggle(int _index, Toggle _toggle)
	{
		// Reacts only when IsSameToggle holds for this index and toggle, which avoids a second
		// reload from the same change.
		if(toggleGroup.IsSameToggle(_index, _toggle))
		{
			// Toggle indexes must match the RankingCategoryType values.
			_curCategoryType = (Client_RankingData.RankingCategoryType)_index;
			SetCurRankingList(_curCategoryType);
			SetInfo();
		}
	}
	#endregion

    //----------------------------------------------------
	private void HideRankGroup()
	{
		// These are called without null checks, unlike the other uses of the two groups in this
		// window.
		Helper_UI.SetActive(weekGroup, false);
		Helper_UI.SetActive(rankingGroup, false);
    }

    #region Button Callback
    //현재 주의 클럽/전체 랭킹 보상
    //----------------------------------------
    public void OnBtnClick_WeeklyReward()
    {
        // Friend has no case, so the weekly reward button does nothing in that category. Overall
        // opens the reward list through LobbyUI, and club opens the club weekly reward popup.
        switch(_curCategoryType)
        {
        case Client_RankingData.RankingCategoryType.All:
            AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowRanking_RewardList();
            break;
        case Client_RankingData.RankingCategoryType.Club:
            AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(RenneRa.Window.WindowID.POPUP_WINDOW_CLUB_WEEKLY_REWARD_LIST, true);
            break;
        }
	}
    #endregion
}
