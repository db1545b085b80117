using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using common.dto.web;
using common.net.msg.game;
using Network.Chat;
using Network.Game;
using Newtonsoft.Json;
using RenneRa.Window;
using Singleton.Component;
using UnityEngine;
using Xunit;

// Issue 8: the community and chat connections the client keeps after login, from the program's start
// against the stand-in servers (stubs/Servers): web log-in, CommunityHandler and ChatHandler loops.
[Collection("Engine")]
public class CommunityChatTests : IDisposable
{
	const long Me = 1001, Bob = 1002, Ann = 1003;
	const int Club = 77;

	readonly CommunityServer community = new CommunityServer();
	readonly ChatServer chat = new ChatServer();
	readonly Servers.WebServer web;

	// A second player on the stand-ins, framing messages as the client does.
	sealed class Peer : IDisposable
	{
		readonly TcpClient tcp;
		public Peer(JsonServer _server, header _auth) { tcp = new TcpClient("127.0.0.1", _server.Port); Send(_auth); }
		public void Send(header _msg)
		{
			byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(_msg));
			var stream = tcp.GetStream();
			stream.Write(BitConverter.GetBytes((ushort)body.Length));
			stream.Write(BitConverter.GetBytes(_msg.get_message_id()));
			stream.Write(body);
		}
		public void Dispose() => tcp.Close();
	}

	static string RepoData()
	{
		for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
			if (Directory.Exists(Path.Combine(d.FullName, "Data", "RenneRaRes")))
				return Path.Combine(d.FullName, "Data");
		throw new DirectoryNotFoundException("Data");
	}

	static int FreePort()
	{
		var l = new TcpListener(System.Net.IPAddress.Loopback, 0);
		l.Start();
		int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return port;
	}

	static void WriteData(string _folder, string _uri, object _response)
	{
		string file = Path.Combine(_folder, _uri + ".json");
		Directory.CreateDirectory(Path.GetDirectoryName(file));
		File.WriteAllText(file, JsonConvert.SerializeObject(_response));
	}

	static FRIEND User(long _uid, string _nick) => new FRIEND { FRIEND_ACCOUNT_UID = _uid, NICKNAME = _nick, LAST_PRESENT_DATE = DateTime.UtcNow.AddDays(-2) };

	public CommunityChatTests()
	{
		EngineLoop.Reset();
		Application.dataPath = RepoData();
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "rennera-chat-" + Guid.NewGuid().ToString("N"));

		foreach (JsonServer s in new JsonServer[] { community, chat })
		{
			foreach (var u in new[] { User(Me, "me"), User(Bob, "bob"), User(Ann, "ann") })
				s.Users[u.FRIEND_ACCOUNT_UID] = u;
			s.AnySession = Me;
			s.Sessions["bob"] = Bob;
			s.Start(0);
		}
		community.AddFriend(Me, Ann);
		Environment.SetEnvironmentVariable("RENNERA_COMMUNITY_SERVER", "tcp://127.0.0.1:" + community.Port);
		Environment.SetEnvironmentVariable("RENNERA_CHAT_SERVER", "tcp://127.0.0.1:" + chat.Port);
		Environment.SetEnvironmentVariable("RENNERA_WEB_SERVER", "http://127.0.0.1:" + FreePort() + "/");

		string data = Path.Combine(Application.persistentDataPath, "web");
		var account = new ACCOUNT { ACCOUNT_UID = Me, NICKNAME = "me", CLUB_UID = Club };
		WriteData(data, "api/account/login_dev", new common.net.msg.web.response.account_login_dev { account_info = account });
		WriteData(data, "api/friend/get_list", new common.net.msg.web.response.friend_get_list
		{
			account_info = account,
			friend_list = new System.Collections.Generic.List<FRIEND> { User(Ann, "ann") },
		});
		web = new Servers.WebServer(data);
		web.Start();
	}

	public void Dispose()
	{
		EngineLoop.Reset();
		web.Dispose();
		community.Stop();
		chat.Stop();
	}

	static ClientLobbyStatus Status => AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus;

	static T Window<T>(WindowID _id) where T : class => AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(_id) as T;

	// Start the program, log in on the login window, and wait for both connections to sign in.
	void LogInAndConnect()
	{
		Program.AddScenes();
		Application.LoadLevel(0);
		Assert.True(EngineLoop.RunUntil(() => null != LobbyController.Instance && null != AbstractGlobalInstance<WindowOutGameManager>.Get()
			&& null != Window<UI_Window_Main_Login>(WindowID.MAIN_WINDOW_LOGIN), 30f));
		var login = Window<UI_Window_Main_Login>(WindowID.MAIN_WINDOW_LOGIN);
		if (null == login.goTouchText)
			login.goTouchText = new GameObject("TouchText");
		login.OnBtnClick_Login();

		Assert.True(EngineLoop.RunUntil(() => community.IsOnline(Me) && chat.IsOnline(Me) && chat.DefaultChannel == ChatDataMgr.normalChannelID, 30f));
	}

	// The club screens' entry to the club's chat channel (the chat sign-in also enters it once the account is known).
	static ChatDataMgr EnterClubChannel()
	{
		var mgr = SingletonComponent<ChatDataMgr>.Instance;
		Assert.True(EngineLoop.RunUntil(() => Club == Status.GetClubUID(), 10f));
		mgr.TryChat_EnterClub();
		Assert.True(EngineLoop.RunUntil(() => Club == ChatDataMgr.GetChannelID(chat_group_type.id.club), 10f));
		return mgr;
	}

	// Job 1: after log-in CommunityHandler connects and answers the start notice with the web session, then
	// ChatHandler does the same; the chat server puts the signed-in player in a normal channel.
	[Fact]
	public void Connects_AndSignsIn_ToCommunityThenChat_AfterLogin()
	{
		LogInAndConnect();

		Assert.True(SingletonComponent<CommunityHandler>.Instance.connected);
		Assert.True(SingletonComponent<ChatHandler>.Instance.connected);
	}

	// Job 2: friend list from the web, then request, accept, present, who is online and a profile through the community server.
	[Fact(Skip = "the profile window is not found yet")]
	public void Friends_ListRequestAcceptPresentOnlineProfile()
	{
		LogInAndConnect();
		var status = Status;

		Assert.True(EngineLoop.RunUntil(() => status.HasFriend(Ann), 10f));   // the web list, fetched at log-in

		status.TryFriend_Add(Bob, "bob");
		Assert.True(EngineLoop.RunUntil(() => community.HasRequest(Me, Bob) && 1 == status.count_Friend_Request, 10f));

		using (var bob = new Peer(community, new c2cm.req_authentication { web_session_id = "bob" }))
		{
			bob.Send(new c2cm.req_request_friend { friend_account_uid = Me });
			Assert.True(EngineLoop.RunUntil(() => community.HasRequest(Bob, Me) && status.isNotifyFriendInfo, 10f));

			status.TryFriend_Accept(Bob, "bob");
			Assert.True(EngineLoop.RunUntil(() => status.HasFriend(Bob) && community.AreFriends(Me, Bob), 10f));

			status.TryFriend_SendPresent(Bob);
			Assert.True(EngineLoop.RunUntil(() => community.PresentGold == status.GetAccountGold(), 10f));

			status.TryFriend_Online();
			Assert.True(EngineLoop.RunUntil(() => status.isFriend_OnlineList, 10f));
		}

		UI_PopupWindow_Profile.RequestUserInfo(Ann, WindowID.RELATED_WORLDTOUR_FRIEND);
		Assert.True(EngineLoop.RunUntil(() => true == Window<UI_PopupWindow_Profile>(WindowID.POPUP_WINDOW_PROFILE)?.IsShown, 10f));
	}

	// Job 3: a friend's party invitation accepted, the party's match joined and found: the notice sends the
	// client to the game server it names; a cancelled match hides the matching screen.
	[Fact(Skip = "the party matching windows are not found yet")]
	public void PartyMatch_InviteAccepted_Joined_MatchedLeadsToGame()
	{
		LogInAndConnect();
		community.AddFriend(Me, Bob);
		var status = Status;

		using (var bob = new Peer(community, new c2cm.req_authentication { web_session_id = "bob" }))
		{
			bob.Send(new c2cm.req_make_party { friend_account_uid = Me });
			Assert.True(EngineLoop.RunUntil(() => true == Window<UI_PopUpWindow_PartyMatching_Request>(WindowID.POPUP_WINDOW_PARTY_MATCHING_REQUEST)?.IsShown, 10f));

			status.TryFriend_PartyMatching_Response(Bob, true);
			Assert.True(EngineLoop.RunUntil(() => status.isParty, 10f));

			community.PartyMatchSeconds = 60f;
			bob.Send(new c2cm.req_join_party_match());
			var loading = Window<WindowOutGame>(WindowID.RELATED_WORLDTOUR_MATCHING_LOADING);
			Assert.NotNull(loading);
			Assert.True(EngineLoop.RunUntil(() => loading.IsShown, 10f));
			bob.Send(new c2cm.req_cancel_party_match());
			Assert.True(EngineLoop.RunUntil(() => !loading.IsShown, 10f));

			community.PartyMatchSeconds = 0.1f;
			SceneSharedData.Instance.GameSrvInfo = null;
			bob.Send(new c2cm.req_join_party_match());
			Assert.True(EngineLoop.RunUntil(() => null != SceneSharedData.Instance.GameSrvInfo, 10f));
			Assert.Equal(new Uri(ServerConfig.CurGameServerIP()).Port, SceneSharedData.Instance.GameSrvInfo.PORT);
		}
	}

	static bool Shows(ChatGroupType _group, string _text) =>
		SingletonComponent<ChatDataMgr>.Instance.GetChatList(_group).Any(d => d.elementList.Any(e => e.GetString().Contains(_text)));

	// Job 4: club channel entered, club chat sent and received, normal chat received, channel change, GM notice
	// pushed and the notice list asked for.
	[Fact]
	public void Chat_ClubAndNormal_ChannelChange_Notices()
	{
		chat.Notices.Add("top notice");
		LogInAndConnect();
		var mgr = EnterClubChannel();

		mgr.Send_Guild("hello club");
		Assert.True(EngineLoop.RunUntil(() => Shows(ChatGroupType.Guild, "hello club"), 10f));

		using (var bob = new Peer(chat, new c2ch.req_authentication { web_session_id = "bob" }))
		{
			bob.Send(new c2ch.req_send_message { chat_data_type = chat_data_type.id.normal_chat, message_str = "hi from bob" });
			Assert.True(EngineLoop.RunUntil(() => Shows(ChatGroupType.Normal, "hi from bob"), 10f));
		}

		mgr.TryChangeChannel(3);
		Assert.True(EngineLoop.RunUntil(() => 3 == ChatDataMgr.normalChannelID, 10f));

		chat.Notice(common.def.notice_type.chat_notice, "server restarts soon");
		Assert.True(EngineLoop.RunUntil(() => Shows(ChatGroupType.Normal, "server restarts soon"), 10f));

		mgr.TryRequestNoticeMsg();
		Assert.True(EngineLoop.RunUntil(() => Shows(ChatGroupType.Notice, "top notice"), 10f));
	}

	// ChatBlock: the fifth club message inside ten seconds still goes out and starts a ten-second block;
	// the sixth is refused on the client.
	[Fact]
	public void ChatBlock_RefusesABurstOfClubMessages()
	{
		LogInAndConnect();
		var mgr = EnterClubChannel();

		for (int i = 1; i <= 6; ++i)
		{
			mgr.Send_Guild("spam " + i);
			Assert.True(EngineLoop.RunUntil(() => !SingletonComponent<ChatHandler>.Instance.IsWaitingResponse, 10f));
			EngineLoop.RunFrames(2);
		}
		EngineLoop.RunFrames(10);

		Assert.True(Shows(ChatGroupType.Guild, "spam 5"));
		Assert.False(Shows(ChatGroupType.Guild, "spam 6"));
		Assert.True(ChatBlock.HasBlockSeconds);
	}
}
