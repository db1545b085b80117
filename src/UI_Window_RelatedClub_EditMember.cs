/*
 * Lists the club members whose grade is below the player's own, for editing. Each show copies the
 * lobby's member list, removes entries at or above the player's grade, and sizes the scroll to
 * what remains. Rows read their member by index from this filtered copy.
 */
using System.Collections.Generic;
using UnityEngine;
using RenneRa.Window;
using common.dto.web;

public class UI_Window_RelatedClub_EditMember : UI_Window_RelatedClub
{
	public UI_ScrollContent_ClubEditMemberList scrollContent;

	private List<CLUB_MEMBER> _editMemberList = new List<CLUB_MEMBER>();

	public UI_Window_RelatedClub_EditMember() : base(WindowID.RELATED_CLUB_WINDOW_EDIT_MEMBER) { }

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

	// 여기서 scroll이 갱신된다
	public void Init()
	{
		SetData();

		if (null != scrollContent)
		{
			scrollContent.TryListUpdate(_editMemberList.Count, true);
		}
	}

	public void Clear()
	{
		if (null != scrollContent)
		{
			scrollContent.Clear();
		}
	}

	private void SetData()
	{
		_editMemberList.Clear();
		// This works on a copy, so removing entries never alters the lobby's own member list.
		_editMemberList.AddRange(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.clubMemberList);

		// 자기 등급 이상인 유저들은 리스트에서 제거해줌
		CLUB_MEMBER myMemberInfo = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.myMemberInfo;
		// When the player's member info is missing, the list is left unfiltered and every member
		// is shown.
		if (null == myMemberInfo)
		{
			return;
		}

		MEMBER_GRADE myMemberGrade = myMemberInfo.MEMBER_GRADE;
		if (null != _editMemberList && 0 < _editMemberList.Count)
		{
			for (int i = 0;i < _editMemberList.Count;i++)
			{
				// A member stays in the list only when their MEMBER_GRADE compares lower than the
				// player's grade.
				if (myMemberGrade <= _editMemberList[i].MEMBER_GRADE)
				{
					_editMemberList.RemoveAt(i);
					// Stepping back after RemoveAt keeps the shifted element from being skipped.
					// For example, removing index 2 of 5 moves the old index 3 into index 2, which
					// is then checked next.
					i--;
				}
			}
		}
	}

	private void OnScrollUpdateListItem(int _index, UIComponent_RelatedClub_EditMemberSlot _slot)
	{
		CLUB_MEMBER data = FindEditMember(_index);
		if (null != data)
		{
			_slot.Init(data, WindowID.RELATED_CLUB_WINDOW_EDIT_MEMBER);
		}
	}

	private void OnScrollClearListItem(int _index, UIComponent_RelatedClub_EditMemberSlot _slot)
	{
		if (null != _slot)
		{
			_slot.Clear();
		}
	}

	private CLUB_MEMBER FindEditMember(int _index)
	{
		if (null != _editMemberList && 0 <= _index && _index < _editMemberList.Count)
		{
			return _editMemberList[_index];
		}

		return null;
	}
}
