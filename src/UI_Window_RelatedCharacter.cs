/*
 * An out-of-game window whose close button has the shared out-game manager hide it in the lobby.
 */
using UnityEngine;
using RenneRa.Window;

public class UI_Window_RelatedCharacter : WindowOutGame
{
    public UI_Window_RelatedCharacter(WindowID WndID) : base(WndID, true)
    {
    }

    public virtual void OnBtnClick_Close()
    {
        // Hiding goes through the global manager instance, keyed by this window's own id.
        AbstractGlobalInstance<WindowOutGameManager>.Get().HideWindowLobby(WndID, true);
    }
}
