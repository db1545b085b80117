/*
 * In-game system menu. Each time it is shown, it refreshes the remaining turn and time displays
 * and sets the auto-play and exit buttons from the local player's state. Its public handlers are
 * the targets for the option, win-rule, auto-play, exit and close buttons. The option and
 * game-exit sub-windows are created hidden at init. Opening options hides the "Active_Window"
 * group, and each sub-window handler turns that group back on. Leaving the game goes through a
 * confirm popup whose callback sends the exit request, and isShowMsgBox is true only while that
 * popup is open.
 */
using UnityEngine;
using UnityEngine.UI;

using common.logic.game;
using static common.protocol.c2g;
using Singleton.Component;
using RenneRa.Window;

public class UI_Window_Menu_System : WindowInGame
{
	public UI_Window_Menu_System()
		: base (WindowID.MENU_SYSTEM)
	{
	}

	public UIComponent_Main_RemainTurn RemainTurn;
	public UIComponent_Main_RemainTime RemainTime;

	// MsgBox 상태 on/off
	public bool isShowMsgBox { get; private set; }

	protected UILinker Linker;

	protected UI_SubWindow_OptionSet SubWindow_OptionSet;
	protected UI_SubWindow_GameExit SubWindow_GameExit;

	protected UIButton Btn_Auto;
	protected UIButton Btn_Exit;

	#region Override UIWindow

	protected override void InitWindow()
	{
		// OnBtnClick_Option and every sub-window handler toggle "Active_Window" through the
		// linker, so it is linked here before any of them can run.
		Linker = base.GetComponent<UILinker>();
		Linker.LinkAllComponent();

		AttachComponent();

		Btn_Auto = transform.FindChild("^Active_Window/Buttons/Auto_Button").GetComponent<UIButton>();
		Btn_Exit = transform.FindChild("^Active_Window/Buttons/Exit_Button").GetComponent<UIButton>();

		base.InitWindow();
	}

	public override void ShowWindow(bool isAnimation)
	{
		SetSystemMenuInfo();
		CheckToggleAutoButton();
		CheckToggleExitButton();

		base.ShowWindow(isAnimation);
	}

	#endregion

	#region System 메뉴 정보 갱신

	void SetSystemMenuInfo()
	{
		RemainTurn.SetRemainTurn();
		RemainTime.SetRemainTime();
	}

	#endregion

	#region 시스템 메뉴 내부 기능 갱신

	void CheckToggleAutoButton()
	{
		// Auto Play 버튼 
		GamePlayer me = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe();

		// There are three states. While auto-playing, the button is grey and disabled. When
		// bankrupt, it is grey but still clickable, so OnBtnClick_Auto can show the "can't
		// auto-play" popup. Otherwise it is white and enabled.
		if (me.IsAutoPlay)
		{
			Btn_Auto.GetComponent<Image>().color = Color.grey;
			Btn_Auto.interactable = false;
		}
		else if (me.IsBankruptcy)
		{
			Btn_Auto.GetComponent<Image>().color = Color.grey;
			Btn_Auto.interactable = true;
		}
		else
		{
			Btn_Auto.GetComponent<Image>().color = Color.white;
			Btn_Auto.interactable = true;
		}
	}

	void CheckToggleExitButton()
	{
		GamePlayer me = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe();

		// The exit button is visible only to a bankrupt local player, and hidden in every other
		// case.
		if (me.IsBankruptcy)
		{
			Btn_Exit.gameObject.SetActive(true);
		}
		else
		{
			Btn_Exit.gameObject.SetActive(false);
		}
	}

	#endregion

	#region Delegates

	// Option Button
	public void OnBtnClick_Option()
	{
		Linker.SwitchGameObject("Active_Window", false);

		SubWindow_OptionSet.SetButtonHandler(OnOptionSetWindowBtnClick_Cancel, OnOptionSetWindowBtnClick_Exit);
		SubWindow_OptionSet.OpenSubWindow();
	}

