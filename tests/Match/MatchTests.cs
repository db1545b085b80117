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
public class MatchTests : GameServerTests
{
	public MatchTests()
	{
		server.MatchSeconds = 0.2f;
		server.ReenterStatus = Newtonsoft.Json.Linq.JObject.Parse(ReadyToStart()[2])["game_status"].ToObject<common.dto.game_status>();
		Environment.SetEnvironmentVariable("RENNERA_GAME_SERVER", "tcp://127.0.0.1:" + server.Port);
		SceneSharedData.Instance.GameSrvInfo = null;
	}

	static GameManager.PlayStep? Step => AbstractGlobalInstance<GameManager>.Get()?.CurStep;

	bool Received(string name, Func<object, bool> which = null)
	{
		lock (server.Log) return server.Log.Any(r => r.name == name && (which == null || which(r.msg)));
	}

	// The lobby scene from the program's start, once its windows exist.
	static void EnterLobby()
	{
		Application.LoadLevel(0);
		Assert.True(EngineLoop.RunUntil(() => null != AbstractGlobalInstance<LobbyUI>.Get(), 30f));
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
		server.SetScript(ReadyToStart().Take(1).Append("{\"msg\":\"ntf_show_all_player\"}").Concat(ReadyToStart().Skip(1)));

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
		EnterLobby();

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
		EnterLobby();
		AbstractGlobalInstance<LobbyManager>.Get().GoToInGame(2, NetProcessorManager.NetProcessorType.Match);
		Assert.True(EngineLoop.RunUntil(() => Received("req_join_match"), 10f));

		(SingletonComponent<NetProcessorManager>.Instance.CurrentProcessor as NetProcessor_Match).RequestCancleMatch();

		Assert.True(EngineLoop.RunUntil(() => null == SingletonComponent<NetProcessorManager>.Instance.CurrentProcessor, 10f));
		Assert.True(Received("req_cancel_match"));
		Assert.Null(SceneSharedData.Instance.GameSrvInfo);
		Assert.Null(AbstractGlobalInstance<GameController>.Get());
	}
}
