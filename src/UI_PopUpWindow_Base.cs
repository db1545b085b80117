/*
 * Base for out-of-game popup windows; it passes the window ID and escape flag (default true) to
 * WindowOutGame.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using RenneRa.GameStateManager;

public class UI_PopUpWindow_Base : WindowOutGame {
    //----------------------------------------------------------------
    // 생성자

    public UI_PopUpWindow_Base( RenneRa.Window.WindowID WndID, bool IsEscape = true ) : base( WndID, IsEscape ) {
    }

    //----------------------------------------------------------------

    public void OnBtnClick_Close() {
        // The close button routes through the manager with animation instead of hiding the window
        // itself.
        AbstractGlobalInstance<WindowOutGameManager>.Get().HideWindowLobby(WndID, true);
    }
}
