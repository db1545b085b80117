using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using common.logic.game;
using Network.Game;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Record a match and replay it: where the Record folder exists, a match against the stand-in game server
// is written there (operations, status snapshots, log) when its result arrives; the game scene entered
// with no server then plays the recording back through GameManager.
[Collection("Engine")]
public class ReplayTests : IDisposable
{
	const long ME = 11, OTHER = 12;
	static readonly string User = "{\"account_uid\":%,\"name\":\"u%\",\"character_id\":1,\"dice_id\":1,\"dice_lvl\":1,\"team_color\":#,\"is_real_user\":true}";
	static string Users => "[" + User.Replace("%", ME.ToString()).Replace("#", "1") + "," + User.Replace("%", OTHER.ToString()).Replace("#", "2") + "]";
	readonly GameServer server = new GameServer();

	public ReplayTests()
	{
		EngineLoop.Reset();
		AbleInstance.isAble = true;
		Singleton.Data.SingletonData.ReleaseSingletons();
		EngineLoop.step = 0.05f;
		for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
			if (Directory.Exists(Path.Combine(d.FullName, "Data", "RenneRaRes")))
				Application.dataPath = Path.Combine(d.FullName, "Data");
		Directory.CreateDirectory(ClientGameRecodingData.BaseDir);
		server.Start(0);
		Program.AddScenes();
		SceneSharedData.Instance.MyID = ME;
		SceneSharedData.Instance.GameInfoID = 2;
		SceneSharedData.Instance.IsTutorial = false;
		SceneSharedData.Instance.GameSrvInfo = new ConnectionInfo("127.0.0.1", (ushort)server.Port, 5);
	}

	public void Dispose()
	{
		server.Stop();
		EndGameScene();
		EngineLoop.step = 0;
		Resources.provider = null;
		SceneSharedData.Instance.GameSrvInfo = null;
		Directory.Delete(ClientGameRecodingData.BaseDir, true);
	}

	static void EndGameScene()
	{
		UnityEngine.Object.Destroy(AbstractGlobalInstance<GameController>.Get()?.gameObject);
		EngineLoop.RunFrames(1);
		EngineLoop.Reset();
	}

	static string Op(GameOperationID id, List<long> param_list)
	{
		return "{\"msg\":\"ntf_game_operation\",\"game_operation\":{\"id\":" + (int)id + ",\"param_list\":[" + string.Join(",", param_list) + "]}}";
	}

	[Fact]
	public void RecordedMatch_IsReplayed_ThroughGameManager()
	{
		server.SetScript(new[]
		{
			"{\"msg\":\"ntf_ready_game\",\"map_index\":2,\"all_users\":" + Users + "}",
			"{\"msg\":\"ntf_select_player_turn_order_result\",\"user_order\":[" + ME + "," + OTHER + "]}",
			"{\"msg\":\"ntf_start_game\",\"game_status\":{\"all_users\":" + Users + ",\"global\":{\"turn_user_id\":" + OTHER + "},"
				+ "\"all_blocks\":[" + string.Join(",", Enumerable.Range(1000, 28).Select(b => "{\"id\":" + b + ",\"current_buff\":{},\"current_passive_buff\":{}}")) + "],\"all_players\":[{\"user_id\":" + ME + ",\"team_color\":1,\"money\":2000000,\"current_block_id\":1000,\"current_buff\":{}},{\"user_id\":" + OTHER + ",\"team_color\":2,\"money\":2000000,\"current_block_id\":1000,\"current_buff\":{}}]}}",
			Op(GameOperationID.PLAYER_TURN_START, GameOperationParam.MakeParam_PLAYER_TURN_START(ME, 3)),
			Op(GameOperationID.ENDGAME_RESULT, GameOperationParam.MakeParam_ENDGAME_RESULT(new List<long> { ME }, new List<long> { 2000000, 2000000 }, new List<int> { 0, 0 })),
		});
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
