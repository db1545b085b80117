using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using common.dto.web;
using common.net.msg.web;
using Network.Web;
using Network.Web.Client;
using Newtonsoft.Json;
using RenneRa.Window;
using Singleton.Component;
using UnityEngine;
using Xunit;
using request = common.net.msg.web.request;
using response = common.net.msg.web.response;

// Lobby jobs run from the program's start, through the client's own classes, against the stand-in web server,
// which answers each uri with the data the test writes for it.
[Collection("Engine")]
public class LobbyTests : IDisposable
{
	readonly string data = Path.Combine(Path.GetTempPath(), "rennera-web-" + Guid.NewGuid().ToString("N"));
	readonly Servers.WebServer server;

	public LobbyTests()
	{
		var free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		Environment.SetEnvironmentVariable("RENNERA_WEB_SERVER", "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/");
		free.Stop();
		server = new Servers.WebServer(data);
		server.Start();
	}

	public void Dispose()
	{
		server.Dispose();
		EngineLoop.Reset();
		EngineLoop.step = 0;
	}

	// The stand-in answers the uri of T with _answer.
	void Answer<T>(object _answer) where T : response.header
	{
		var uri = (uriAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(uriAttribute));
		string file = Path.Combine(data, uri.path + ".json");
		Directory.CreateDirectory(Path.GetDirectoryName(file));
		File.WriteAllText(file, JsonConvert.SerializeObject(_answer));
	}

	static string RepoData()
	{
		for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
			if (Directory.Exists(Path.Combine(d.FullName, "Data", "RenneRaRes")))
				return Path.Combine(d.FullName, "Data");
		throw new DirectoryNotFoundException("Data");
	}

	static bool RunUntilIdle(Func<bool> _done)
	{
		return EngineLoop.RunUntil(() => _done() && !HttpProtocolManager.GetInstance().IsWaitingResponse, 20f);
	}

	static LobbyManager Lobby { get { return AbstractGlobalInstance<LobbyManager>.Get(); } }

	// Starts the program, waits for the login window and presses its login button.
	ClientLobbyStatus LogIn(response.account_login_dev _account, bool _platform_login = false)
	{
		Answer<response.account_login_dev>(_account);
		Answer<response.account_login>(_account);
		Answer<response.friend_get_list>(new response.friend_get_list { account_info = _account.account_info });
		EngineLoop.Reset();
		EngineLoop.step = 0.001f;
		Application.dataPath = RepoData();
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "rennera-tests-" + Guid.NewGuid().ToString("N"));
		Program.AddScenes();
		Application.LoadLevel(0);
		UI_Window_Main_Login login = LoginWindow();

