using UnityEngine.EventSystems;

/// <summary>
/// The paging scroll view of the lobby's five swipe pages. Its page numbers are the main
/// controller's SW_WindowType values, centred on the world tour page; a drag by the player
/// tells the controller which page is shown.
/// </summary>
public class PagingScrollViewController : UIPagingScrollView, IBeginDragHandler
{
	/// <summary>
	/// SW_WINDOW_WORLDTOUR (0) is the third page.
	/// </summary>
	const int CENTER_PAGE = 2;

	public void SetPagingScrollView_Toggle(int _sw_window_type)
	{
		MovePage(_sw_window_type + CENTER_PAGE);
	}

	public void OnBeginDrag(PointerEventData eventData)
	{
		UI_Window_Main_Controller controller = AbstractGlobalInstance<LobbyUI>.Get()._Controller;
		if (null != controller)
			controller.ActivationSwipeWindow(CurrentPage, true);
	}

	public override void OnEndDrag(PointerEventData eventData)
	{
		base.OnEndDrag(eventData);

		UI_Window_Main_Controller controller = AbstractGlobalInstance<LobbyUI>.Get()._Controller;
		if (null != controller)
		{
			controller.SetPagingScrollView(CurrentPage);
			controller.SetCurrentPageUI(CurrentPage);
		}
	}
}
