using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using common.logic.game;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Record a match and replay it: where the Record folder exists, a match against the stand-in game server
// is written there (operations, status snapshots, log) when its result arrives; the game scene entered
// with no server then plays the recording back through GameManager.
[Collection("Engine")]
public class ReplayTests : GameServerTests
{
	public ReplayTests()
	{
		Directory.CreateDirectory(ClientGameRecodingData.BaseDir);
	}

	public override void Dispose()
	{
		base.Dispose();
		Directory.Delete(ClientGameRecodingData.BaseDir, true);
	}

	[Fact]
	public void RecordedMatch_IsReplayed_ThroughGameManager()
	{
		server.SetScript(ReadyToStart(OTHER).Concat(new[]
		{
			Op(GameOperationID.PLAYER_TURN_START, GameOperationParam.MakeParam_PLAYER_TURN_START(ME, 3)),
			Op(GameOperationID.ENDGAME_RESULT, GameOperationParam.MakeParam_ENDGAME_RESULT(new List<long> { ME }, new List<long> { 2000000, 2000000 }, new List<int> { 0, 0 })),
		}));
		SceneManager.LoadScene("RenneRa_Game");

		string json = ClientGameRecodingData.BaseDir + "GameOperations.json";
		Assert.True(EngineLoop.RunUntil(() => File.Exists(json), 30f));
		Assert.True(File.Exists(ClientGameRecodingData.BaseDir + "Frame_0.snapshot"));
		Assert.Contains("ENDGAME_RESULT", File.ReadAllText(ClientGameRecodingData.BaseDir + "GameLog.txt"));

		EndGameScene();
		Program.AddScenes();
		SceneSharedData.Instance.GameSrvInfo = null;
		SceneSharedData.Instance.MyID = 0;
		SceneManager.LoadScene("RenneRa_Game");
		EngineLoop.RunFrames(1);

		GameManager gm = AbstractGlobalInstance<GameManager>.Get();
		Assert.Equal(GameManager.GamePlayMode.REPLAY, gm.PlayMode);
		Assert.True(EngineLoop.RunUntil(() => gm.RecordPlayer.CurrentFrameNo == 1, 30f));
		Assert.Equal(ME, gm.MyID);
		Assert.Equal(ME, gm.GameStatus.Global.turn_user_id);
		Assert.Equal(3, gm.GameStatus.Global.game_turn_no);
	}
}
