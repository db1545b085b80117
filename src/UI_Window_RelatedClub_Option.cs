/*
 * A club management menu whose visible buttons depend on the player's member grade. Show closes
 * both sub windows, then enables the buttons for the owner, sub_owner or normal grade. The intro,
 * notice and option buttons first close all sub windows, so only one is open at a time, then open
 * the text editor or the option editor. The member button opens the edit-member window. Disperse
 * and exit raise a two-button confirm popup that is handed a lobby status method.
 */
using UnityEngine;
using RenneRa.Window;
using common.dto.web;

public class UI_Window_RelatedClub_Option : UI_Window_RelatedClub
{
	/// <summary>
	/// These values index btnArray, and End is the array length the code expects, which is six.
	/// </summary>
	private enum ClubEditBtnType
	{
		Intro = 0,
		Member,
		Notice,
		Disperse,
		ClubEdit,
		ClulbExit,
		End,
	}

	public UI_SubWindow_Club_EditText editText;
	public UI_SubWindow_Club_EditOption editOption;
	public GameObject[] btnArray;

	public UI_Window_RelatedClub_Option() : base(WindowID.RELATED_CLUB_WINDOW_OPTION) { }

	public override void ShowWindow(bool isAnimation)
	{
		base.ShowWindow(isAnimation);

		Init();
	}

	public void Update_ClubUI()
	{
		// Only an open option editor is refreshed; a closed one is left as is.
		if (null != editOption && editOption.IsOpen)
		{
			editOption.SetUIData();
		}
	}

	private void Init()
	{
		HideAllSubWindow();

		CLUB_MEMBER _myMemberInfo = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.myMemberInfo;
		// Without member info, the sub windows are still closed, but the buttons keep their
		// previous state.
		if (null != _myMemberInfo)
		{
			SetActiveBtn(_myMemberInfo.MEMBER_GRADE);
		}
	}

	private void SetActiveBtn(MEMBER_GRADE _member_grade)
	{
		int btnCount = btnArray.Length;
		// Any array length other than six leaves every button unchanged.
		if (btnCount <= 0 || btnCount != (int)ClubEditBtnType.End) { return; }

		// A grade that matches none of these cases leaves the buttons as they were.
		switch (_member_grade)
		{
			case MEMBER_GRADE.owner: // 클럽탈퇴 외 모든 버튼 활성화
			{
				Helper_UI.SetActive(btnArray[(int)ClubEditBtnType.Intro], true);
				Helper_UI.SetActive(btnArray[(int)ClubEditBtnType.Member], true);
				Helper_UI.SetActive(btnArray[(int)ClubEditBtnType.Notice], true);
				Helper_UI.SetActive(btnArray[(int)ClubEditBtnType.Disperse], true);
				Helper_UI.SetActive(btnArray[(int)ClubEditBtnType.ClubEdit], true);
				Helper_UI.SetActive(btnArray[(int)ClubEditBtnType.ClulbExit], false);
			}
			break;
			case MEMBER_GRADE.sub_owner: // 클럽해산, 클럽편집 비활성화
			{
				Helper_UI.SetActive(btnArray[(int)ClubEditBtnType.Intro], true);
				Helper_UI.SetActive(btnArray[(int)ClubEditBtnType.Member], true);
				Helper_UI.SetActive(btnArray[(int)ClubEditBtnType.Notice], true);
				Helper_UI.SetActive(btnArray[(int)ClubEditBtnType.Disperse], false);
				Helper_UI.SetActive(btnArray[(int)ClubEditBtnType.ClubEdit], false);
				Helper_UI.SetActive(btnArray[(int)ClubEditBtnType.ClulbExit], true);
			}
			break;
			case MEMBER_GRADE.normal: // 클럽탈퇴만 활성화
			{
				Helper_UI.SetActive(btnArray[(int)ClubEditBtnType.Intro], false);
				Helper_UI.SetActive(btnArray[(int)ClubEditBtnType.Member], false);
				Helper_UI.SetActive(btnArray[(int)ClubEditBtnType.Notice], false);
				Helper_UI.SetActive(btnArray[(int)ClubEditBtnType.Disperse], false);
				Helper_UI.SetActive(btnArray[(int)ClubEditBtnType.ClubEdit], false);
				Helper_UI.SetActive(btnArray[(int)ClubEditBtnType.ClulbExit], true);
			}
			break;
		}
	}

	// public으로 하는 이유는 다른 서브윈도우에서 "이 윈도우 하위 메뉴를 다 닫아버림"으로 내 나름 대로 활용하기 위해서,,
	public void HideAllSubWindow()
	{
		if (null != editText)
		{
			editText.CloseSubWindow();
		}
		if (null != editOption)
		{
			editOption.CloseSubWindow();
		}
	}

	public void OnBtnClick_Intro()
	{
		HideAllSubWindow();

		if (null != editText)
		{
			// false is the only difference from OnBtnClick_Notice, which passes true to the same
			// editor.
			editText.Init(false);
		}
	}

	public void OnBtnClick_Member()
	{
		AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(WindowID.RELATED_CLUB_WINDOW_EDIT_MEMBER);
	}

	public void OnBtnClick_Notice()
	{
		HideAllSubWindow();

		if (null != editText)
		{
			editText.Init(true);
		}
	}

	public void OnBtnClick_Disperse()
	{
		// ShowMsgBox_ClubDestroy1 is passed to the popup as a method group and is not invoked
		// here.
		AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.ShowMsgBox_ClubDestroy1, LobbyUI.ButtonState.TWO_BTN_CONFIRM_AND_CANCEL,
																		true, "LOBBY_CLUB_EDIT_BREAKCLUB", "LOBBY_CLUB_BREAKCLUB_RECONFIRM");
	}

	public void OnBtnClick_Option()
	{
		HideAllSubWindow();

		if (null != editOption)
		{
			editOption.Init();
		}
	}

	public void OnBtnClick_Exit()
	{
		// ShowMsgBox_ClubExit is passed to the popup as a method group and is not invoked here.
		AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.ShowMsgBox_ClubExit, LobbyUI.ButtonState.TWO_BTN_CONFIRM_AND_CANCEL,
																		true, "LOBBY_CLUB_EDIT_LEAVECLUB", "LOBBY_CLUB_LEAVECLUB_CONFIRM");
	}
}
