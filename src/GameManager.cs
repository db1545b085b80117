/*
 * Runs one client game session as a state machine advanced by server messages: Init picks the
 * starting PlayStep from the play mode, and the ready, turn-order and start notifications each
 * check CurStep before moving it toward RUNNING, logging an error when one arrives out of order.
 * After a dropped connection, the client either waits in TRY_AGAIN_REENTER and sends a reenter
 * request once connected, or rebuilds its state once NetCommandMgr has cleared pending commands.
 * Each frame, Update drains queued game operations and player actions, recomputes server-aligned
 * time, drives the ping loop and ticks the replay player. GameStatus, MoneyCalculator and the
 * server time offset are shared state that StartGame or reentry must fill before later handlers
 * read them.
 */
using System;
using UnityEngine;

using Network;
using common.net.msg;
using common.net.msg.game;
using common.protocol;
using static common.protocol.g2c;

using Protocol_AllMsg_Game;

using common;
using common.util;
using common.dto.game;
using common.logic.game;

using Singleton.Component;
using Singleton.Data;


//--------------------------------------------------
public class GameManager : AbstractGlobalInstance<GameManager>
{
//////////////////////////////////////////////////////////////////
// Play Flow Step
	public enum GamePlayMode
	{
		PLAY = 0,
		TEST,
		REPLAY,
	};
	public enum PlayStep
	{
		NONE							= 0,
		TRY_AGAIN_REENTER				= 1,
		WAIT_READYGAME					= 2,
		WAIT_TURNORDER_RESULT			= 3,
		WAIT_STARTGAME					= 4,
		STARTGAME						= 5,
		RUNNING							= 6,
	};
	/// <summary>
	/// Seconds that must build up in TRY_AGAIN_REENTER before a reenter request is sent.
	/// </summary>
	const float													TRY_AGAIN_REENTER_TIME			= 3.0f;	// 3 seconds
	/// <summary>
	/// Grows by deltaTime each frame while retrying and is set back to 0 only when a request is
	/// sent, so time spent waiting for a reply counts toward the next attempt.
	/// </summary>
	float														ReenterWaitTime					= 0f;
	/// <summary>
	/// While true, no further reenter request is sent; OnNetEvent_Response_Reenter clears it on any
	/// result, so at most one request is outstanding.
	/// </summary>
	bool														ReenterRequested				= false;
	/// <summary>
	/// Holds the reenter reply while NetCommandMgr clears its queue; OnClearNotPorcessedCommand
	/// consumes it and sets it to null.
	/// </summary>
	common.protocol.g2c.rep_reenter_stage						__reenter_info					= default(common.protocol.g2c.rep_reenter_stage);

	public PlayStep												CurStep							= PlayStep.NONE;
	public GamePlayMode											PlayMode							{ get; private set; }
	public ClientGameStatus										GameStatus						{ get; private set; }
	public GameMoneyCalculator_Client							MoneyCalculator					{ get; private set; }
	public long													MyID							{ get; protected set; }

	public void SetMyID(long MyID)
	{
		this.MyID = MyID;
	}

	public bool IsGameStarted																{ get; protected set; }
	public bool IsGameEnd																	{ get; protected set; }

	/// <summary>
	/// Pre-incremented before each ping, so the first seqid sent is 1.
	/// </summary>
	int															_last_sending_seq				= 0;
	/// <summary>
	/// True from SendPing until a pong arrives; while true, CheckPing sends nothing.
	/// </summary>
	bool														_is_sent						= false;
	/// <summary>
	/// MinValue means no ping since the last reset; IsPingPongError reports no error in that state,
	/// and CheckPing sends at once because the elapsed time is huge.
	/// </summary>
	DateTime													_last_ping_time					= DateTime.MinValue;
	/// <summary>
	/// Counts consecutive ping timeouts; a pong zeroes it, and a third timeout makes
	/// IsPingPongError return true.
	/// </summary>
	int															_ping_err_count					= 0;

//----------------------------------------
	void Update()
	{
		UpdateStep();
		
		if(GameStatus != null)
			GameStatus.UpdateGameStatus();

		// Commands run before UpdatePlayTime, so CurrentServerTime read while they are processed
		// is last frame's value, or the one set by SetServerTime.
		UpdateNetCommandManager();
		UpdatePlayTime();

		CheckPing();

		CheckRecordAndReplayInput();
		// RecordPlayer is dereferenced every frame, so Init must run before the first Update.
		UpdateForGameReplay();
	}

