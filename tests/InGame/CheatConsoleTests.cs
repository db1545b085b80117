using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The cheat console: an admin account's console runs a typed web test command as its request; a
// non-admin account gets no console.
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
}
