using System;
using System.Collections.Generic;
using UnityEngine;
using RenneRa.Window;
using common.net.msg.web.response;

/// <summary>Where a character stands in the office view of the lobby.</summary>
[Serializable]
public class LobbyEditCharacter
{
	public Vector3 Position;
	public common.logic.game.LookDirection LookDir;
}

/// <summary>
/// Lobby scene manager: the account state (ClientLobbyStatus, kept while the client runs so the
/// lobby finds it again after a game), the server clock, and the refresh of the lobby windows
/// when server data changes.
/// </summary>
public class LobbyManager : AbstractGlobalInstance<LobbyManager>
{
	static ClientLobbyStatus _lobbyStatus = new ClientLobbyStatus();
	static DateTime _startServerTime = DateTime.Now;
	static DateTime _startLocalTime = DateTime.Now;

	/// <summary>Office slots of the characters, set on the scene's component; every office uses them.</summary>
	public LobbyEditCharacter[] EditCharacters = new LobbyEditCharacter[0];

	public ClientLobbyStatus LobbyStatus { get { return _lobbyStatus; } }
	public bool IsEntryLobby { get; private set; }

	/// <summary>Server time at login.</summary>
	public DateTime StartServerTime { get { return _startServerTime; } }
	public DateTime CurrentServerTime { get { return _startServerTime + (DateTime.Now - _startLocalTime); } }

	static WindowOutGameManager Windows
	{
		get { return AbstractGlobalInstance<WindowOutGameManager>.Get(); }
	}

	void Awake()
	{
		if (Singleton.Component.SingletonComponent<LoadTaskMgr>.Instance.isFirstLobby)
			_lobbyStatus = new ClientLobbyStatus();
	}

	void SetServerTime(DateTime _server_time)
	{
		_startLocalTime = DateTime.Now;
		_startServerTime = (DateTime.MinValue == _server_time) ? _startLocalTime : _server_time;
	}

	public void SetAccountData(account_login _response)
	{
		SetServerTime(_response.local_datetime);
		LobbyStatus.SetData(_response);
	}

	public void SetAccountData(account_login_dev _response)
	{
		SetServerTime(_response.local_datetime);
		LobbyStatus.SetData(_response);
	}

	public void SetAccountData(account_relogin _response)
	{
		LobbyStatus.SetData(_response);
	}

	/// <summary>After login (and the shop list): shows the lobby and fills it from the account.</summary>
	public void EntryToTheLobby()
	{
		IsEntryLobby = true;
		WindowOutGameManager windows = Windows;
		if (null == windows)
			return;
		windows.ShowWindowLobby(WindowID.MAIN_WINDOW_CONTROLLER, false);
		ReceiveControllerServerData();
		AbstractGlobalInstance<LobbyUI>.Get().ShowAutoPopups();
	}

	public void ReceiveUIServerData(WindowID _id)
	{
		WindowOutGameManager windows = Windows;
		WindowOutGame window = (null != windows) ? windows.GetWindow(_id) as WindowOutGame : null;
		if (null != window)
			window.ReceiveServerData();
	}

	public void ReceiveControllerServerData()
	{
		ReceiveUIServerData(WindowID.MAIN_WINDOW_CONTROLLER);
	}

	public void ReceiveUIServerData_WorldTour()
	{
		ReceiveUIServerData(WindowID.SWIPE_WINDOW_WORLDTOUR);
	}

	public void ReceiveUIServerData_AllSwipeWindow()
	{
		WindowOutGameManager windows = Windows;
		if (null == windows)
			return;
		List<WindowID> ids = new List<WindowID>();
		windows.GetAllRegistedWindowID_Swipe(ref ids);
		for (int i = 0; i < ids.Count; ++i)
			ReceiveUIServerData(ids[i]);
	}

	/// <summary>Refreshes the lobby page that shows what a reward of this type changed.</summary>
	public void ReceiveUIServerData_RewardType(GDE_RewardType _reward_type)
	{
		switch (_reward_type)
		{
			case GDE_RewardType.GDE_RT_Character:
			case GDE_RewardType.GDE_RT_Dice:
			case GDE_RewardType.GDE_RT_CharItem:
			case GDE_RewardType.GDE_RT_CharItemSet:
				ReceiveUIServerData(WindowID.SWIPE_WINDOW_CHARACTER);
				break;
			case GDE_RewardType.GDE_RT_StarCard:
			case GDE_RewardType.GDE_RT_CardBack:
			case GDE_RewardType.GDE_RT_Stardust:
			case GDE_RewardType.GDE_RT_CardPiece:
			case GDE_RewardType.GDE_RT_RCardSelect:
			case GDE_RewardType.GDE_RT_RcardRandom:
				ReceiveUIServerData(WindowID.SWIPE_WINDOW_CARDDECK);
				break;
			default:
				ReceiveControllerServerData();
				break;
		}
	}

	/// <summary>Reloads the list of a lobby window; _index >= 0 updates one row where the window can.</summary>
	public void TryListUpdate(WindowID _id, int _index = -1)
	{
		WindowOutGameManager windows = Windows;
		WindowBase window = (null != windows) ? windows.GetWindow(_id) : null;
		if (window is UI_Window_RelatedWorldTour_MailBox)
			((UI_Window_RelatedWorldTour_MailBox)window).TryListUpdate();
		else if (window is UI_Window_RelatedWorldTour_Mission)
			((UI_Window_RelatedWorldTour_Mission)window).TryCurViewDataList();
		else if (window is UI_Window_RelatedWorldTour_Friend)
			((UI_Window_RelatedWorldTour_Friend)window).TryListUpdate(_index);
	}

	public LobbyEditCharacter GetEditCharacter(int _office_id, int _index)
	{
		return (0 <= _index && _index < EditCharacters.Length && null != EditCharacters[_index]) ? EditCharacters[_index] : new LobbyEditCharacter();
	}

	/// <summary>
	/// Enters a game of this game info: the match connection (NetProcessorManager) finds the game
	/// and the game scene is loaded when it has.
	/// </summary>
	public void GoToInGame(int _game_info_id, NetProcessorManager.NetProcessorType _type)
	{
		SceneSharedData shared = SceneSharedData.Instance;
		shared.GameInfoID = _game_info_id;
		shared.IsTutorial = false;
		AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowMatchingLoading();
		Singleton.Component.SingletonComponent<NetProcessorManager>.Instance.StartNetProcess(_type, OnCompleteNetProcessor_Match);
	}

	void OnCompleteNetProcessor_Match(int _is_matched)
	{
		if (0 < _is_matched)
			Singleton.Component.SingletonComponent<LoadTaskMgr>.Instance.MakeTask_GotoGame(LoadPageType.LoadPage_GameTipImg);
		else
			AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_HideMatchingLoading();
	}

	/// <summary>The party the player is in was matched: the notice holds the game server to enter.</summary>
	public void OnNetEvent_NotifySucceedPartyMatch(common.net.msg.game.cm2c.ntf_succeed_party_match _msg)
	{
		SceneSharedData shared = SceneSharedData.Instance;
		shared.IsTutorial = false;
		shared.GameSrvInfo = new Network.Game.ConnectionInfo(_msg.ip, _msg.port, _msg.stage_uid);
		Singleton.Component.SingletonComponent<LoadTaskMgr>.Instance.MakeTask_GotoGame(LoadPageType.LoadPage_GameTipImg);
	}

	/// <summary>The community plug-in (Naver Cafe) is not part of this client: nothing opens.</summary>
	public void OpenNaverCafePlug()
	{
		Debug.Log("LobbyManager.OpenNaverCafePlug: no community plug-in.");
	}
}
