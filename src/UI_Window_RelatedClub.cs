/*
 * Out-game window whose close handler asks the global window manager to hide it by its ID.
 */
using UnityEngine.UI;
using RenneRa.Window;
using UnityEngine;

public class UI_Window_RelatedClub : WindowOutGame
{
  public UI_Window_RelatedClub(WindowID WndID) : base(WndID, true)
  {
  }

  public void OnBtnClick_Close()
  {
    AbstractGlobalInstance<WindowOutGameManager>.Get().HideWindowLobby(WndID, true);
  }
}
