/*
 * Guards account reset behind a random six-digit code. Each showing draws a new code, displays it
 * spaced out and clears the input. The reset button asks LobbyStatus to reset only when the typed
 * text matches the code.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UI_PopupWindow_Option_ResetAccount : UI_PopUpWindow_Base
{
	public InputField inputText;

	public Text resetCode;

	private string _resetCode;

	public UI_PopupWindow_Option_ResetAccount() : base(RenneRa.Window.WindowID.POPUP_WINDOW_OPTION_RESET_ACCOUNT, true)
	{
	}

	public override void ShowWindow(bool isAnimation)
	{
		base.ShowWindow(isAnimation);
		this.Init();
	}

	private void Init()
	{
		if (null != this.resetCode)
		{
			int code = UnityEngine.Random.Range(0, 999999);
			// The code is zero-padded to six digits: code 42 is stored as 000042 and shown as 0 0
			// 0 0 4 2, so the user must type all six digits, leading zeros included.
			this._resetCode = string.Format("{0,6:000000}", code);
			this.resetCode.text = string.Format("{0,6:0 0 0 0 0 0}", code);
		}
		if (null != this.inputText)
		{
			this.inputText.text = string.Empty;
		}
	}

	private bool CheckResetAccount()
	{
		if (null != this.inputText)
		{
			if (!string.IsNullOrEmpty(this.inputText.text) && this._resetCode.CompareTo(this.inputText.text) == 0)
			{
				return true;
			}
			string text = "LOBBY_OPTION_GAMEINITIALIZE_FAIL";
			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, true, new string[]
			{
				text,
				text + "_DESC"
			});
		}
		return false;
	}

	public void OnBtnClicked_Reset()
	{
		if (this.CheckResetAccount())
		{
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryResetAccount();
		}
	}
}
