using System;
using System.Collections.Generic;
using System.IO;
using common.dto.web;
using common.net.msg.web;
using Network.Web.Client;
using Newtonsoft.Json;
using RenneRa.Window;
using UnityEngine;
using Xunit;
using request = common.net.msg.web.request;
using response = common.net.msg.web.response;

// The stand-in web server on a free port, set as the client's web address; it answers each uri with the data
// the test writes for it.
public abstract class WebServerTests : IDisposable
{
	protected readonly string data = Path.Combine(Path.GetTempPath(), "rennera-web-" + Guid.NewGuid().ToString("N"));
	protected readonly Servers.WebServer server;

	protected WebServerTests()
	{
		Environment.SetEnvironmentVariable("RENNERA_WEB_SERVER", "http://127.0.0.1:" + TestData.FreePort() + "/");
		server = new Servers.WebServer(data);
		server.Start();
	}

	public void Dispose()
	{
		server.Dispose();
		EngineLoop.Reset();
		AbleInstance.isAble = true;
		EngineLoop.step = 0;
	}

	static string Uri(Type _type) { return ((uriAttribute)Attribute.GetCustomAttribute(_type, typeof(uriAttribute))).path; }

	// The stand-in answers the uri of T with _answer.
	protected void Answer<T>(object _answer) where T : response.header { Answer(typeof(T), _answer); }

	protected void Answer(Type _type, object _answer)
	{
		string file = Path.Combine(data, Uri(_type) + ".json");
		Directory.CreateDirectory(Path.GetDirectoryName(file));
		File.WriteAllText(file, JsonConvert.SerializeObject(_answer));
	}

	// The body of the last request to the uri of _type that the stand-in received, or null.
	protected string Sent(Type _type)
	{
		string body;
		return server.Received.TryGetValue(Uri(_type), out body) ? body : null;
	}

	protected string Sent<T>() where T : request.header { return Sent(typeof(T)); }

	protected static bool Idle(Func<bool> _done = null)
	{
		return EngineLoop.RunUntil(() => (null == _done || _done()) && !HttpProtocolManager.GetInstance().IsWaitingResponse, 20f);
	}

	protected static LobbyManager Lobby { get { return AbstractGlobalInstance<LobbyManager>.Get(); } }

	protected static T Window<T>(WindowID _id) where T : WindowBase { return AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(_id) as T; }

	// Starts the program, waits for the login window and presses its login button (the platform login with
	// _platform_login), then waits for _until (the lobby entered).
	protected ClientLobbyStatus LogIn(response.account_login_dev _account, bool _platform_login = false, Func<bool> _until = null)
	{
		Answer<response.account_login_dev>(_account);
		Answer<response.account_login>(_account);
		Answer<response.friend_get_list>(new response.friend_get_list { account_info = _account.account_info });
		Answer<response.mission_completion>(new response.mission_completion { mission_datas = new common.dto.mission.data() });
		EngineLoop.Reset();
		EngineLoop.step = 0.001f;
		Application.dataPath = TestData.RepoData();
		Application.persistentDataPath = Path.Combine(data, "persistent");
		Program.AddScenes();
		Application.LoadLevel(0);
		UI_Window_Main_Login login = LoginWindow();

		HSPMgr.useHSP = _platform_login;
		try { login.OnBtnClick_Login(); }
		finally { HSPMgr.useHSP = false; }
		Assert.True(Idle(_until ?? (() => Lobby.IsEntryLobby)));
		return Lobby.LobbyStatus;
	}

	// Runs _job, which restarts the program, up to the login window shown again; no exception is logged on the way.
	protected static void RestartsToLogin(Action _job)
	{
		TextWriter err = Console.Error;
		var log = new StringWriter();
		Console.SetError(log);
		try
		{
			_job();
			Assert.True(EngineLoop.RunUntil(() => null != UnityEngine.Object.FindObjectOfType<RestartApp>(), 20f));
			LoginWindow();
		}
		finally { Console.SetError(err); }
		Assert.False(log.ToString().Contains("Exception:"), log.ToString());
	}

	protected static UI_Window_Main_Login LoginWindow()
	{
		UI_Window_Main_Login login = null;
		Assert.True(EngineLoop.RunUntil(() => null != LobbyController.Instance && null != AbstractGlobalInstance<WindowOutGameManager>.Get()
			&& null != (login = Window<UI_Window_Main_Login>(WindowID.MAIN_WINDOW_LOGIN)) && login.IsShown, 30f));
		return login;
	}

	// Player 77 "Tester" with _gold, one deck and the tutorial done; with _goods also a mail, a character, dice,
	// item, star card (uid 900), card back and office in use.
	protected static response.account_login_dev Account(long _gold = 1234, bool _goods = true)
	{
		var account = new response.account_login_dev();
		account.account_info.ACCOUNT_UID = 77;
		account.account_info.NICKNAME = "Tester";
		account.account_info.GOLD = _gold;
		account.deck_list.Add(new DECK { DECK_NUM = 1, ISUSE_DECK = 1 });
		if (_goods)
		{
			account.mail_list.Add(new MAIL { MAIL_UID = 5, CREATE_DATE = DateTime.Now, EXPIRE_TIME = 3600 });
			account.character_list.Add(new CHARACTER { CHARACTER_UID = 11, CHARACTER_ID = 1, ISUSE_CHARACTER = 1 });
			account.dice_list.Add(new DICE { DICE_UID = 21, DICE_ID = 1, LEV = 1, ISUSE_DICE = 1 });
			account.item_list.Add(new CHARACTER_ITEM { ITEM_UID = 31, ITEM_ID = 1, GRADE = 1 });
			account.starcard_list.Add(new STARCARD { STARCARD_UID = 900, STARCARD_ID = 1, GRADE = 1 });
			account.starcard_back_list.Add(new STARCARD_BACK { STARCARD_BACK_UID = 41, STARCARD_BACK_ID = 1, ISUSE_STARCARD_BACK = 1 });
			account.office_list.Add(new OFFICE { OFFICE_ID = 1, ISUSE_OFFICE = 1 });
		}
		for (int chapter = 1; chapter <= 3; ++chapter)
		{
			account.tutorial_chapter_list.Add(new KeyValuePair<int, bool>(chapter, true));
			account.tutorial_chapter_rewarded_list.Add(new KeyValuePair<int, bool>(chapter, true));
		}
		return account;
	}
}
