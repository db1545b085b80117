/// <summary>
/// Store notice popup that only registers its window ID with the base popup.
/// </summary>
public class UI_PopUpWindow_Store_Notice : UI_PopUpWindow_Base
{
	public UI_PopUpWindow_Store_Notice() : base(RenneRa.Window.WindowID.POPUP_WINDOW_STORE_NOTICE, true)
	{
	}
}
