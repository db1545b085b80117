/*
 * Out-of-game window whose close handler hides itself by its own ID through the window manager.
 */
using UnityEngine;
using RenneRa.Window;

public class UI_Window_RelatedCardDeck : WindowOutGame
{
	public UI_Window_RelatedCardDeck(WindowID WndID, bool IsEscape = true) : base(WndID, IsEscape)
	{
	}

	public virtual void OnBtnClick_Close()
	{
		WindowOutGameManager.Get().HideWindowLobby(this.WndID, true);
	}
}
