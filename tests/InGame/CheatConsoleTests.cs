using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The cheat console: an admin account's console runs a typed web test command as its request, and in a
// match a command the game server listed as its cheat message; a non-admin account gets no console.
[Collection("Engine")]
public class CheatConsoleTests
{
	// The DevConsole prefab and its text line, built in code: the hierarchy UIDevConsole.Awake finds.
	static Object Prefabs(string _path, System.Type _type)
	{
		if (_path == "PACKAGE_ASSET/DevConsole_ChatBox_Text")
			return new GameObject("DevConsole_ChatBox_Text").AddComponent<Text>().gameObject;
		if (_path != "PACKAGE_ASSET/DevConsole")
			return null;
		var console = new GameObject("DevConsole");
		var window = new GameObject("ChatWindow");
		window.transform.SetParent(console.transform);
		var viewport = new GameObject("Viewport");
		viewport.transform.SetParent(window.transform);
		new GameObject("Contents").transform.SetParent(viewport.transform);
		new GameObject("InputField").AddComponent<InputField>().transform.SetParent(console.transform);
		console.AddComponent<UIDevConsole>();
		return console;
	}

	[Theory]
	[InlineData(1, true)]
	[InlineData(0, false)]
	public void Console_AdminOnly_RunsWebCheatRequest(byte _is_admin, bool _has_console)
	{
		EngineLoop.Reset();
		AbleInstance.isAble = true;
		Resources.provider = Prefabs;
		try
		{
			new GameObject("Lobby").AddComponent<LobbyManager>().LobbyStatus.SetAccount(new common.dto.web.ACCOUNT { ACCOUNT_UID = 7, ISADMIN = _is_admin });
			var wait = new GameObject("Wait");
			new GameObject("Root").AddComponent<CanvasGroup>().transform.SetParent(wait.transform);
			wait.AddComponent<UINetwork_WaitServerResponse>();

			UIDevConsole.CreateInstance();

			Assert.Equal(_has_console, null != UIDevConsole.Get());
			if (!_has_console)
				return;
			UIDevConsole.Get().OnEnterCheat("CreateGold 100");

			var queue = (Queue<Network.Web.wrapped_header>)typeof(Network.Web.WebHandler)
				.GetField("m_messege_queue", BindingFlags.NonPublic | BindingFlags.Instance)
				.GetValue(Singleton.Component.SingletonComponent<Network.Web.WebHandler>.Instance);
			var request = Assert.IsType<common.net.msg.web.request.cheat_create_gold>(Assert.Single(queue).m_header);
			Assert.Equal(100, request.delta_gold);
		}
		finally
		{
			Resources.provider = null;
		}
	}

	[Fact]
	public void InGameConsole_SendsTheGameServersCommand()
	{
		var server = new GameServer();
		server.Start(0);
		try
		{
			EngineLoop.Reset();
			EngineLoop.step = 0.05f;
			Application.dataPath = TestData.RepoData();
			Program.AddScenes();
			Resources.provider = (_path, _type) => Prefabs(_path, _type) ?? PlaceholderPrefabs.Provide(_path, _type);
			new GameObject("Lobby").AddComponent<LobbyManager>().LobbyStatus.SetAccount(new common.dto.web.ACCOUNT { ACCOUNT_UID = 11, ISADMIN = 1 });
			UIDevConsole.CreateInstance();    // at login, as the login window does
			server.SetScript(new[] { "{\"msg\":\"ntf_cheat_list\",\"all_cheat_commands\":[\"AddMoney\"],\"all_cheat_examples\":[\"AddMoney 100\"],\"on\":\"req_cheat_open\"}" });
			SceneSharedData.Instance.MyID = 11;
			SceneSharedData.Instance.IsTutorial = false;
			SceneSharedData.Instance.GameSrvInfo = new Network.Game.ConnectionInfo("127.0.0.1", (ushort)server.Port, 5);
			UnityEngine.SceneManagement.SceneManager.LoadScene("RenneRa_Game");
			Assert.True(EngineLoop.RunUntil(() => server.ReceivedOf<common.protocol.c2g.req_enter_room>().Count > 0, 30f));

			UIDevConsole.Get().ToggleOpenClose();
			Assert.True(EngineLoop.RunUntil(() => server.ScriptDone, 10f));
			EngineLoop.RunFrames(5);
			UIDevConsole.Get().OnEnterCheat("AddMoney 100");

			Assert.True(EngineLoop.RunUntil(() => server.ReceivedOf<common.protocol.c2g.req_cheat_addcmd>().Count > 0, 10f));
			var sent = server.ReceivedOf<common.protocol.c2g.req_cheat_addcmd>()[0];
			Assert.Equal(("ADDMONEY", "100", 11L), (sent.cmd, sent.parameters, sent.user_id));
		}
		finally
		{
			server.Stop();
			Object.Destroy(AbstractGlobalInstance<GameController>.Get()?.gameObject);
			EngineLoop.RunFrames(1);
			EngineLoop.Reset();
			EngineLoop.step = 0;
			SceneSharedData.Instance.GameSrvInfo = null;
		}
	}
}
