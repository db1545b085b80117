using UnityEngine;
using Xunit;

// The cheat console, from the program's start and its placeholder prefabs: an admin account's login makes the
// console, which sends a typed web test command as its request, and in a match a command the game server listed
// as its cheat message; a non-admin account gets no console.
[Collection("Engine")]
public class CheatConsoleTests : WebServerTests
{
	[Theory]
	[InlineData(1, true)]
	[InlineData(0, false)]
	public void Console_AdminOnly_RunsWebCheatRequest(byte _is_admin, bool _has_console)
	{
		var account = Account();
		account.account_info.ISADMIN = _is_admin;
		LogIn(account);

		Assert.Equal(_has_console, null != UIDevConsole.Get());
		if (!_has_console)
			return;
		UIDevConsole.Get().OnEnterCheat("CreateGold 100");

		Assert.True(Idle(() => null != Sent<common.net.msg.web.request.cheat_create_gold>()));
		Assert.Contains("100", Sent<common.net.msg.web.request.cheat_create_gold>());
	}

	[Fact]
	public void InGameConsole_SendsTheGameServersCommand()
	{
		var game = new GameServer();
		game.Start(0);
		try
		{
			var account = Account();
			account.account_info.ISADMIN = 1;
			LogIn(account);
			EngineLoop.step = 0.05f;
			game.SetScript(new[] { "{\"msg\":\"ntf_cheat_list\",\"all_cheat_commands\":[\"AddMoney\"],\"all_cheat_examples\":[\"AddMoney 100\"],\"on\":\"req_cheat_open\"}" });
			SceneSharedData.Instance.IsTutorial = false;
			SceneSharedData.Instance.GameSrvInfo = new Network.Game.ConnectionInfo("127.0.0.1", (ushort)game.Port, 5);
			UnityEngine.SceneManagement.SceneManager.LoadScene("RenneRa_Game");
			Assert.True(EngineLoop.RunUntil(() => game.ReceivedOf<common.protocol.c2g.req_enter_room>().Count > 0, 30f));

			UIDevConsole.Get().ToggleOpenClose();
			Assert.True(EngineLoop.RunUntil(() => game.ScriptDone, 10f));
			EngineLoop.RunFrames(5);
			UIDevConsole.Get().OnEnterCheat("AddMoney 100");

			Assert.True(EngineLoop.RunUntil(() => game.ReceivedOf<common.protocol.c2g.req_cheat_addcmd>().Count > 0, 10f));
			var sent = game.ReceivedOf<common.protocol.c2g.req_cheat_addcmd>()[0];
			Assert.Equal(("ADDMONEY", "100", 77L), (sent.cmd, sent.parameters, sent.user_id));
		}
		finally
		{
			game.Stop();
			GameServerTests.EndGameScene();
			SceneSharedData.Instance.GameSrvInfo = null;
		}
	}
}
