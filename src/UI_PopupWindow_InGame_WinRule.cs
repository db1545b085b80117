/*
 * Rule popup whose only action, the OK button, hides it.
 */
using UnityEngine;

using RenneRa.Window;

public class UI_PopupWindow_InGame_WinRule : WindowInGame
{
    // Constructor
    public UI_PopupWindow_InGame_WinRule()
        : base(WindowID.POPUP_WINDOW_INGAME_WINRULE, true) { }

    public void OnBtnClick_OK()
    {
        HideWindow();
    }
}
