/*
 * Shows the player's club members in a scroll list. When the player is owner or sub_owner, it also
 * shows the control that opens the member edit window. Show binds the scroll callbacks, then Init
 * sets the edit control and sizes the list from the lobby's member count. Each row fetches its
 * member from the lobby status by index.
 */
using UnityEngine;
using RenneRa.Window;
using common.dto.web;

public class UI_Window_RelatedClub_MemberList : UI_Window_RelatedClub
{
	public UI_ScrollContent_ClubUserList scrollContent;
	public GameObject memberEditObj;

	public UI_Window_RelatedClub_MemberList() : base(WindowID.RELATED_CLUB_WINDOW_MEMBER_LIST) { }

	public override void ShowWindow(bool isAnimation)
	{
		base.ShowWindow(isAnimation);

		if (null != scrollContent)
		{
			scrollContent.eventUpdateItem = this.OnScrollUpdateListItem;
			scrollContent.eventClearItem = this.OnScrollClearListItem;
		}

		Init();
	}

	public void Init()
	{
		if (null != memberEditObj)
		{
			CLUB_MEMBER _myMemberInfo = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.myMemberInfo;
			// Without member info, the edit control keeps its previous active state.
			if (null != _myMemberInfo)
			{
				// 매니져, 클럽 주 -> 멤버 편집 가능
				MEMBER_GRADE _myMgrade = _myMemberInfo.MEMBER_GRADE;
				bool isEdit = (_myMgrade == MEMBER_GRADE.owner || _myMgrade == MEMBER_GRADE.sub_owner);
				Helper_UI.SetActive(memberEditObj, isEdit);
			}
		}

		if (null != scrollContent)
		{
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

	private void OnScrollUpdateListItem(int _index, UIComponent_RelatedClub_UserSlot _slot)
	{
		CLUB_MEMBER data = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.FindClub_Member(_index);
		// A null lookup leaves the slot with its previous content.
		if (null != data)
		{
			_slot.Init(data, WindowID.RELATED_CLUB_WINDOW_MEMBER_LIST);
		}
	}

	private void OnScrollClearListItem(int _index, UIComponent_RelatedClub_UserSlot _slot)
	{
		if (null != _slot)
		{
			_slot.Clear();
		}
	}

	public void OnBtnClick_EditMember()
	{
		AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(WindowID.RELATED_CLUB_WINDOW_EDIT_MEMBER);
	}
}