		HSPMgr.useHSP = _platform_login;
		try { login.OnBtnClick_Login(); }
		finally { HSPMgr.useHSP = false; }
		Assert.True(RunUntilIdle(() => Lobby.IsEntryLobby));
		return Lobby.LobbyStatus;
	}

	static UI_Window_Main_Login LoginWindow()
	{
		UI_Window_Main_Login login = null;
		Assert.True(EngineLoop.RunUntil(() => null != LobbyController.Instance && null != AbstractGlobalInstance<WindowOutGameManager>.Get()
			&& null != (login = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(WindowID.MAIN_WINDOW_LOGIN) as UI_Window_Main_Login)
			&& login.IsShown, 30f));
		return login;
	}

	static response.account_login_dev Account()
	{
		var account = new response.account_login_dev();
		account.account_info.ACCOUNT_UID = 77;
		account.account_info.NICKNAME = "Tester";
		account.account_info.GOLD = 1234;
		account.mail_list.Add(new MAIL { MAIL_UID = 5, CREATE_DATE = DateTime.Now, EXPIRE_TIME = 3600 });
		account.deck_list.Add(new DECK { DECK_NUM = 1, ISUSE_DECK = 1 });
		for (int chapter = 1; chapter <= 3; ++chapter)
		{
			account.tutorial_chapter_list.Add(new KeyValuePair<int, bool>(chapter, true));
			account.tutorial_chapter_rewarded_list.Add(new KeyValuePair<int, bool>(chapter, true));
		}
		return account;
	}

	// Issue 4 job 1 / issue 6 job 1: the platform login (account_login) and the dev login (account_login_dev)
	// fill the lobby from the server's account data, keep the session cookie and enter the lobby.
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void LogIn_FillsTheLobby_AndKeepsTheSession(bool _platform_login)
	{
		ClientLobbyStatus status = LogIn(Account(), _platform_login);

		Assert.Equal("Tester", status.GetAccountNickName());
		Assert.Equal(1234, status.GetAccountGold());
		Assert.Equal(1, status.GetMailCount());
		Assert.True(status.IsTutorialComplete());
		Assert.Equal(77, Singleton.Data.SingletonData<SceneSharedData>.Instance.MyID);
		WebHandler web = SingletonComponent<WebHandler>.Instance;
		Assert.True(web.IsAliveSession());
		Assert.Matches("^[0-9a-f]{32}$", web.session_id());
	}

	// Issue 4 job 2: a result other than success goes to the caller's error callback, not to its success callback,
	// and the next request is sent.
	[Fact]
	public void ErrorResult_ReachesTheCallersErrorPath()
	{
		LogIn(Account());
		Answer<response.account_nickname_update>(new response.account_nickname_update { result_code = result.failed_to_update_duplicate_nickname });

		result got = result.none;
		bool succeeded = false;
		HttpProtocolManager.GetInstance().Request(new request.account_nickname_update("Tester"), _ => succeeded = true, (_code, _) => got = _code);
		HttpProtocolManager.GetInstance().Request(new request.mission_completion(), _ => succeeded = true);
		Assert.True(RunUntilIdle(() => succeeded));

		Assert.Equal(result.failed_to_update_duplicate_nickname, got);
	}

	// Issue 6 job 9: the ranking lists come from the server and are kept for an hour of server time.
	[Fact]
	public void Ranking_IsKeptForItsHour()
	{
		ClientLobbyStatus status = LogIn(Account());
		Func<int, response.get_ranking_list> ranking = _count =>
		{
			var answer = new response.get_ranking_list { curr_rank = _count };
			answer.snapshot = new common.dto.ranking_snapshot();
			answer.prev_snapshot = answer.club_snapshot = answer.club_prev_snapshot = answer.friend_snapshot = new common.dto.ranking_snapshot();
			for (int i = 1; i <= _count; ++i)
				answer.snapshot.ranking.Add(new common.dto.ranking_user { account_uid = i, rank = i, nickname = "p" + i });
			return answer;
		};

		Answer<response.get_ranking_list>(ranking(2));
		status.TryRanking_AllList();
		Assert.True(RunUntilIdle(() => null != status.GetRanking_AllList(true)));
		Answer<response.get_ranking_list>(ranking(3));
		status.TryRanking_AllList();
		Singleton.Data.SingletonData<MissionMgr>.Instance.TryMission_Completeion();
		Assert.True(RunUntilIdle(() => true));

		Assert.Equal(2, status.GetRanking_AllList(true).Count);
	}

	// Issue 6 job 10: the mission completion request refreshes the missions; entries the server reports as not
	// completed are dropped.
	[Fact]
	public void MissionCompletion_UpdatesTheMissions()
	{
		LogIn(Account());
		var answer = new response.mission_completion { mission_datas = new common.dto.mission.data() };
		answer.mission_datas.items.Add(new common.dto.mission.item { mission_id = 101, completed = true });
		answer.mission_datas.items.Add(new common.dto.mission.item { mission_id = 102, completed = false });
		Answer<response.mission_completion>(answer);

		MissionMgr missions = Singleton.Data.SingletonData<MissionMgr>.Instance;
		missions.TryMission_Completeion();
		Assert.True(RunUntilIdle(() => missions.IsMissionComplete(101)));

		Assert.False(missions.IsMissionReward(101));
		Assert.False(missions.IsMissionComplete(102));
	}

	// Issue 6 job 7: the info of the player's own club is kept with its members.
	[Fact]
	public void ClubInfo_OfMyClub_IsKept()
	{
		var account = Account();
		account.account_info.CLUB_UID = 9;
		ClientLobbyStatus status = LogIn(account);
		var answer = new response.club_get_info();
		answer.account_info = account.account_info;
		answer.club_info = new CLUB { CLUB_UID = 9, CLUB_NAME = "Club" };
		answer.club_member_list.Add(new CLUB_MEMBER { CLUB_UID = 9, ACCOUNT_UID = 77 });
		Answer<response.club_get_info>(answer);

		status.TryClub_ClubInfo(9);
		Assert.True(RunUntilIdle(() => null != status.myClubInfo));

		Assert.Equal("Club", status.myClubInfo.CLUB_NAME);
	}

	// Issue 6 job 11: a coupon that the server accepts adds its reward mail.
	[Fact]
	public void Coupon_AddsItsRewardMail()
	{
		ClientLobbyStatus status = LogIn(Account());
		var answer = new response.coupon_reward { coupon_key = "GIFT" };
		answer.mail_list.Add(new MAIL { MAIL_UID = 6, CREATE_DATE = DateTime.Now, EXPIRE_TIME = 3600 });
		Answer<response.coupon_reward>(answer);

		Assert.True(SingletonComponent<CouponMgr>.Instance.SendUseCoupon("GIFT", true));
		Assert.True(RunUntilIdle(() => 2 == status.GetMailCount()));
	}

	// Issue 6 job 12: once the session cookie is gone, WebHandler logs out and the program restarts to the login window.
	[Fact]
	public void SessionLoss_RestartsTheProgram()
	{
		LogIn(Account());
		BestHTTP.Cookies.CookieJar.Clear();

		Assert.True(EngineLoop.RunUntil(() => null != UnityEngine.Object.FindObjectOfType<RestartApp>(), 20f));
		LoginWindow();
	}
}
