/*
 * Opens the emoticon menu when clicked, then hides this button window at once.
 */
using UnityEngine;

using RenneRa.Window;

public class UI_Window_Main_Emoticon : WindowInGame
{
	public UI_Window_Main_Emoticon() : base(WindowID.MAIN_WINDOW_EMOTICON) {}
	
	public void OnBtnClicked()
	{
		AbstractGlobalInstance<GameUI>.Get().ShowMenu_Emoticon();
		AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(WndID);
	}
};