	/// <summary>
	/// The recorder and replay player are created in every mode. REPLAY skips the ready and
	/// turn-order exchange and waits straight for the start message; SkipFrameNo is used only in
	/// that mode.
	/// </summary>
	public void Init(GamePlayMode Mode, int SkipFrameNo)
	{
		IsGameStarted = false;
		IsGameEnd = false;
		this.PlayMode = Mode;

		this.Recorder = new ClientGameRecorder(this);
		this.RecordPlayer = new ClientGameRecordPlayer(this);

		this.GameStatus = new ClientGameStatus();
		this.SetMyID(SceneSharedData.Instance.MyID);

		if (this.PlayMode != GamePlayMode.REPLAY)
		{
			this.CurStep = PlayStep.WAIT_READYGAME;
		}
		else
		{
			this.RecordPlayer.SetSkipFrameNO(SkipFrameNo);
			this.RecordPlayer.StartReplay();

			this.CurStep = PlayStep.WAIT_STARTGAME;
		}		
	}


	//--------------------------------------------------
	// Play Control
	public void GoToLobby()
	{
		SingletonComponent<LoadTaskMgr>.Instance.MakeTask_GotoLobby(LoadPageType.LoadPage_GameTipImg);
	}

	void ReadyGame(ntf_ready_game info)
	{
		// GameStatus comes from Init, so Init must run before the ready message is handled.
		AbstractGlobalInstance<GamePlayerManager>.Get().CreateAllPlayers(info.all_users);
		GameStatus.GameInfo  = GameDB.instance.FindGameInfo(info.map_index);

		AbstractGlobalInstance<GameUI>.Get().ShowGameStepWindow_ReadyGame_ShowAllPlayer_SetData(info);
	}

	void ShowAllPlayer()
	{
		GameController.isReadyAllPlayers = true; //카드 테이블 셔플 레츠고~!
		AbstractGlobalInstance<GameUI>.Get().ShowGameStepWindow_ReadyGame_ShowAllPlayer_Show();
	}

	void TurnOrderResult(ntf_select_player_turn_order_result result)
	{
		AbstractGlobalInstance<ClientGamePlayerActionController>.Get().OnExtraEvent_PLAYORDER_CARD_SELECT_SetResult( result.user_order);
	}

	void TurnOrderSelect(ntf_select_player_turn_order info)
	{
		AbstractGlobalInstance<ClientGamePlayerActionController>.Get().OnExtraEvent_PLAYORDER_CARD_SELECT_Select( info.user, info.card_no);
	}

