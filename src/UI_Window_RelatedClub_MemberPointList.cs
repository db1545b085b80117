/*
 * Lists club members with their points, sized by the lobby's member count and filled by index
 * lookups, and opens the weekly reward list window on request. Init binds the scroll callbacks
 * every time before updating the list.
 */
using UnityEngine;
using RenneRa.Window;
using common.dto.web;

public class UI_Window_RelatedClub_MemberPointList : UI_Window_RelatedClub
{
	public UI_ScrollContent_ClubMemberPointList scrollContent;

	public UI_Window_RelatedClub_MemberPointList() : base(WindowID.RELATED_CLUB_WINDOW_MEMBER_POINT_LIST) { }

	public override void ShowWindow(bool isAnimation)
	{
		base.ShowWindow(isAnimation);

		Init();
	}

	public void Init()
	{
		if (null != scrollContent)
		{
			scrollContent.eventUpdateItem = this.OnScrollUpdateListItem;
			scrollContent.eventClearItem = this.OnScrollClearListItem;

			scrollContent.TryListUpdate(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.countClub_MemberList, true);
		}
	}

	public void Clear()
	{
		if (null != scrollContent)
		{
			scrollContent.Clear();
		}
	}

	private void OnScrollUpdateListItem(int _index, UIComponent_RelatedClub_MemberPointSlot _slot)
	{
		CLUB_MEMBER data = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.FindClub_Member(_index);
		// A null lookup leaves the slot with its previous content.
		if (null != data)
		{
			_slot.Init(data, WindowID.RELATED_CLUB_WINDOW_MEMBER_POINT_LIST);
		}
	}

	private void OnScrollClearListItem(int _index, UIComponent_RelatedClub_MemberPointSlot _slot)
	{
		if (null != _slot)
		{
			_slot.Clear();
		}
	}

	public void OnBtnClick_WeekRewardList()
	{
		AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(WindowID.POPUP_WINDOW_CLUB_WEEKLY_REWARD_LIST);
	}
}
