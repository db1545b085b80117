using RenneRa.Window;

/// <summary>
/// Window DisplayWindowStackable pushes onto and pops off its stack.
/// </summary>
public class WindowStackable : WindowBase
{
    public WindowStackable(WindowID WndID, bool IsEscape) : base(WndID, IsEscape)
    {
    }

    public virtual void OnPushed()
    {
        OpenWindow(true);
    }

    public virtual void OnPopped()
    {
        CloseWindow(true);
    }
}