	void StartGame(ntf_start_game info)
	{
		// Status is loaded first because player and UI init, the money calculator and the
		// turn-player notification below all read it.
		GameStatus.In_FromNetData(new game_status(info.game_status));
		SetServerTime(new DateTime(info.game_start_time_utc, DateTimeKind.Utc));

		//
		AbstractGlobalInstance<GamePlayerManager>.Get().Init();
		AbstractGlobalInstance<GameUI>		   .Get().InitializeGameUI();

		AbstractGlobalInstance<GameMapManager>.Get().SetTouchEnable();

		// The calculator works on this GameStatus and takes the block id of the map's global TV
		// station, so the map must be loaded by now.
		MoneyCalculator = new GameMoneyCalculator_Client(this.GameStatus, GameDB.instance, AbstractGlobalInstance<GameMapManager>.Get().GetBlock_GlobalTVStation().BlockID);
		
		AbstractGlobalInstance<GameMapManager>.Get().OnStartGame();

		// Only live play records; TEST and REPLAY do not.
		if (PlayMode == GamePlayMode.PLAY)
		{
			Recorder.SetStartGame();
		}

		AbstractGlobalInstance<GamePlayerManager>.Get().OnChangedTurnPlayer(GameStatus.Global.turn_user_id);

		IsGameStarted = true;

		GameStart_Sound();

		// A replay has no game server, hence no stage to show.
		if(!SceneSharedData.Instance.IsTutorial && SceneSharedData.Instance.GameSrvInfo != null)
		{
			UI_Window_Main_BlockToolTipButton ui = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(RenneRa.Window.WindowID.MAIN_WINDOW_BLOCK_TOOLTIP_BUTTON) as UI_Window_Main_BlockToolTipButton;
			ui.SetWindowData(SceneSharedData.Instance.GameSrvInfo.StageUID);
		}
	}

