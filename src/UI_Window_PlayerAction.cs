/*
 * Shows this window's WndID through the shared in-game window manager when an action starts, and
 * hides it through the manager when the action ends.
 */
using UnityEngine;
using RenneRa.Window;

public class UI_Window_PlayerAction : WindowInGame
{
	public UI_Window_PlayerAction(RenneRa.Window.WindowID WndID, bool IsEscape) : base(WndID, IsEscape)
	{
		
	}

	public virtual void StartAction()
	{
		WindowInGameManager.Get().ShowWindowInGame(WndID, true);
	}

	public virtual void EndAction()
	{
		WindowInGameManager.Get().HideWindowInGame(WndID, true);
	}

	public virtual void OnBtnClick_Close()
	{
		// The close button goes through the base HideWindow rather than the manager that EndAction
		// uses.
		HideWindow(true);
	}
}
