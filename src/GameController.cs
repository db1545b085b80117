/*
 * Sets up the in-game scene: InitController resets the static readiness flags, prepares the logger
 * and GameDB once, picks live play or replay, creates the scene managers, loads the map chosen in
 * GameOption and, in a tutorial, starts the tutorial chapter. StartController then connects to the
 * game server (skipped for tutorials and replays) and starts the in-game music, and
 * DestroyContoller ends the game net process. The static initialized flag stays false until every
 * InitController step has run.
 */
using UnityEngine;
using Facebook.Unity;

using common;
using Singleton;
using Singleton.Component;
using Singleton.Data;
using common.util;
using Core;


public class GameController : ControllerBase<GameController>
{
	/// <summary>
	/// Chosen by CheckReplayMode and passed with SkipFrameNo to GameManager.Init; in REPLAY it also
	/// keeps ConnectToGameServer from connecting.
	/// </summary>
	protected GameManager.GamePlayMode PlayMode;
	/// <summary>
	/// Set to -1 in replay mode; in play mode it keeps its earlier value, which is 0 on a fresh
	/// controller.
	/// </summary>
	protected int SkipFrameNo;
	
	public int GameInfoID = 2;
	
	/// <summary>
	/// Reset to false on every InitController; MakeTutorialManager sets it true right away for
	/// tutorials.
	/// </summary>
	public static bool isReadyAllPlayers = false;
	
	public static bool initialized = false;
	
	protected override void InitController()
	{
		initialized = false;
		isReadyAllPlayers = false;
		
		// 게임내에서만 통용된다.
		if (!common.log.isinitialized())
			common.log.initialize(new Core.Logger());
		
		if (!common.util.singleton<GameDB>.instance.initialized)
			common.util.singleton<GameDB>.instance.initialize(new GameDB_Loader());
		
		base.InitController();
		
		// Must run before CreateManagers, because GameManager.Init consumes PlayMode and
		// SkipFrameNo.
		CheckReplayMode();
		
		CreateManagers();
		LoadMap();
		
		MakeTutorialManager();
		
		initialized = true;
	}
	
	protected override void StartController()
	{
		ConnectToGameServer();
		
		SoundMgr.Instance.PlayBGM("ingame", true);
	
		base.StartController();
	}

	protected override void DestroyContoller()
	{
		// Skips EndNetProcess while the NetProcessorManager component reports it is quitting.
		if (!SingletonComponent<NetProcessorManager>.IsQuitting())
			NetProcessorManager.Instance.EndNetProcess();
	}
	
	private void CheckReplayMode()
	{
		PlayMode = GameManager.GamePlayMode.PLAY;

		// A game scene entered with no match to join (no game server, no tutorial) plays back the
		// recording the Record folder holds, from its start.
		if (SceneSharedData.Instance.GameSrvInfo == null && !SceneSharedData.Instance.IsTutorial
			&& System.IO.File.Exists(ClientGameRecodingData.BaseDir + "GameOperations.json"))
		{
			PlayMode = GameManager.GamePlayMode.REPLAY;
			SkipFrameNo = -1;
		}
	}
	
	private void CreateManagers()
	{
		// Create Window Manager
		MostTopWindowRoot.CreateMostTopWindows_ForGame();
		
		GameManager.CreateInstance();
		AbstractGlobalInstance<GameManager>.Get().Init(PlayMode, SkipFrameNo);
		
		GameCamera.CreateInstance();
		GameMapManager.CreateInstance();
		GameDiceManager.CreateInstance();
		GameDiceCamera.CreateInstance();
		
		GamePlayerManager.CreateInstance();
		ClientGameOperationController.CreateInstance();
		ClientGamePlayerActionController.CreateInstance();
		
		GameRTMgr.CreateInstance();
		
		WindowInGameManager.CreateInstance();
		AbstractGlobalInstance<WindowInGameManager>.Get().Initialize();
		
		GameUI.CreateInstance();
		
		GameSkillEffectManager.CreateInstance();
		AbstractGlobalInstance<GameSkillEffectManager>.Get().Initialize();
		
		GameSpecialEffectManager.CreateInstance();
	}
	
	private void LoadMap()
	{
		// The saved background id is cast straight to the enum; an id with no case in GetMapName
		// yields an empty name, and then no map is created.
		GDE_InGame_BG eBG = (GDE_InGame_BG)GameOption.SelectedInGameBGID;
		string MapName = GetMapName(eBG);
		
		if (string.IsNullOrEmpty(MapName) == false)
			AbstractGlobalInstance<GameMapManager>.Get().CreateMap(MapName);
	}
	
	private string GetMapName(GDE_InGame_BG type)
	{
		switch (type)
		{
		case GDE_InGame_BG.GDE_BG_Basic:	return "map_1";
		case GDE_InGame_BG.GDE_BG_Holiday:	return "map_2";
		case GDE_InGame_BG.GDE_BG_Holloween:	return "map_3";
		}
		
		return string.Empty;
	}
	
	public void ConnectToGameServer()
	{
		if ( SceneSharedData.Instance.IsTutorial )
			return;
		// Nor does a replay, which plays the recording back.
		if ( PlayMode == GameManager.GamePlayMode.REPLAY )
			return;
		
		// Missing or invalid connection info shows an OK popup, and no net process is started.
		if ( SceneSharedData.Instance.GameSrvInfo == null || !SceneSharedData.Instance.GameSrvInfo.ValidateConnectionInfo() )
		{
			UICommon_Popup.Show(null, string.Empty, "Invalid Conncetion Info", EMessageButtonType.OK, string.Empty, string.Empty);
			return;
		}
		
		// Reenter picks the starting net state: GAME_REENTERSTAGE when set, otherwise
		// GAME_CONNECT.
		if ( SingletonData<SceneSharedData>.Instance.GameSrvInfo.Reenter )
			SingletonComponent<NetProcessorManager>.Instance.StartNetProcess(NetProcessorManager.NetProcessorType.Game, null, NetProcessor.NetStateID.GAME_REENTERSTAGE);
		else
			SingletonComponent<NetProcessorManager>.Instance.StartNetProcess(NetProcessorManager.NetProcessorType.Game, null, NetProcessor.NetStateID.GAME_CONNECT);		
	}

	public void MakeTutorialManager()
	{
		if( Singleton.Data.SingletonData<SceneSharedData>.Instance.IsTutorial)
		{
			GameController.isReadyAllPlayers = true;
			
			TutorialManager.CreateInstance();
			// The stored TutorialChapter int is cast directly to TutorialManager.Chapter.
			AbstractGlobalInstance<TutorialManager>.Get().InitChapter((TutorialManager.Chapter)Singleton.Data.SingletonData<SceneSharedData>.Instance.TutorialChapter);			
		}		
	}
}