	void GameStart_Sound()
	{
		string artistPrefix = GetArtistPrefix();
		// The artist voice plays only when it was bought and the character has a non-empty prefix;
		// otherwise the normal start voice plays.
		if (IsPurchasedArtistVoice() && !string.IsNullOrEmpty(artistPrefix))
		{
			PlaySound_Character.Play_SystemVoice(PlaySound_Character.SystemVoiceType.SYSTEM_ARTIST_GAME_START, artistPrefix);
		}
		else
		{
			PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_NORMAL_GAME_START);
		}
	}

	/// <summary>
	/// Returns false when the local player or its user_info is missing.
	/// </summary>
	bool IsPurchasedArtistVoice()
	{
		GamePlayer me = GamePlayerManager.Get().GetMe();
		if (null != me)
		{
			user_info userinfo = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(me.UserID);
			if (userinfo != null)
			{
				return userinfo.buying_voice;
			}
		}
		return false;
	}

	/// <summary>
	/// Returns an empty string when the player, user_info or character entry is missing, which
	/// sends GameStart_Sound to the normal voice.
	/// </summary>
	string GetArtistPrefix()
	{
		GamePlayer me = GamePlayerManager.Get().GetMe();
		if (null != me)
		{
			user_info userinfo = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(me.UserID);
			if(userinfo != null)
			{
				GDS_ClientDefine.GDS_Character chaInfo = GameDB.instance.FindCharacter(userinfo.character_id);
				if(chaInfo != null)
				{
					return chaInfo.ArtistPrefix;
				}
			}
		}
		return string.Empty;
	}


	/// <summary>
	/// Only stores the reply here; the rebuild runs in the callback that ClearForReconnect invokes
	/// after the pending commands are dropped.
	/// </summary>
	public void StartGameForReEnter(rep_reenter_stage info)
	{
		__reenter_info = info;
		GameManager.Get().NetCommandMgr.ClearForReconnect(OnClearNotPorcessedCommand);
	}
	void OnClearNotPorcessedCommand()
	{
		__StartGameForReEnter(__reenter_info);
		__reenter_info = null;
	}
	void __StartGameForReEnter(rep_reenter_stage info)
	{
		// The offset is taken from the server's current time, not the start time, so GamePlayTime
		// at once reflects time already played.
		SetServerTime_ReEnter(new DateTime(info.game_start_time_utc, DateTimeKind.Utc), new DateTime(info.game_current_time_utc, DateTimeKind.Utc));

		// Drops ping state from before the disconnect so old timeouts do not count.
		ResetPingPong();

		// The client never received the start message: this branch follows StartGame, but takes
		// GameInfo from SceneSharedData.GameInfoID, calls OnReStartGame, and neither starts the
		// recorder nor plays the start voice.
		if (IsGameStarted == false)
		{
			SetMyID(SceneSharedData.Instance.MyID);

			GameStatus.GameInfo = GameDB.instance.FindGameInfo(SceneSharedData.Instance.GameInfoID);
			GameStatus.In_FromNetData(new game_status(info.game_status));

			AbstractGlobalInstance<GamePlayerManager>.Get().Init();
			AbstractGlobalInstance<GameUI>.Get().InitializeGameUI();	
	
			AbstractGlobalInstance<GameMapManager>.Get().SetTouchEnable();

			MoneyCalculator = new GameMoneyCalculator_Client(this.GameStatus, GameDB.instance, AbstractGlobalInstance<GameMapManager>.Get().GetBlock_GlobalTVStation().BlockID);
			
			IsGameStarted = true;
			GameController.isReadyAllPlayers = true; //카드 테이블 셔플 레츠고~!
			AbstractGlobalInstance<GameMapManager>.Get().OnReStartGame();
		}
		else
		{
			// The game already started here, so existing players and UI are refreshed from the new
			// status instead of being rebuilt.
			SetMyID(SceneSharedData.Instance.MyID);

			GameStatus.In_FromNetData(new game_status(info.game_status));

			AbstractGlobalInstance<GamePlayerManager>.Get().ApplyGameStatus();
			AbstractGlobalInstance<GameUI>.Get().RestartAllGameUI();
			AbstractGlobalInstance<GameMapManager>.Get().OnReStartGame();

		}

		AbstractGlobalInstance<GamePlayerManager>.Get().OnChangedTurnPlayer(GameStatus.Global.turn_user_id);

		AbstractGlobalInstance<UINetwork_ReenterGame>.Get().Hide();

		// Unlike StartGame, no tutorial or null check guards this, so GameSrvInfo must be set on
		// every reentry path.
		UI_Window_Main_BlockToolTipButton ui = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(RenneRa.Window.WindowID.MAIN_WINDOW_BLOCK_TOOLTIP_BUTTON) as UI_Window_Main_BlockToolTipButton;
		ui.SetWindowData(SceneSharedData.Instance.GameSrvInfo.StageUID);
	}

	void UpdateStep()
	{
		// Only TRY_AGAIN_REENTER does work per frame; the other step handlers have empty bodies
		// and NONE matches no case.
		switch(CurStep)
		{
		case PlayStep.TRY_AGAIN_REENTER:		UpdateStep_TryAgainReenter();	break;
		case PlayStep.WAIT_READYGAME:			UpdateStep_WAIT_READYGAME();	break;
		case PlayStep.WAIT_TURNORDER_RESULT:	UpdateStep_WAIT_READYGAME();	break;
		case PlayStep.WAIT_STARTGAME:			UpdateStep_WAIT_STARTGAME();	break;
		case PlayStep.STARTGAME:				UpdateStep_STARTGAME();			break;
		case PlayStep.RUNNING:					UpdateStep_RUNNING();			break;
		}
	}

	void UpdateStep_TryAgainReenter()
	{
		ReenterWaitTime += UnityEngine.Time.deltaTime;

		// When disconnected, the wait still grows, so the request goes out on the first connected
		// frame after 3 s; at 60 fps that is about 180 frames.
		if(ReenterWaitTime >= TRY_AGAIN_REENTER_TIME && ReenterRequested == false && SingletonComponent<Network.Game.GameHandler>.Instance.connected == true )
		{
			common.protocol.c2g.req_reenter_stage req = new common.protocol.c2g.req_reenter_stage();
			req.device_id = SceneSharedData.Instance.DeviceID;
			req.web_session_id = SingletonComponent<Network.Web.WebHandler>.Instance.session_id();
			req.stage_uid = SceneSharedData.Instance.GameSrvInfo.StageUID;

			SingletonComponent<Network.Game.GameHandler>.Instance.try_send( req.msg_id, req );

			ReenterWaitTime = 0;
			ReenterRequested = true;
		}
	}

	void UpdateStep_WAIT_READYGAME()
	{

	}

	void UpdateStep_WAIT_TURNORDER_RESULT()
	{

	}

	void UpdateStep_WAIT_STARTGAME()
	{

	}
	
	void UpdateStep_STARTGAME()
	{

	}

	void UpdateStep_RUNNING()
	{

	}

	/// <summary>
	/// Builds a GameObject at the origin holding the manager, only when Get returns null.
	/// </summary>
	public static void CreateInstance()
	{
		if(GameManager.Get() == null)
		{
			GameObject obj = new GameObject("__GAME_MANAGER");
			obj.transform.position = Vector3.zero;
			obj.AddComponent<GameManager>();
		}
	}


