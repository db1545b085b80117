/*
 * Out-of-game notice window that passes its message and display time to its UIComponent_Notice;
 * the component calls CloseWindow back, which clears the component and hides the window.
 */
using UnityEngine.UI;
using Singleton.Data;

public class UI_PopUpWindow_Notice : WindowOutGame
{
    private UIComponent_Notice _notice;

    //=================================================
    // Constants
    //=================================================
    public UI_PopUpWindow_Notice() : base(RenneRa.Window.WindowID.POPUP_WINDOW_OUTGAME_NOTICE, false)
    {

    }

    public void Init(string _msg, float _sec)
    {
        if (null == _notice)
        {
            // Looked up on the first Init and cached for later calls.
            _notice = GetComponent<UIComponent_Notice>();
        }

        if (null != _notice)
        {
            _notice.Init(_msg, _sec, CloseWindow);
        }
    }

    private void CloseWindow()
    {
        if (null != _notice)
        {
            _notice.Clear();
        }

        HideWindow(true);
    }
}
