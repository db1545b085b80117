/*
 * Shows a notice message for a given time. The notice component receives the text, the duration
 * and CloseWindow, and calling CloseWindow clears the component and hides the window.
 */
using UnityEngine;
using UnityEngine.UI;

using RenneRa.Window;

public class UI_PopupWindow_InGame_Notice : WindowInGame
{
    private UIComponent_Notice _notice = null;

    // Constructor
    public UI_PopupWindow_InGame_Notice()
        : base(WindowID.POPUP_WINDOW_INGAME_NOTICE, false) { }

    public void Init(string _msg, float _sec)
    {
        // The component is looked up once and then cached for later calls.
        if (null == _notice)
            _notice = GetComponent<UIComponent_Notice>();

        if (null != _notice) {
            _notice.Init(_msg, _sec, CloseWindow);
        }
    }

    void CloseWindow()
    {
        if (null != _notice) {
            _notice.Clear();
        }

        HideWindow();
    }
}
