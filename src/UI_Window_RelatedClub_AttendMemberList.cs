/*
 * Shows how many members of the player's club attended today and yesterday, each against the
 * club's member cap, and fills a scrolling list of club members. On show, the base window opens
 * first. Then the count texts are set, and the scroll list is bound to this window's callbacks and
 * sized from the lobby's member count. On hide, the list is cleared before the base window hides.
 * Each visible row fetches its member from the lobby status by index.
 */
using UnityEngine;
using UnityEngine.UI;

using RenneRa.Window;
using common.dto.web;
using Singleton.Data;

public class UI_Window_RelatedClub_AttendMemberList : UI_Window_RelatedClub
{
	public Text yCountText;
	public Text tCountText;

	public UI_ScrollContent_ClubUserList scrollContent;

	public UI_Window_RelatedClub_AttendMemberList() : base(WindowID.RELATED_CLUB_WINDOW_ATTEND_MEMBER_LIST) { }

	public override void ShowWindow(bool isAnimation)
	{
		base.ShowWindow(isAnimation);

		Init();
	}

	public override void HideWindow(bool isAnimation)
	{
		Clear();

		base.HideWindow(isAnimation);
	}

	private void Init()
	{
		SetUIData();

		if (null != scrollContent)
		{
			// The handlers are assigned before the list is updated, so the refresh below runs with
			// this window's callbacks already in place.
			scrollContent.eventUpdateItem = this.OnScrollUpdateListItem;
			scrollContent.eventClearItem = this.OnScrollClearListItem;

			scrollContent.TryListUpdate(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.countClub_MemberList);
		}
	}

	private void SetUIData()
	{
		CLUB myClubInfo = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.myClubInfo;
		// If there is no club info, both texts keep whatever they showed before.
		if (null == myClubInfo)
		{
			return;
		}

		if (null != yCountText)
		{
			// Each string gets two arguments: the attendance count and then MAX_MEMBER_COUNT.
			yCountText.text = SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CLUB_ATTENDANCE_COUNT_YESTERDAY", myClubInfo.PREV_ATTENDANCE_COUNT.ToString(), myClubInfo.MAX_MEMBER_COUNT.ToString());
		}

		if (null != tCountText)
		{
			tCountText.text = SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CLUB_ATTENDANCE_COUNT_TODAY", myClubInfo.CURR_ATTENDANCE_COUNT.ToString(), myClubInfo.MAX_MEMBER_COUNT.ToString());
		}
	}

	private void Clear()
	{
		if (null != scrollContent)
		{
			scrollContent.Clear();
		}
	}

	private void OnScrollUpdateListItem(int _index, UIComponent_RelatedClub_UserSlot _slot)
	{
		UIComponent_RelatedClub_AttendMemberSlot attendSlot = _slot as UIComponent_RelatedClub_AttendMemberSlot;
		// Rows that are not attendance slots are left untouched, so only attendance slots receive
		// member data.
		if (null != attendSlot)
		{
			CLUB_MEMBER data = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.FindClub_Member(_index);
			// A null lookup leaves the slot showing what it had before.
			if (null != data)
			{
				attendSlot.Init(data, WindowID.RELATED_CLUB_WINDOW_ATTEND_MEMBER_LIST);
			}
		}
	}

	private void OnScrollClearListItem(int _index, UIComponent_RelatedClub_UserSlot _slot)
	{
		if (null != _slot)
		{
			_slot.Clear();
		}
	}

	public void OnBtnClick_AttendRewardList()
	{
		AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(WindowID.RELATED_CLUB_WINDOW_ATTEND_REWARD_LIST);
	}
}
