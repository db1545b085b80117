/*
 * A popup window that is always built as escape-closable and, whenever hidden, drops its ID from
 * the lobby's auto-popup list.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using RenneRa.GameStateManager;

public class UI_AutoPopupWindow_Base : UI_PopUpWindow_Base {
    //----------------------------------------------------------------
    // 생성자

    public UI_AutoPopupWindow_Base( RenneRa.Window.WindowID WndID ) : base( WndID, true ) {
    }

    //----------------------------------------------------------------

    public override void HideWindow( bool isAnimation ) {
        // Runs before the base hide on every call, whether or not the hide is animated.
        AbstractGlobalInstance<LobbyUI>.Get().RemoveAutoPopup( WndID );
        base.HideWindow( isAnimation );
    }
}
