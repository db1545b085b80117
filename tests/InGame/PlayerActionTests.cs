using System;
using System.IO;
using System.Linq;
using common.logic.game;
using Network.Game;
using RenneRa.Window;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Answer a player action: the stand-in game server's req_player_action opens the action's window,
// and the choice made through the window's own handler goes back as rep_player_action.
[Collection("Engine")]
public class PlayerActionTests : IDisposable
{
	readonly GameServer server = new GameServer();

	public PlayerActionTests()
	{
		EngineLoop.Reset();
		EngineLoop.step = 0.05f;
		for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
			if (Directory.Exists(Path.Combine(d.FullName, "Data", "RenneRaRes")))
				Application.dataPath = Path.Combine(d.FullName, "Data");
		server.Start(0);
		Program.AddScenes();
		SceneSharedData.Instance.MyID = 11;
		SceneSharedData.Instance.GameInfoID = 2;
		SceneSharedData.Instance.IsTutorial = false;
		SceneSharedData.Instance.GameSrvInfo = new ConnectionInfo("127.0.0.1", (ushort)server.Port, 5);
	}

	public void Dispose()
	{
		server.Stop();
		UnityEngine.Object.Destroy(AbstractGlobalInstance<GameController>.Get()?.gameObject);
		EngineLoop.RunFrames(1);
		EngineLoop.Reset();
		EngineLoop.step = 0;
		Resources.provider = null;
		SceneSharedData.Instance.GameSrvInfo = null;
	}

	[Fact(Skip = "the board and players are not yet built from placeholder prefabs on this path")]
	public void RollDice_Request_OpensItsWindow_AndTheRollIsSentBack()
	{
		long expired = DateTime.UtcNow.AddMinutes(5).Ticks;
		server.SetScript(new[] { "{\"msg\":\"req_player_action\",\"action_id\":" + (int)PlayerActionID.ROLLING_DICE + ",\"action_expired_time_utc\":" + expired + "}" });
		SceneManager.LoadScene("RenneRa_Game");
		var window = new UI_Window_PlayerAction_RollDice[1];
		Assert.True(EngineLoop.RunUntil(() => (window[0] = AbstractGlobalInstance<WindowInGameManager>.Get()?.GetWindow(WindowID.PLAYERACTION_ROLL_DICE) as UI_Window_PlayerAction_RollDice)?.IsShown == true, 20f));

		window[0].OnPressed_RollButton();
		window[0].OnReleased_RollButton();

		Assert.True(EngineLoop.RunUntil(() => server.ReceivedOf<common.protocol.c2g.rep_player_action>().Count > 0, 10f));
		var reply = server.ReceivedOf<common.protocol.c2g.rep_player_action>().Single();
		Assert.Equal((int)PlayerActionID.ROLLING_DICE, reply.action_id);
		Assert.Equal(2, reply.user_selection_list.Count);
		Assert.Equal(0, reply.user_selection_list[1]);
	}
}
