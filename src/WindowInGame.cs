using RenneRa.Window;

/// <summary>
/// Base of every in-game window. WindowInGameManager shows and hides them through
/// DisplayWindowInGame; the windows extend ShowWindow/HideWindow and call the base.
/// </summary>
public class WindowInGame : WindowBase
{
    public WindowInGame(WindowID WndID, bool IsEscape = false) : base(WndID, IsEscape)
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
}
