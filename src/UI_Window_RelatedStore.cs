/*
 * Out-of-game window whose close button asks the shared window manager to hide it by its window
 * ID.
 */
using RenneRa.Window;

public class UI_Window_RelatedStore : WindowOutGame
{
    public UI_Window_RelatedStore(WindowID WndID) : base(WndID, true)
    {
    }

    public void OnBtnClick_Close()
    {
        AbstractGlobalInstance<WindowOutGameManager>.Get().HideWindowLobby(this.WndID, true);
    }
}
