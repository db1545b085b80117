/*
 * Hosts the club message list and a text input. Showing the window initialises the message list,
 * and OnSendMessage empties the input field.
 */
using UnityEngine;
using UnityEngine.UI;
using RenneRa.Window;

public class UI_Window_RelatedClub_MessageList : UI_Window_RelatedClub
{
	public InputField inputField;
	public UIComponent_RelatedClub_MessageList messageList;

	public UI_Window_RelatedClub_MessageList() : base(WindowID.RELATED_CLUB_WINDOW_MESSAGE_LIST) { }

	public override void ShowWindow(bool isAnimation)
	{
		base.ShowWindow(isAnimation);

		Init();
	}

	private void Init()
	{
		if (null != messageList)
		{
			messageList.Init();
		}
	}

	public void OnSendMessage()
	{
		if (null != inputField)
		{
			inputField.text = string.Empty;
		}
	}
}