//////////////////////////////////////////////////////////////////
// 게임 로직 동기화
	public void AddGameOperation(ntf_game_operation msg)
	{
		NetCommandMgr.AddNetCommand_GameOp(msg);
	}


	public void PlayerTurnStart(long Who, int TurnNO)
	{
		// Turn data goes into the shared status before the player manager is notified, so
		// listeners read the new turn.
		GameStatus.Global.turn_user_id = Who;
		GameStatus.Global.game_turn_no = TurnNO;

		AbstractGlobalInstance<GamePlayerManager>.Get().OnChangedTurnPlayer(Who);
	}

//////////////////////////////////////////////////////////////////
// Net Command

	//
	protected NetCommandManager												NetCommandMgr = new NetCommandManager();

	protected void UpdateNetCommandManager()
	{
		NetCommandMgr.ProcessNetCommands();
	}

	public void SetForceSyncFastTime(float fast_mode_time)
	{
		NetCommandMgr.SetForceSyncFastTime(fast_mode_time);
	}

	public void OnNetEvent_ResponseJoinStage(common.protocol.g2c.rep_join_stage data)
	{
		// succeed leaves CurStep alone; try_again_reenter starts the retry loop; any other result
		// clears the reenter flag, closes the connection and loads the lobby.
		switch ((result_code)data.result)
		{
		case result_code.succeed:
			break;
		case result_code.try_again_reenter:
			CurStep = PlayStep.TRY_AGAIN_REENTER;
			break;
		default:
			SceneSharedData.Instance.GameSrvInfo.Reenter = false;
			SingletonComponent<Network.Game.GameHandler>.Instance.CloseNow();			
			SingletonComponent<LoadTaskMgr>.Instance.MakeTask_GotoLobby(LoadPageType.LoadPage_GameTipImg);
			break;
		}
	}

	/// <summary>
	/// Live flow: WAIT_READYGAME, then WAIT_TURNORDER_RESULT after ready, WAIT_STARTGAME after the
	/// turn-order result, and RUNNING after start. Show-all-players and turn-order-select messages
	/// are accepted during WAIT_TURNORDER_RESULT without changing the step.
	/// </summary>
	public void OnNetEvent_ReadyGame(ntf_ready_game info)
	{
		if (CurStep == PlayStep.WAIT_READYGAME)
		{
			ReadyGame(info);
			CurStep = PlayStep.WAIT_TURNORDER_RESULT;
		}
		else
		{
			common.log.error("GameManager.SET_PLAY_STEP_INFO_ReadyGame --  CurrentStep is not WAIT_READYGAME");
		}
	}

	public void OnNetEvent_ShowAllPlayer(ntf_show_all_player info)
	{
		if (CurStep == PlayStep.WAIT_TURNORDER_RESULT)
		{
			ShowAllPlayer();
		}
		else
		{
			common.log.error("GameManager.SET_PLAY_STEP_INFO_ReadyGame --  CurrentStep is not WAIT_TURNORDER_RESULT");
		}
	}

	public void OnNetEvent_TurnOrderResult(ntf_select_player_turn_order_result result)
	{
		if (CurStep == PlayStep.WAIT_TURNORDER_RESULT)
		{
			TurnOrderResult(result);
			CurStep = PlayStep.WAIT_STARTGAME;
		}
		else
		{
			common.log.error("GameManager.SET_PLAY_STEP_INFO_ReadyGame --  CurrentStep is not WAIT_READYGAME");
		}
	}

	public void OnNetEvent_TurnOrderSelect(ntf_select_player_turn_order info)
	{
		if (CurStep == PlayStep.WAIT_TURNORDER_RESULT)
		{
			TurnOrderSelect( info);
		}
		else
		{
			common.log.error("OnNetEvent_TurnOrderSelect() --> Check Step");
		}
	}

	public void OnNetEvent_StartGame(ntf_start_game info)
	{
		if (CurStep == PlayStep.WAIT_STARTGAME)
		{
			StartGame(info);
			CurStep = PlayStep.RUNNING;
		}
		else
		{
			common.log.error("GameManager.SET_PLAY_STEP_INFO_StartGame --  CurrentStep is not WAIT_STARTGAME");
		}
	}

	public void OnNetEvent_Response_Reenter(rep_reenter_stage info)
	{
		ReenterRequested = false;
		switch((result_code)info.result)
		{
		case result_code.succeed:
			// Success is accepted only before the ready message or while retrying; any other step
			// just logs.
			if(CurStep == PlayStep.WAIT_READYGAME
			|| CurStep == PlayStep.TRY_AGAIN_REENTER)
			{
				StartGameForReEnter(info);
				CurStep = PlayStep.RUNNING;
			}
			else
			{
				common.log.error("GameManager.SET_PLAY_STEP_INFO_StartGame --  CurrentStep is not WAIT_READYGAME");
			}
			break;

		case result_code.try_again_reenter:
			// The wait time is not reset here. For example, a request sent at t=3 s that gets this
			// reply at t=3.5 s has 0.5 s already counted, so the next request goes out at t=6 s.
			CurStep = PlayStep.TRY_AGAIN_REENTER;
			break;
			
		default:
			SceneSharedData.Instance.GameSrvInfo.Reenter = false;
			SingletonComponent<Network.Game.GameHandler>.Instance.CloseNow();
			SingletonComponent<LoadTaskMgr>.Instance.MakeTask_GotoLobby(LoadPageType.LoadPage_GameTipImg);
			break;
		}
	}

	public void OnNetEvent_PlayerAction_Request(req_player_action info)
	{
		// Action requests that arrive while retrying reentry are dropped, not queued.
		if(CurStep == PlayStep.TRY_AGAIN_REENTER)
		{
			return;
		}

		NetCommandMgr.AddNetCommand_PlayerAct(info);
	}

	public void OnNetEvent_PlayerAction_OtherPlayer(ntf_player_action info)
	{
		AbstractGlobalInstance<GameUI>.Get().ShowHUD_PlayerBubbleMsg(info.user_id, (PlayerActionID)info.action_id);
		float actionSyncTime = GameSyncData.GetPlayerActionSyncTime((PlayerActionID)info.action_id);
		// The timer's deadline is server time plus the action's sync time; with a sync time of 10
		// s at server time T, the bubble counts down to T+10 s.
		DateTime time = CurrentServerTime + TimeSpan.FromSeconds(actionSyncTime);
		AbstractGlobalInstance<GameUI>.Get().GetStatustUI(info.user_id).StartActionTimer((PlayerActionID)info.action_id, time);
	}

	public void OnNetEvent_PlayerAction_Result(rep_player_action_result info)
	{
		AbstractGlobalInstance<ClientGamePlayerActionController>.Get().OnEventServerResult((common.logic.game.PlayerActionID)info.action_id, (result_code)info.result);
	}

	public void OnNetEvent_PlayerAction_Result_OtherPlayer(ntf_player_action_result info)
	{
		AbstractGlobalInstance<GameUI>.Get().HideHUD_PlayerBubbleMsg();
		AbstractGlobalInstance<GameUI>.Get().GetStatustUI(info.user_id).EndActionTimer();
	}

	public void OnNetEvent_AutoPlay(ntf_auto_play autoinfo)
	{
		// User info is filled only when the game starts, so auto-play changes before then are
		// ignored.
		if(AbstractGlobalInstance<GameManager>.Get().IsGameStarted)
			AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(autoinfo.user_id).is_auto_play = autoinfo.bAuto;
	}

	public void OnNetEvent_Emoticon(ntf_emoticon emoticon)
	{
		AbstractGlobalInstance<GameUI>.Get().GetStatustUI(emoticon.user_id).ShowEmoticon(emoticon.emoticon_id);
	}

	public void OnNetEvent_SystemMsg(ntf_system_message info)
	{
		AbstractGlobalInstance<GameUI>.Get().DisplaySystemMessage((SystemMessageID)info.system_message_id);
	}

	public void OnNetEvent_GameOperation(ntf_game_operation info)
	{
		// Operation id 105 stops net processing, closes the connection and sets IsGameEnd, which
		// also stops CheckPing; the operation is still queued below like any other.
		if(info.game_operation.id == 105)
		{
			SingletonComponent<NetProcessorManager>.Instance.EndNetProcess();
			SingletonComponent<Network.Game.GameHandler>.Instance.CloseNow();
			IsGameEnd = true;
		}

		AddGameOperation(info);
	}

	public void OnNetEvent_Verify_Gamestatus(ntf_verify_gamestatus info)
	{
	}

	public void OnNetEvent_GameReward(ntf_game_reward info)
	{
		common.log.info("OnNetEvent_GameReward()");
		AbstractGlobalInstance<GameUI>.Get().GameStepWindow_EndGameRewardSet(info);
		AbstractGlobalInstance<UINetwork_ReenterGame>.Get().Hide();
	}

	public void OnNetEvent_SystemCheatMsg(ntf_system_message_cheat msg)
	{
		// The game server's answer to a console command, in its colour (0xRRGGBB).
		UIDevConsole console = UIDevConsole.Get();
		if (null != console)
			console.AddConsoleMessage(msg.msg, new Color32((byte)(msg.color >> 16), (byte)(msg.color >> 8), (byte)msg.color, 255));
	}

	public void OnNetEvent_GetCheatList(ntf_cheat_list msg)
	{
		// The game server's commands, sent when the console opens, join the console with their usage.
		UIDevConsole console = UIDevConsole.Get();
		// With no console, the loop does not run; when there are fewer examples than commands, the
		// rest get an empty usage, so 3 commands and 2 examples leave the third with none.
		for (int i = 0; null != console && i < msg.all_cheat_commands.Count; ++i)
			console.AddCommand(msg.all_cheat_commands[i], i < msg.all_cheat_examples.Count ? msg.all_cheat_examples[i] : string.Empty);
	}

	public void OnNetEvent_LoadingWait(ntf_loading_wait msg)
	{
	}

