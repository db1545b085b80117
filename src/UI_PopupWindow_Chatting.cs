/*
 * Runs the lobby chat popup, which has a normal tab and a club tab, each with its own notice list
 * above the chat list. ShowWindow refreshes the lists, hooks the input field's end-of-edit event
 * to sending, and picks the club tab when the player has club info. It also asks ChatDataMgr for
 * notice messages. HideWindow undoes the hook and resets the current group. The current group
 * decides which chat and notice lists are shown, whether the input row or a no-club description
 * appears, and whether a typed message is sent.
 */
using RenneRa.Communication.Lobby_Main;
using System;
using UnityEngine;
using UnityEngine.UI;

public class UI_PopupWindow_Chatting : UI_PopUpWindow_Base
{
	private UILinker Linker;

	public ChatListUI gmNoticeUI;

	public ChatListUI chatListUI;

	public InputField chatInputField;

	public GameObject goInput;

	public GameObject noneClubDescObj;

	public UIComponent_ToggleGroup toggleGroup;

	private const ChatGroupType DEFAULT_CHAT_FILTER = ChatGroupType.Normal;

	private ChatGroupType _curGroupType;

	public UI_PopupWindow_Chatting() : base(RenneRa.Window.WindowID.POPUP_WINDOW_CHATTING, true)
	{
	}

	protected override void InitWindow()
	{
		this.Linker = base.GetComponent<UILinker>();
		if (null != this.Linker)
		{
			this.Linker.LinkAllComponent();
		}
		base.InitWindow();
	}

	public override void ShowWindow(bool isAnimation)
	{
		base.ShowWindow(isAnimation);
		this.RefreshChatList();
		this.ClearInputField();
		if (null != this.chatInputField)
		{
			// A listener is added on every show and HideWindow removes all of them. Show and hide
			// must stay paired, or each message would be sent once per extra listener.
			this.chatInputField.onEndEdit.AddListener(delegate(string _msg)
			{
				this.SendChatMsg(_msg);
			});
		}
		bool isClub_ClubInfo = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.isClub_ClubInfo;
		ChatGroupType group_type = (!isClub_ClubInfo) ? ChatGroupType.Normal : ChatGroupType.Guild;
		this.SetGroup(group_type);
		if (null != this.toggleGroup)
		{
			this.toggleGroup.eventClickToggle = new Action<int, Toggle>(this.OnClickToggle);
			int index = (!isClub_ClubInfo) ? 0 : 1;
			this.toggleGroup.SetToggleOn(index);
		}
		Singleton.Component.SingletonComponent<ChatDataMgr>.Instance.TryRequestNoticeMsg();
		this.UpdateChatInputVisible();
	}

	public override void HideWindow(bool isAnimation)
	{
		// Resetting to Unknown makes the SetGroup call in the next ShowWindow see a change. The
		// lists and input visibility are then rebuilt even if the same tab is chosen again.
		this._curGroupType = ChatGroupType.Unknown;
		if (null != this.toggleGroup)
		{
			this.toggleGroup.Clear();
		}
		if (null != this.chatInputField)
		{
			this.chatInputField.onEndEdit.RemoveAllListeners();
		}
		base.HideWindow(isAnimation);
	}

	private void UpdateChatInputVisible()
	{
		// The input row shows only on the club tab and only for a club member. A player on the
		// club tab without a club sees the description object instead, and on the normal tab both
		// stay hidden.
		bool active = false;
		if (this._curGroupType == ChatGroupType.Guild)
		{
			active = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.isMyClub;
		}
		bool active2 = false;
		if (this._curGroupType == ChatGroupType.Guild && !AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.isMyClub)
		{
			active2 = true;
		}
		Helper_UI.SetActive(this.goInput, active);
		Helper_UI.SetActive(this.noneClubDescObj, active2);
	}

	public void OnBtnClick_Exit()
	{
		AbstractGlobalInstance<WindowOutGameManager>.Get().HideWindowLobby(this.WndID, true);
	}

	private void OnClickToggle(int _index, Toggle _toggle)
	{
		if (this.toggleGroup.IsSameToggle(_index, _toggle))
		{
			switch (_index)
			{
			case 0:
				this.SetGroup(ChatGroupType.Normal);
				break;
			case 1:
				this.SetGroup(ChatGroupType.Guild);
				break;
			}
		}
	}

	private void ClearInputField()
	{
		if (null != this.chatInputField)
		{
			this.chatInputField.text = string.Empty;
		}
	}

	private void SendChatMsg(string _msg)
	{
		this.ClearInputField();
		if (string.IsNullOrEmpty(_msg))
		{
			return;
		}
		// Messages typed on the normal tab are dropped; only club chat is sent.
		if (this._curGroupType == ChatGroupType.Normal)
		{
			return;
		}
		Singleton.Component.SingletonComponent<ChatDataMgr>.Instance.Send_Guild(_msg);
	}

	private void SetGroup(ChatGroupType _group_type)
	{
		if (this._curGroupType != _group_type)
		{
			this._curGroupType = _group_type;
			this.RefreshChatList();
			this.UpdateChatInputVisible();
		}
	}

	private void RefreshChatList()
	{
		if (null != this.chatListUI)
		{
			this.chatListUI.InitChatList(this._curGroupType);
		}
		if (null != this.gmNoticeUI)
		{
			// The notice list follows the chat tab: Notice for the normal tab, and GuildNotice for
			// any other group, including Unknown.
			ChatGroupType group_type = (this._curGroupType != ChatGroupType.Normal) ? ChatGroupType.GuildNotice : ChatGroupType.Notice;
			this.gmNoticeUI.InitChatList(group_type);
		}
	}
}
