using System;
using System.Linq;
using Network.Game;
using Singleton.Component;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Entering a game and finding a match: the client's connection (NetProcessorManager, GameHandler and
// its dispatcher) against the stand-in game/match server, on the engine stand-in.
[Collection("Engine")]
public class MatchTests : IDisposable
{
	const long ME = 11, OTHER = 12;
	static readonly string User = "{\"account_uid\":%,\"name\":\"u%\",\"character_id\":1,\"dice_id\":1,\"dice_lvl\":1,\"team_color\":#,\"is_real_user\":true}";
	static string Users => "[" + User.Replace("%", ME.ToString()).Replace("#", "1") + "," + User.Replace("%", OTHER.ToString()).Replace("#", "2") + "]";
	static readonly string[] ReadyToStart =
	{
		"{\"msg\":\"ntf_ready_game\",\"map_index\":2,\"all_users\":" + Users + "}",
		"{\"msg\":\"ntf_show_all_player\"}",
		"{\"msg\":\"ntf_select_player_turn_order_result\",\"user_order\":[" + ME + "," + OTHER + "]}",
		"{\"msg\":\"ntf_start_game\",\"game_status\":{\"all_users\":" + Users + ",\"global\":{\"turn_user_id\":" + ME + "},"
			+ "\"all_players\":[{\"user_id\":" + ME + ",\"team_color\":1,\"money\":2000000,\"current_block_id\":1000,\"current_buff\":{}},{\"user_id\":" + OTHER + ",\"team_color\":2,\"money\":2000000,\"current_block_id\":1000,\"current_buff\":{}}]}}",
	};

	readonly GameServer server = new GameServer();

	public MatchTests()
	{
		EngineLoop.Reset();
		AbleInstance.isAble = true;
		EngineLoop.step = 0.05f;
		Application.dataPath = Data();
		Resources.provider = PlaceholderPrefabs.Provide;
		server.MatchSeconds = 0.2f;
		server.Start(0);
		Environment.SetEnvironmentVariable("RENNERA_GAME_SERVER", "tcp://127.0.0.1:" + server.Port);
		SceneManager.AddScene("RenneRa_Lobby", () => { var go = new GameObject("Lobby"); go.AddComponent<LobbyManager>(); go.AddComponent<LobbyUI>(); });
		SceneManager.AddScene("RenneRa_Game", () => new GameObject("GameController").AddComponent<GameController>());
		SceneSharedData.Instance.MyID = ME;
		SceneSharedData.Instance.GameInfoID = 2;
		SceneSharedData.Instance.IsTutorial = false;
		SceneSharedData.Instance.GameSrvInfo = null;
	}

	public void Dispose()
	{
		server.Stop();
		// The game scene ends first: its OnDestroy reaches NetProcessorManager, which must still be alive.
		if (AbstractGlobalInstance<GameController>.Get() != null)
		{
			UnityEngine.Object.Destroy(AbstractGlobalInstance<GameController>.Get().gameObject);
			EngineLoop.RunFrames(1);
		}
		EngineLoop.Reset();
		EngineLoop.step = 0;
	}

	static string Data()
	{
		for (var d = new System.IO.DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
			if (System.IO.Directory.Exists(System.IO.Path.Combine(d.FullName, "Data", "RenneRaRes")))
				return System.IO.Path.Combine(d.FullName, "Data");
		throw new System.IO.DirectoryNotFoundException("Data");
	}

	static GameManager.PlayStep? Step => AbstractGlobalInstance<GameManager>.Get()?.CurStep;

	bool Received(string name, Func<object, bool> which = null)
	{
		lock (server.Log) return server.Log.Any(r => r.name == name && (which == null || which(r.msg)));
	}

	void EnterGameScene()
	{
		SceneSharedData.Instance.GameSrvInfo = new ConnectionInfo("127.0.0.1", (ushort)server.Port, 5);
		SceneSharedData.Instance.CurSceneType = SceneSharedData.SceneType.Game;
		SceneManager.LoadScene("RenneRa_Game");
	}

	// Enter a game: the game scene connects, authenticates with the web session, joins the stage and enters
	// its room; ready, turn order and start move GameManager to RUNNING, and pings are answered (a pong lets
	// the next ping go).
	[Fact]
	public void EnterGame_JoinsTheStage_FollowsReadyToStart_AndPings()
	{
		server.SetScript(ReadyToStart);

		EnterGameScene();
		Assert.True(EngineLoop.RunUntil(() => Step == GameManager.PlayStep.RUNNING, 30f));

		Assert.Equal(new[] { "req_acthentication", "req_join_stage", "req_enter_room" }, server.Log.Select(r => r.name).Take(3));
		Assert.True(server.ScriptDone);
		Assert.True(EngineLoop.RunUntil(() => Received("req_ping", m => ((common.protocol.c2g.req_ping)m).seqid >= 2), 15f));
	}

	// A lost connection is connected again and the stage reentered.
	[Fact]
	public void InGame_ReentersTheStage_AfterADrop()
	{
		EnterGameScene();
		Assert.True(EngineLoop.RunUntil(() => Received("req_enter_room"), 30f));
		EngineLoop.RunUntil(() => false, 1f);    // the room's reply is taken in

		server.DropClients();

		Assert.True(EngineLoop.RunUntil(() => Received("req_reenter_stage", m => ((common.protocol.c2g.req_reenter_stage)m).stage_uid == 5), 15f));
	}

	// Find a match from the lobby: the matched notice points at the game server, the game scene loads and joins it.
	[Fact]
	public void FindMatch_FromLobby_EntersTheMatchedGame()
	{
		SceneManager.LoadScene("RenneRa_Lobby");
		EngineLoop.RunFrames(2);

		AbstractGlobalInstance<LobbyManager>.Get().GoToInGame(2, NetProcessorManager.NetProcessorType.Match);

		Assert.True(EngineLoop.RunUntil(() => Received("req_join_stage"), 30f));
		Assert.True(Received("req_join_match", m => ((common.protocol.c2m.req_join_match)m).game_info_id == 2));
		Assert.Equal(1, SceneSharedData.Instance.GameSrvInfo.StageUID);
		Assert.NotNull(AbstractGlobalInstance<GameController>.Get());
	}

	// Cancel while waiting: the match ends without a game.
	[Fact]
	public void CancelMatch_WhileWaiting_StaysInTheLobby()
	{
		server.MatchSeconds = 60f;
		SceneManager.LoadScene("RenneRa_Lobby");
		EngineLoop.RunFrames(2);
		AbstractGlobalInstance<LobbyManager>.Get().GoToInGame(2, NetProcessorManager.NetProcessorType.Match);
		Assert.True(EngineLoop.RunUntil(() => Received("req_join_match"), 10f));

		(SingletonComponent<NetProcessorManager>.Instance.CurrentProcessor as NetProcessor_Match).RequestCancleMatch();

		Assert.True(EngineLoop.RunUntil(() => null == SingletonComponent<NetProcessorManager>.Instance.CurrentProcessor, 10f));
		Assert.True(Received("req_cancel_match"));
		Assert.Null(SceneSharedData.Instance.GameSrvInfo);
		Assert.Null(AbstractGlobalInstance<GameController>.Get());
	}
}