	// Win Conditions Button
	public void OnBtnClick_WinRule()
	{
		AbstractGlobalInstance<GameUI>.Get().ShowPopup_WinRule();
	}

	// Auto Play Button
	public void OnBtnClick_Auto()
	{
		GamePlayer me = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe();

		if (me != null)
		{
			// A bankrupt player gets an information popup instead of a request. A player who is
			// already auto-playing gets no response at all. In every other case the menu hides
			// itself and asks the server to turn auto-play on.
			if (false == me.IsBankruptcy)
			{
				if (!me.IsAutoPlay)
				{
					AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(WndID);

					req_auto_play req = new req_auto_play();
					req.bAuto = true;
					SingletonComponent<Network.Game.GameHandler>.Instance.try_send(req.msg_id, req);
				}
			}
			else
			{
				string szTitle	= Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("POPUP_OPTION_AUTOPLAY");
				string szDesc	= Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("POPUP_OPTION_AUTOPLAY_CANT_DESC");
				string szButton	= Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("BUTTON_CONFIRM");

				// The null callback means this popup only informs and nothing runs after it is
				// dismissed.
				UICommon_Popup.Show(null, szTitle, szDesc, EMessageButtonType.OK, szButton);
			}
		}
	}

	// Game Exit Button
	public void OnBtnClick_Exit()
	{
		string szTitle			= Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("POPUP_EXIT");
		string szDesc			= Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("POPUP_EXIT_DESC");
		string szButtonConfirm	= Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("BUTTON_CONFIRM");
		string szButtonCancel	= Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("BUTTON_CANCEL");

		isShowMsgBox = true;

		// SendExitGameMsg gets true only when the confirm button was pressed.
		UICommon_Popup.Show(SendExitGameMsg, szTitle, szDesc, EMessageButtonType.OK_Cancel, szButtonConfirm, szButtonCancel);
	}

	void SendExitGameMsg(bool isok)
	{
		if (isok)
		{
			req_exit_game req = new req_exit_game();
			SingletonComponent<Network.Game.GameHandler>.Instance.try_send(req.msg_id, req);
		}

		// The flag is cleared whichever popup button was chosen, so it never stays set after the
		// popup closes.
		isShowMsgBox = false;
	}

	// Close Button
	public void OnBtnClicked_Close()
	{
		AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(WndID);
	}

	// Option SubWindow Exit Button
	public void OnOptionSetWindowBtnClick_Exit()
	{
		// Exit saves the options and then hides the whole menu. Cancel, below, discards nothing
		// explicitly, restores the main group and leaves the menu open.
		SubWindow_OptionSet.SaveOption();
		SubWindow_OptionSet.CloseSubWindow();

		Linker.SwitchGameObject("Active_Window", true);			
		AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(WndID);
	}

	// Option SubWindow Cancel Button
	public void OnOptionSetWindowBtnClick_Cancel()
	{
		Linker.SwitchGameObject("Active_Window", true);
		SubWindow_OptionSet.CloseSubWindow();
	}

	// GameExitWindow Exit Button
	public void OnGameExitWindowBtnClick_Exit()
	{
		Debug.Log("Game Exit!!!!!");

		SubWindow_GameExit.CloseSubWindow();
		Linker.SwitchGameObject("Active_Window", true);
		AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(WndID);
	}

	public void OnGameExitWindowBtnClick_Cancel()
	{
		Linker.SwitchGameObject("Active_Window", true);
		SubWindow_GameExit.CloseSubWindow();
	}

	#endregion

	#region Attach

	private void AttachComponent()
	{
		// Game Option
		SubWindow_OptionSet = UI_SubWindow_OptionSet.CreateSubWindow(transform);
		// Each sub-window is parented under this window and closed right away so it starts hidden
		// until a button opens it.
		SubWindow_OptionSet.CloseSubWindow();

		// Game Exit
		SubWindow_GameExit = UI_SubWindow_GameExit.CreateSubWindow(transform);
		SubWindow_GameExit.CloseSubWindow();
	}

	#endregion
}
