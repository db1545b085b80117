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

// The community and chat connections the client keeps after login, from the program's start
// against the stand-in servers (stubs/Servers): web log-in, CommunityHandler and ChatHandler loops; and the
// game entries that start from the lobby after log-in (party match, unfinished stage).
[Collection("Engine")]
public class CommunityChatTests : IDisposable
{
	const long Me = 1001, Bob = 1002, Ann = 1003, Cy = 1004;
	const int Club = 77;

	readonly CommunityServer community = new CommunityServer();
	readonly ChatServer chat = new ChatServer();
	readonly Servers.WebServer web;
	readonly GameServer game = new GameServer();
	readonly string data;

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
		AbleInstance.isAble = true;
		Application.dataPath = TestData.RepoData();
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
		Environment.SetEnvironmentVariable("RENNERA_WEB_SERVER", "http://127.0.0.1:" + TestData.FreePort() + "/");
		game.Start(0);
		Environment.SetEnvironmentVariable("RENNERA_GAME_SERVER", "tcp://127.0.0.1:" + game.Port);

		data = Path.Combine(Application.persistentDataPath, "web");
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
		// The game scene ends first: its OnDestroy reaches NetProcessorManager, which must still be alive.
		if (null != AbstractGlobalInstance<GameController>.Get())
		{
			UnityEngine.Object.Destroy(AbstractGlobalInstance<GameController>.Get().gameObject);
			EngineLoop.RunFrames(1);
		}
		game.Stop();
		EngineLoop.Reset();
		web.Dispose();
		community.Stop();
		chat.Stop();
	}

	static ClientLobbyStatus Status => AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus;

	static T Window<T>(WindowID _id) where T : class => AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(_id) as T;

	// Start the program, log in on the login window once the lobby has loaded, and wait for both connections to sign in.
	void LogInAndConnect()
	{
		Program.AddScenes();
		Application.LoadLevel(0);
		Assert.True(EngineLoop.RunUntil(() => null != LobbyController.Instance && null != AbstractGlobalInstance<WindowOutGameManager>.Get()
			&& true == Window<UI_Window_Main_Login>(WindowID.MAIN_WINDOW_LOGIN)?.IsShown && !SingletonComponent<LoadTaskMgr>.Instance.IsLoading, 30f));
		var login = Window<UI_Window_Main_Login>(WindowID.MAIN_WINDOW_LOGIN);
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

	// After log-in CommunityHandler connects and answers the start notice with the web session, then
	// ChatHandler does the same; the chat server puts the signed-in player in a normal channel.
	[Fact]
	public void Connects_AndSignsIn_ToCommunityThenChat_AfterLogin()
	{
		LogInAndConnect();

		Assert.True(SingletonComponent<CommunityHandler>.Instance.connected);
		Assert.True(SingletonComponent<ChatHandler>.Instance.connected);
	}

	// Friend list from the web, then request, accept, present sent and received, who is online, recommendations,
	// reject, delete, and a search that opens the found user's profile, through the community server.
	[Fact]
	public void Friends_ListRequestAcceptPresentOnlineRecommendRejectDeleteSearchProfile()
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

			bob.Send(new c2cm.req_present { friend_account_uid = Me });
			status.TryFriend_SendPresent(Bob);
			Assert.True(EngineLoop.RunUntil(() => community.PresentGold == status.GetAccountGold() && 1 == status.FindFriend(Bob).PRESENT_COUNT, 10f));

			status.TryFriend_ReceiveDia(Bob);
			Assert.True(EngineLoop.RunUntil(() => community.PresentDia == status.GetAccountCashSum() && 0 == status.FindFriend(Bob).PRESENT_COUNT, 10f));

			status.TryFriend_Online();
			Assert.True(EngineLoop.RunUntil(() => status.isFriend_OnlineList, 10f));
		}

		community.Users[Cy] = User(Cy, "cy");
		status.TryFriend_Recommend();
		Assert.True(EngineLoop.RunUntil(() => 1 == status.count_Friend_Recommend, 10f));

		community.Sessions["cy"] = Cy;
		using (var cy = new Peer(community, new c2cm.req_authentication { web_session_id = "cy" }))
			cy.Send(new c2cm.req_request_friend { friend_account_uid = Me });
		Assert.True(EngineLoop.RunUntil(() => community.HasRequest(Cy, Me), 10f));
		status.TryFriend_Reject(Cy);
		Assert.True(EngineLoop.RunUntil(() => !community.HasRequest(Cy, Me), 10f));

		status.TryFriend_Remove(Ann);
		Window<UI_Window_PopUp_MessageBox>(WindowID.POPUP_WINDOW_MESSAGEBOX).OnBtnClick_Confirm();
		Assert.True(EngineLoop.RunUntil(() => !status.HasFriend(Ann) && !community.AreFriends(Me, Ann), 10f));

		status.TryFriend_Search("ann");
		Assert.True(EngineLoop.RunUntil(() => true == Window<UI_PopupWindow_Profile>(WindowID.POPUP_WINDOW_PROFILE)?.IsShown, 10f));
	}

	// A friend's invitation shown and declined; a party made with that friend, its match joined from the
	// client's own match entry, cancelled, timed out, and found: the notice takes the client into the game scene,
	// which joins the stage on the game server it names.
	[Fact]
	public void PartyMatch_InviteMakeJoinCancelFail_MatchedEntersTheGame()
	{
		LogInAndConnect();
		community.AddFriend(Me, Bob);
		var status = Status;
		var lobby = AbstractGlobalInstance<LobbyManager>.Get();

		using (var bob = new Peer(community, new c2cm.req_authentication { web_session_id = "bob" }))
		{
			bob.Send(new c2cm.req_make_party { friend_account_uid = Me });
			var invite = Window<UI_PopUpWindow_PartyMatching_Request>(WindowID.POPUP_WINDOW_PARTY_MATCHING_REQUEST);
			Assert.True(EngineLoop.RunUntil(() => invite.IsShown, 10f));
			invite.OnBtnClick_Matching(false);
			Assert.True(EngineLoop.RunUntil(() => !invite.IsShown && !SingletonComponent<CommunityHandler>.Instance.IsWaitingResponse, 10f));

			status.TryFriend_PartyMatching(Bob);
			bob.Send(new c2cm.rep_make_party { friend_account_uid = Me, accept = true });
			Assert.True(EngineLoop.RunUntil(() => status.isParty && status.isPartyOrganizer, 10f));

			var loading = Window<UI_Window_RelatedWorldTour_MatchingLoading>(WindowID.RELATED_WORLDTOUR_MATCHING_LOADING);
			community.PartyMatchSeconds = 60f;
			lobby.GoToInGame(2, NetProcessorManager.NetProcessorType.PartyMatch);
			Assert.True(EngineLoop.RunUntil(() => loading.IsShown, 10f));
			loading.OnBtnClick_TourCancel();
			Assert.True(EngineLoop.RunUntil(() => !loading.IsShown, 10f));

			community.PartyMatchSeconds = 0.1f;
			community.PartyMatchTimesOut = true;
			lobby.GoToInGame(2, NetProcessorManager.NetProcessorType.PartyMatch);
			Assert.True(EngineLoop.RunUntil(() => loading.IsShown, 10f));
			Assert.True(EngineLoop.RunUntil(() => !loading.IsShown, 10f));

			community.PartyMatchTimesOut = false;
			lobby.GoToInGame(2, NetProcessorManager.NetProcessorType.PartyMatch);
			Assert.True(EngineLoop.RunUntil(() => { lock (game.Log) return game.Log.Any(r => r.name == "req_join_stage"); }, 30f));
			Assert.NotNull(AbstractGlobalInstance<GameController>.Get());
		}
	}

	// A log-in with an unfinished stage has the game server check it; a running stage sends the
	// player back into that game (the game scene reenters the stage), one that is over leaves them in the lobby.
	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void LogIn_WithAnUnfinishedStage_ReentersIt_OrStaysInTheLobby(bool _running)
	{
		if (_running)
			game.RunningStages.Add(5);
		var done = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, bool>>
			{ new(1, true), new(2, true), new(3, true) };
		WriteData(data, "api/account/login_dev", new common.net.msg.web.response.account_login_dev
		{
			account_info = new ACCOUNT { ACCOUNT_UID = Me, NICKNAME = "me", STAGE_UID = 5 },
			stage_info = new STAGE { STAGE_UID = 5, GAMEINFO_ID = 2, IP = "127.0.0.1", PORT = (ushort)game.Port },
			tutorial_chapter_list = done, tutorial_chapter_rewarded_list = done,
		});

		LogInAndConnect();

		if (_running)
			Assert.True(EngineLoop.RunUntil(() => { lock (game.Log) return game.Log.Any(r => r.name == "req_reenter_stage"); }, 30f));
		else
		{
			Assert.True(EngineLoop.RunUntil(() => web.Received.ContainsKey("api/shop/get_list"), 10f));
			Assert.Null(SceneSharedData.Instance.GameSrvInfo);
			Assert.Null(AbstractGlobalInstance<GameController>.Get());
		}
	}

	static bool Shows(ChatGroupType _group, string _text) =>
		SingletonComponent<ChatDataMgr>.Instance.GetChatList(_group).Any(d => d.elementList.Any(e => e.GetString().Contains(_text)));

	// Club channel entered, club chat sent and received, normal chat received and listed under the chat window's
	// tabs, channel change, GM notices pushed by the chat and the community server, and the notice list asked for.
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
		// The chat window's club and normal tabs, each showing its channel's messages.
		AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowChatting();
		var chatting = Window<UI_PopupWindow_Chatting>(WindowID.POPUP_WINDOW_CHATTING);
		foreach (var (tab, text) in new[] { (1, "hello club"), (0, "hi from bob") })
		{
			chatting.toggleGroup.toggleArray[tab].SetToggleOn(true);
			chatting.toggleGroup.OnClickToggle(tab);
			Assert.Contains(chatting.chatListUI.contentTransform.GetComponentsInChildren<ChatElementUI_String>(), e => e.GetComponent<UnityEngine.UI.Text>().text.Contains(text));
		}

		mgr.TryChangeChannel(3);
		Assert.True(EngineLoop.RunUntil(() => 3 == ChatDataMgr.normalChannelID, 10f));

		chat.Notice(common.def.notice_type.chat_notice, "server restarts soon");
		Assert.True(EngineLoop.RunUntil(() => Shows(ChatGroupType.Normal, "server restarts soon"), 10f));

		community.Notice(common.def.notice_type.chat_notice, "system check at noon");
		Assert.True(EngineLoop.RunUntil(() => Shows(ChatGroupType.Normal, "system check at noon"), 10f));

		mgr.TryRequestNoticeMsg();
		Assert.True(EngineLoop.RunUntil(() => Shows(ChatGroupType.Notice, "top notice"), 10f));
	}

	// The channel's entry line stands under both tabs; a hundred normal messages push it out of the normal list,
	// and the club list keeps its own line and none of those messages.
	[Fact]
	public void Chat_NormalListFull_LeavesTheClubListAsItWas()
	{
		LogInAndConnect();
		var club = SingletonComponent<ChatDataMgr>.Instance.GetChatList(ChatGroupType.Guild);
		Assert.NotEmpty(club);
		string entry = club[0].elementList[0].GetString();

		using (var bob = new Peer(chat, new c2ch.req_authentication { web_session_id = "bob" }))
		{
			for (int i = 1; i <= 110; ++i)
				bob.Send(new c2ch.req_send_message { chat_data_type = chat_data_type.id.normal_chat, message_str = "bob says " + i });
			Assert.True(EngineLoop.RunUntil(() => Shows(ChatGroupType.Normal, "bob says 110"), 10f));
		}
		Assert.False(Shows(ChatGroupType.Guild, "bob says"));
		Assert.Equal(entry, club[0].elementList[0].GetString());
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
