/*
 * Shows a friend-request popup. Init fills the description from a localized string. Confirm opens
 * a one-button confirmation popup with a localized completion message and then closes this window,
 * and Cancel only closes it.
 */
using UnityEngine;

public class UI_PopUpWindow_RequestFriend : UI_PopUpWindow_Base
{
	UILinker Linker;

	public UI_PopUpWindow_RequestFriend()
		: base(RenneRa.Window.WindowID.POPUP_WINDOW_FRIEND_REQUEST, true)
	{ }
	
	#region override functions
	protected override void InitWindow()
	{
		Linker = base.GetComponent<UILinker>();

		Linker.LinkAllComponent();

		base.InitWindow();
	}
	#endregion

	#region initialize
	public void Init()
	{
		Helper_Linker.SetText(Linker, "Desc_Text", Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_FRIEND_ADDFRIEND_REQUEST_DESC", "친구 이름"));
	}
	#endregion

	#region ButtonEvent
	public void OnBtnClick_Cancle()
	{
		HideWindow(true);
	}

	public void OnBtnClick_Info()
	{
	}

	public void OnBtnClick_Confirm()
	{
		string messageLocalStrKey = "LOBBY_FRIEND_ADDFRIEND_REQUEST_COMPLETE";
		string messageParam = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(messageLocalStrKey, "친구이름");
		// The confirmation popup is created before HideWindow, so it is already open as this
		// window closes.
		AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, false, "LOBBY_FRIEND_ADDFRIEND_REQUEST", messageParam);

		HideWindow(true);
	}
    #endregion
}
