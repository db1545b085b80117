/*
 * Text widget for user-name elements that also reacts to clicks. The name colour is chosen from
 * the element's flags, and the widget leaves 10 units of space after itself in the group layout.
 * Clicking opens the clicked user's profile through UI_PopupWindow_Profile.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]	// string은 Text 객체로만 사용해야 함
public sealed class ChatElementUI_User : ChatElementUI, IPointerClickHandler
{
	Text _textTarget;

	/// <summary>
	/// Both layout passes in ChatElementGroupUI add these 10 units after the name, separating the
	/// nickname from the text that follows.
	/// </summary>
	public override float GetOffset_Right()
	{
		return 10f;
	}

	protected override ChatElementType GetFixedElementType()
	{
		return ChatElementType.User;
	}

	protected override void OnAwake()
	{
		_textTarget = GetComponent<Text>();

		SetFont(_textTarget);
	}

	protected override void InitElement()
	{
		_textTarget = GetComponent<Text>();
		if(null != _textTarget)
		{
            // The opponent colour takes priority over the guild-event colour, which takes priority
            // over the element's own colour.
            _textTarget.color = chatElement.IsGuildOpponent ? DefChatColor.DEF_COLOR_OPPONENT : chatElement.IsGuildEventMsg ? DefChatColor.DEF_COLOR_GUILD_EVENT : chatElement.elementColor;
            _textTarget.text = chatElement.GetString();
            
			float width = _textTarget.preferredWidth;
			elementTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, width);
			elementTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, _textTarget.preferredHeight);
		}
	}
	
	protected override void ClearElement()
	{
	}

	protected override void UpdateSize()
	{
		SetSizeFromTarget(_textTarget);
	}

	/// <summary>
	/// Does nothing for a non-positive account ID, a missing lobby manager or status, or the local
	/// player's own ID.
	/// </summary>
	public void OnPointerClick(PointerEventData eventData)
	{
		ChatElement_User w_user = (ChatElement_User)chatElement;
		if(null == w_user)
			return;

		// 계정일때만 처리
		if(w_user.accountID <= 0)
			return;

		LobbyManager w_lobbyManager = AbstractGlobalInstance<LobbyManager>.Get();
		if(null == w_lobbyManager)
			return;

		ClientLobbyStatus w_lobbyStatus = w_lobbyManager.LobbyStatus;
		if(null == w_lobbyStatus)
			return;

		long _my_user_id = w_lobbyStatus.GetAccountSerialID();
		if(_my_user_id == w_user.accountID)
			return;

		UI_PopupWindow_Profile.RequestUserInfo(w_user.accountID, RenneRa.Window.WindowID.POPUP_WINDOW_CHATTING);
	}

	public override Text GetText()
	{
		if(null != _textTarget)
		{
			return _textTarget;
		}

		return null;
	}
}