//////////////////////////////////////////////////////////////////
// Ping-Pong

	public void CheckPing()
	{
		// Pinging runs only between game start and game end.
		if (IsGameStarted == false || IsGameEnd)
			return;

		// While disconnected, state is kept reset, so the first connected frame sends a ping at
		// once.
		if (SingletonComponent<Network.Game.GameHandler>.Instance.connected == false)
		{
			ResetPingPong();
			return;
		}

		if (_is_sent == false)
		{
			// The 3 s interval is measured from the last send, not from the pong, so a pong after
			// 1 s means the next ping follows 2 s later.
			if ((DateTime.Now - _last_ping_time).TotalSeconds >= 3)
			{
				SendPing();
			}
		}
	}

	void SendPing()
	{
		common.protocol.c2g.req_ping msg = new common.protocol.c2g.req_ping();
		msg.seqid = ++_last_sending_seq;

		SingletonComponent<Network.Game.GameHandler>.Instance.try_send( msg.msg_id, msg );

		_last_ping_time = DateTime.Now;
		_is_sent = true;
	}

	/// <summary>
	/// Any pong clears the wait; its seqid is not compared with the one sent.
	/// </summary>
	public void OnNetEvent_Pong(rep_pong msg)
	{
		_is_sent = false;
		_ping_err_count = 0;
	}

	public void ResetPingPong()
	{
		_last_ping_time = DateTime.MinValue;
		_ping_err_count = 0;
		_is_sent = false;
	}

	/// <summary>
	/// Nothing in this class calls this, so a caller must poll it. Each call more than 3 s after
	/// the last send counts one timeout and resends, which restarts the clock. With a send at 0 s
	/// and no pong, calls at 3.1 s and 6.2 s count 1 and 2, and a call at 9.3 s counts 3, resets
	/// the state and returns true.
	/// </summary>
	public bool IsPingPongError()
	{
		if (_last_ping_time == DateTime.MinValue)
			return false;

		if (_is_sent == true)
		{
			if ((DateTime.Now - _last_ping_time).TotalSeconds > 3)
			{
				_ping_err_count++;
				if (_ping_err_count >= 3)
				{
					ResetPingPong();
					return true;
				}
				else
					SendPing();
			}
		}

		return false;
	}

	//////////////////////////////////////////////////////////////////
	// TimeScale

	public void ControlTimeScale_ForBrokenSyncControl(float srv_cli_timegap)
	{
		// A gap of 1 s or less brings a sped-up scale back to 1 but leaves a scale at or below 1
		// unchanged; any larger gap forces 5x. For example, a 2 s gap sets 5, then a 0.5 s gap
		// restores 1.
		if (srv_cli_timegap <= 1f)
		{
			if (Time.timeScale > 1f)
				Time.timeScale = 1f;
		}
		else
		{
			Time.timeScale = 5f;
		}
	}

