/*
 * Displays a club's details, its member list, and either a join button or a close button. The club
 * and its members must be stored through SetData before the window is shown, because ShowWindow
 * only reads what is already stored. Show binds the scroll callbacks, fills the info panel, picks
 * which button to show and sizes the list. Hide clears the list.
 */
using System.Collections.Generic;
using UnityEngine;
using RenneRa.Window;
using common.dto.web;

public class UI_Window_RelatedClub_ClubInfo : UI_Window_RelatedClub
{
    private enum BtnType
	{
		Join = 0,
		Close,
		End,
	}

	public UIComponent_RelatedClub_Info clubInfoUI;
	public UI_ScrollContent_ClubUserList scrollContent;
	public GameObject[] btnArray;

	private CLUB _clubInfo;
    private List<CLUB_MEMBER> _clubMemberList = new List<CLUB_MEMBER>();

	/// <summary>
	/// The list is created when the field is initialised and never reassigned, so _isMemberList is
	/// true here and the count is simply the list size.
	/// </summary>
	private int _memberCount { get { return _isMemberList ? _clubMemberList.Count : 0; } }
	private bool _isMemberList { get { return null != _clubMemberList; } }

	public UI_Window_RelatedClub_ClubInfo() : base(WindowID.RELATED_CLUB_WINDOW_CLUB_INFO) { }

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

	public override void HideWindow(bool isAnimation)
	{
		if (null != scrollContent)
		{
			scrollContent.Clear();
		}

		base.HideWindow(isAnimation);
	}

	public void SetData(CLUB _club_info, List<CLUB_MEMBER> _member_list)
	{
		// A null argument keeps the previously stored club or members instead of clearing them, so
		// data from an earlier call can carry over.
		if (null != _club_info)
		{
			_clubInfo = _club_info;
		}

		if (null != _member_list)
		{
			_clubMemberList.Clear();
			_clubMemberList.AddRange(_member_list);
		}
	}

	private void Init()
	{
		// Without club info, the panel and the buttons are not touched, but the member list is
		// still sized and updated.
		if (null != _clubInfo)
		{
			if (null != clubInfoUI)
			{
				clubInfoUI.Init(_clubInfo);
			}

			SetActiveBtn();
		}

		if (null != scrollContent)
		{
			scrollContent.TryListUpdate(_memberCount);
		}
	}

	private void SetActiveBtn()
	{
		// The array must hold exactly one object per BtnType before End, which is two. Any other
		// length leaves both buttons as they are.
		if (0 < btnArray.Length && btnArray.Length == (int)BtnType.End)
		{
			// Join appears only when DESTROY is zero or less and the lobby's isMyClub flag is
			// false; otherwise Close appears in its place. For example, DESTROY 1 shows Close.
			bool isActive = _clubInfo.DESTROY <= 0 && !AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.isMyClub;
			Helper_UI.SetActive(btnArray[(int)BtnType.Join], isActive);
			Helper_UI.SetActive(btnArray[(int)BtnType.Close], !isActive);
		}
	}

	private void OnScrollUpdateListItem(int _index, UIComponent_RelatedClub_UserSlot _slot)
	{
		if (0 <= _index && _index < _memberCount)
		{
			_slot.Init(_clubMemberList[_index], WindowID.RELATED_CLUB_WINDOW_CLUB_INFO);
		}
	}

	private void OnScrollClearListItem(int _index, UIComponent_RelatedClub_UserSlot _slot)
	{
		if (null != _slot)
		{
			_slot.Clear();
		}
	}

	public void OnBtnClick_Join()
	{
		if (null != _clubInfo)
		{
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryClub_ClubJoin(_clubInfo.CLUB_UID);
		}
	}
}
