/*
 * Runs the options popup, whose toggle group switches among the account, settings, language and
 * in-game background pages. The tab index from the toggle group is cast straight to
 * OptionToggleType, so the toggle order must match the enum order. OpenOption closes every page
 * before opening the selected one. The static showForceAccountLink flag decides whether the
 * guest-to-platform box appears on open, and static helpers let other code toggle the remapping
 * and guest boxes on the registered window. Confirm saves only the current page before closing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UI_PopupWindow_Option : UI_PopUpWindow_Base
{
	private enum OptionToggleType
	{
		Account,
		Option,
		Language,
		InGameBG
	}

	/// <summary>
	/// Read when the window is shown and reset to false on init and on hide. It must be set before
	/// each ShowWindow that should display the guest-to-platform box.
	/// </summary>
	public static bool showForceAccountLink = false;

	public UIComponent_ToggleGroup toggleGroup;

	public UIComponent_PopUp_Option_Account accountPage;

	public UIComponent_PopUp_Option_Setting optionPage;

	public UIComponent_PopUp_Option_Language languagePage;

	public UIComponent_PopUp_Option_InGameBG inGameBGPage;

	public UIComponent_Popup_Remapping remappingBox;

	public UIComponent_Popup_Option_GuestToPlatform guestToPlatformBox;

	public Button btnGoogle;

	private UILinker Linker;

	private UI_PopupWindow_Option.OptionToggleType _curToggleType;

	public UI_PopupWindow_Option() : base(RenneRa.Window.WindowID.POPUP_WINDOW_OPTION, true)
	{
	}

	protected override void InitWindow()
	{
		// Reset before it is read just below, so the guest box starts hidden after init.
		UI_PopupWindow_Option.showForceAccountLink = false;
		this.Linker = base.GetComponent<UILinker>();
		this.Linker.LinkAllComponent();
		Helper_UI.SetActive(this.remappingBox, false);
		Helper_UI.SetActive(this.guestToPlatformBox, UI_PopupWindow_Option.showForceAccountLink);
		Helper_UI.SetActive(this.btnGoogle, true);
		// For example, version 1.2.3 with code 45 is displayed as Game Version 1.2.3(45).
		string str = string.Format("Game Version {0}({1})", AppInfo.RunTime.curGameVersion, AppInfo.RunTime.curVersionCode);
		Helper_Linker.SetText(this.Linker, "Build_Ver_Text", str);
		base.InitWindow();
	}

	public override void ShowWindow(bool isAnimation)
	{
		base.ShowWindow(isAnimation);
		Helper_UI.SetActive(this.remappingBox, false);
		Helper_UI.SetActive(this.guestToPlatformBox, UI_PopupWindow_Option.showForceAccountLink);
		if (null != this.toggleGroup)
		{
			this.toggleGroup.eventClickToggle = new Action<int, Toggle>(this.OnClickToggle);
		}
	}

	public override void HideWindow(bool isAnimation)
	{
		UI_PopupWindow_Option.showForceAccountLink = false;
		if (null != this.toggleGroup)
		{
			this.toggleGroup.Clear();
		}
		base.HideWindow(isAnimation);
	}

	public void Init()
	{
		// Every Init returns to the Account tab, whichever tab was open last.
		this._curToggleType = UI_PopupWindow_Option.OptionToggleType.Account;
		if (null != this.toggleGroup)
		{
			this.toggleGroup.SetToggleOn((int)this._curToggleType);
		}
		this.OpenOption();
	}

	private void OnClickToggle(int _index, Toggle _toggle)
	{
		if (this.toggleGroup.IsSameToggle(_index, _toggle))
		{
			// Index 0 maps to Account and index 3 to InGameBG. A larger index matches no case in
			// OpenOption, which leaves all pages closed.
			this._curToggleType = (UI_PopupWindow_Option.OptionToggleType)_index;
			this.OpenOption();
		}
	}

	private void OpenOption()
	{
		this.HideAllPage();
		switch (this._curToggleType)
		{
		case UI_PopupWindow_Option.OptionToggleType.Account:
			if (null != this.accountPage)
			{
				this.accountPage.OpenSubWindow();
			}
			break;
		case UI_PopupWindow_Option.OptionToggleType.Option:
			if (null != this.optionPage)
			{
				this.optionPage.OpenSubWindow();
			}
			break;
		case UI_PopupWindow_Option.OptionToggleType.Language:
			if (null != this.languagePage)
			{
				this.languagePage.OpenSubWindow();
			}
			break;
		case UI_PopupWindow_Option.OptionToggleType.InGameBG:
			if (null != this.inGameBGPage)
			{
				this.inGameBGPage.OpenSubWindow();
			}
			break;
		}
	}

	private void HideAllPage()
	{
		if (null != this.accountPage)
		{
			this.accountPage.CloseSubWindow();
		}
		if (null != this.optionPage)
		{
			this.optionPage.CloseSubWindow();
		}
		if (null != this.languagePage)
		{
			this.languagePage.CloseSubWindow();
		}
		if (null != this.inGameBGPage)
		{
			this.inGameBGPage.CloseSubWindow();
		}
	}

	private void SaveOption()
	{
		// Only the page currently shown is saved. Edits on a tab the user has left are not saved
		// by this call, and Account has no case here.
		switch (this._curToggleType)
		{
		case UI_PopupWindow_Option.OptionToggleType.Option:
			if (null != this.optionPage)
			{
				this.optionPage.SaveOption();
			}
			break;
		case UI_PopupWindow_Option.OptionToggleType.Language:
			if (null != this.languagePage)
			{
				this.languagePage.SaveOption();
			}
			break;
		case UI_PopupWindow_Option.OptionToggleType.InGameBG:
			if (null != this.inGameBGPage)
			{
				this.inGameBGPage.SaveOption();
			}
			break;
		}
	}

	public static void SetVisibleRemappingBox(bool _is_visible)
	{
		// Finds the open instance through the window manager because the method is static. If no
		// option window is registered, it logs an error and changes nothing.
		UI_PopupWindow_Option optionWindow = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(RenneRa.Window.WindowID.POPUP_WINDOW_OPTION) as UI_PopupWindow_Option;
		if (null == optionWindow)
		{
			UnityEngine.Debug.LogError("UI_PopupWindow_Option::SetVisibleRemappingBox() UI_PopupWindow_Option is null");
			return;
		}
		Helper_UI.SetActive(optionWindow.remappingBox, _is_visible);
	}

	public static void SetVisibleGuestToPlatformBox(bool _is_visible)
	{
		UI_PopupWindow_Option optionWindow = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(RenneRa.Window.WindowID.POPUP_WINDOW_OPTION) as UI_PopupWindow_Option;
		if (null == optionWindow)
		{
			UnityEngine.Debug.LogError("UI_PopupWindow_Option::SetVisibleRemappingBox() UI_PopupWindow_Option is null");
			return;
		}
		Helper_UI.SetActive(optionWindow.guestToPlatformBox, _is_visible);
	}

	public void OnBtnClicked_ResetAccount()
	{
		// A club master is refused before the reset check runs. Otherwise
		// LobbyStatus.CheckResetAccount decides between opening the reset popup and showing the
		// message keyed LOBBY_OPTION_GAMEINITIALIZE_FAIL_TIME.
		if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.isMyClub && AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.isClub_MemberGrade_Master)
		{
			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, true, new string[]
			{
				"LOBBY_OPTION_GAMEINITIALIZE",
				"LOBBY_OPTION_GAMEINITIALIZE_FAIL_CLUBMASTER"
			});
			return;
		}
		if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.CheckResetAccount())
		{
			AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(RenneRa.Window.WindowID.POPUP_WINDOW_OPTION_RESET_ACCOUNT, true);
		}
		else
		{
			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, true, new string[]
			{
				"LOBBY_OPTION_RESTART",
				"LOBBY_OPTION_GAMEINITIALIZE_FAIL_TIME"
			});
		}
	}

	public void OnBtnClicked_OpenNaverCafePlug()
	{
		AbstractGlobalInstance<LobbyManager>.Get().OpenNaverCafePlug();
	}

	public void OnBtnClick_Confirm()
	{
		this.SaveOption();
		this.HideWindow(true);
	}
}