//////////////////////////////////////////////////////////////////
// Game Record & Replay Input

	public ClientGameRecorder												Recorder		{ get; protected set; }
	public ClientGameRecordPlayer											RecordPlayer	{ get; protected set; }

	void CheckRecordAndReplayInput()
	{
	}

	void UpdateForGameReplay()
	{
		RecordPlayer.Update();
	}

	//////////////////////////////////////////////////////////////////
	// PlayTime

	public DateTime															CurrentServerTime				{ get; protected set; }
	public float															GamePlayTime					{ get; protected set; }

	public void SetServerTime(DateTime ServerTime)
	{
		// The offset is server start time minus local now, so GamePlayTime starts at 0. For
		// example, a server start 5 s ahead of the local clock gives an offset of +5 s.
		ServerStartGameTime_Utc = ServerTime;
		DiffTime_ServerClient = ServerStartGameTime_Utc - DateTime.UtcNow;
		UpdatePlayTime();
	}

	void SetServerTime_ReEnter(DateTime ServerTime, DateTime SrerverCurrentTime)
	{
		ServerStartGameTime_Utc = ServerTime;
		// If the server's current time is 120 s past the start, GamePlayTime is about 120 right
		// after reentry.
		DiffTime_ServerClient = SrerverCurrentTime - DateTime.UtcNow;
		UpdatePlayTime();
	}

	void UpdatePlayTime()
	{
		// Both values are recomputed every frame from the local UTC clock plus the fixed offset,
		// so the local clock's rate is trusted between syncs.
		CurrentServerTime = DateTime.UtcNow + DiffTime_ServerClient;
		GamePlayTime = (float)(CurrentServerTime - ServerStartGameTime_Utc).TotalSeconds;
	}

	protected DateTime														ServerStartGameTime_Utc;
	protected TimeSpan														DiffTime_ServerClient;
}
