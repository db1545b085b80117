using System;

/// <summary>Common popups that end in a restart of the game.</summary>
public static class Helper_Msgbox
{
	/// <summary>Shows the message with one button; the button restarts the game.</summary>
	public static void Show_Restart(string title, string msg)
	{
		UICommon_Popup.Show(_ok => LoadTaskMgr.Restart(), title, msg, EMessageButtonType.OK);
	}

	/// <summary>Shows the localized message with retry (OK) and restart (Cancel) buttons.</summary>
	public static void Show_RetryRestart_WithLocail(Action<bool> _func, string title, string msg_key)
	{
		UICommon_Popup.Show(_func, title, Localization.Instance.GetLocalizeStr(msg_key), EMessageButtonType.OK_Cancel);
	}
}
