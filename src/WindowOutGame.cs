using System.Collections;
using RenneRa.Window;

/// <summary>
/// Base of every lobby window. WindowOutGameManager shows and hides them through
/// DisplayWindowOutGame; LobbyManager hands server data on, and the main controller drives the
/// swipe pages through the hooks below.
/// </summary>
public class WindowOutGame : WindowBase
{
    public WindowOutGame(WindowID WndID, bool IsEscape = true) : base(WndID, IsEscape)
    {
    }

    public virtual void ShowWindow(bool isAnimation = true)
    {
        OpenWindow(isAnimation);
    }

    public virtual void HideWindow(bool isAnimation = true)
    {
        CloseWindow(isAnimation);
    }

    public virtual void ReceiveServerData()
    {
    }

    public virtual void RefreshStatusValue()
    {
    }

    /// <summary>
    /// A swipe page is switched on while it is on screen or next to it while sliding; the pages
    /// show or hide their own frame.
    /// </summary>
    public virtual void SwipeWindowActivation(bool isActive)
    {
    }

    /// <summary>
    /// Runs once every lobby window exists, so a window may look up the others here.
    /// </summary>
    public virtual void Initialize_AfterAwake()
    {
    }

    public virtual IEnumerator Initialize_AfterAwake_Async()
    {
        Initialize_AfterAwake();
        yield break;
    }
}
