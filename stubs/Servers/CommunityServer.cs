// Stand-in community server (friends, profile, party matching, notices) for tests and the start program; not the product's server.
// JsonServer, its base, also serves ChatServer: the client's framing (u16 LE body length, u16 LE message id, UTF-8 JSON body
// of a common.net.msg.game.header subclass) over plain TCP on 127.0.0.1, with the project's own message classes.
using System;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using common.dto.web;
using common.net.msg.game;
using Newtonsoft.Json;

public abstract class JsonServer
{
	public class Client
	{
		internal TcpClient tcp;
		internal readonly object sendLock = new object();
		public long uid;    // 0 until authenticated
	}

	TcpListener listener;
	protected readonly List<Client> clients = new List<Client>();
	// Given by the tester: accounts (uid -> as others see them) and the web session id each signs in with.
	public readonly ConcurrentDictionary<long, FRIEND> Users = new ConcurrentDictionary<long, FRIEND>();
	public readonly ConcurrentDictionary<string, long> Sessions = new ConcurrentDictionary<string, long>();
	// Account any other non-empty web session signs in as (the web stand-in makes up session ids); 0 refuses them.
	public long AnySession;

	public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

	// Start program: the port of the client's address setting; DATA_FILE (JSON) fills Users, Sessions, AnySession and the like.
	public static void Run(JsonServer server, string address, string data_file)
	{
		if (data_file != null) JsonConvert.PopulateObject(File.ReadAllText(data_file), server);
		server.Start(new Uri(address).Port);
	}

	// Port 0 takes a free port (see Port).
	public void Start(int port)
	{
		listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		new Thread(Accept) { IsBackground = true }.Start();
	}

	public void Stop()
	{
		listener.Stop();
		lock (clients) foreach (var c in clients) c.tcp.Close();
	}

	protected abstract header StartAuthentication();
	protected abstract void Handle(Client c, header msg);
	protected virtual void Closed(Client c) { }

	void Accept()
	{
		try
		{
			for (;;)
			{
				var c = new Client { tcp = listener.AcceptTcpClient() };
				lock (clients) clients.Add(c);
				Send(c, StartAuthentication());
				new Thread(() => Read(c)) { IsBackground = true }.Start();
			}
		}
		catch (SocketException) { }
		catch (ObjectDisposedException) { }
	}

	void Read(Client c)
	{
		try
		{
			var stream = c.tcp.GetStream();
			var head = new byte[4];
			while (ReadAll(stream, head))
			{
				var body = new byte[BinaryPrimitives.ReadUInt16LittleEndian(head)];
				var type = extentions.get_message_type(BinaryPrimitives.ReadUInt16LittleEndian(head.AsSpan(2)));
				if (!ReadAll(stream, body)) break;
				if (type == null) continue;
				var msg = (header)JsonConvert.DeserializeObject(Encoding.UTF8.GetString(body), type);
				lock (this) Handle(c, msg);
			}
		}
		catch (IOException) { }
		catch (ObjectDisposedException) { }
		lock (clients) clients.Remove(c);
		c.tcp.Close();
		lock (this) Closed(c);
	}

	static bool ReadAll(Stream s, byte[] buf)
	{
		for (int at = 0, n; at < buf.Length; at += n)
			if ((n = s.Read(buf, at, buf.Length - at)) <= 0) return false;
		return true;
	}

	public void Send(Client c, header msg)
	{
		var body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(msg));
		var frame = new byte[4 + body.Length];
		BinaryPrimitives.WriteUInt16LittleEndian(frame, (ushort)body.Length);
		BinaryPrimitives.WriteUInt16LittleEndian(frame.AsSpan(2), msg.get_message_id());
		body.CopyTo(frame, 4);
		lock (c.sendLock)
			try { c.tcp.GetStream().Write(frame, 0, frame.Length); }
			catch (IOException) { }
			catch (ObjectDisposedException) { }
			catch (InvalidOperationException) { }
	}

	// Signs the client in when the web session is known; false otherwise.
	protected bool Authenticate(Client c, string web_session_id)
	{
		if (!Sessions.TryGetValue(web_session_id ?? string.Empty, out c.uid) && !string.IsNullOrEmpty(web_session_id))
			c.uid = AnySession;
		return c.uid != 0;
	}

	protected List<Client> Online(Func<Client, bool> which = null)
	{
		lock (clients) return clients.Where(c => c.uid != 0 && (which == null || which(c))).ToList();
	}

	public bool IsOnline(long uid) => Online(c => c.uid == uid).Count > 0;

	public void SendAll(header msg)
	{
		foreach (var c in Online()) Send(c, msg);
	}

	protected void SendTo(long uid, header msg)
	{
		foreach (var c in Online(o => o.uid == uid)) Send(c, msg);
	}
}

public class CommunityServer : JsonServer
{
	public long PresentGold = 100;          // gold the sender of a present gets
	public int PresentDia = 1;              // free dia a received present gives
	public float PartyMatchSeconds = 1f;    // time a party waits before it is matched
	public bool PartyMatchTimesOut;         // the wait ends in the timeout notice instead

	readonly HashSet<(long, long)> friends = new HashSet<(long, long)>();      // both directions
	readonly HashSet<(long, long)> requests = new HashSet<(long, long)>();     // (from, to)
	readonly Dictionary<(long, long), byte> presents = new Dictionary<(long, long), byte>();   // (from, to) -> unclaimed
	readonly Dictionary<long, long> gold = new Dictionary<long, long>();
	readonly Dictionary<long, int> dia = new Dictionary<long, int>();
	readonly Dictionary<long, long> party = new Dictionary<long, long>();      // member -> other member
	readonly Dictionary<long, Timer> matching = new Dictionary<long, Timer>(); // party organizer -> pending match
	long nextStage = 1;

	public void AddFriend(long a, long b)
	{
		lock (this) { friends.Add((a, b)); friends.Add((b, a)); }
	}

	public bool AreFriends(long a, long b)
	{
		lock (this) return friends.Contains((a, b));
	}

	public bool HasRequest(long from, long to)
	{
		lock (this) return requests.Contains((from, to));
	}

	public void Notice(common.def.notice_type type, string text)
	{
		SendAll(new cm2c.ntf_notice { type = type, notice_msg = text });
	}

	protected override header StartAuthentication() => new cm2c.ntf_start_authentication();

	static FRIEND_RECOMMEND Recommend(FRIEND f) => new FRIEND_RECOMMEND { ACCOUNT_UID = f.FRIEND_ACCOUNT_UID, NICKNAME = f.NICKNAME, USER_GRADE_ID = f.USER_GRADE_ID, USE_CHARACTER_ID = f.USE_CHARACTER_ID, LAST_LOGIN_DATE = f.LAST_LOGIN_DATE };

	static T Fail<T>(T msg, result_code code) where T : header { msg.result = code; return msg; }

	protected override void Handle(Client c, header msg)
	{
		long me = c.uid;
		if (msg is c2cm.req_authentication auth)
		{
			Send(c, Authenticate(c, auth.web_session_id) ? new cm2c.rep_authentication() : Fail(new cm2c.rep_authentication(), result_code.fail));
			return;
		}
		if (me == 0) return;
		switch (msg)
		{
			case c2cm.req_user_profile m:
				Send(c, Users.TryGetValue(m.account_uid, out var u)
					? new cm2c.rep_user_profile { target_account_info = new ACCOUNT { ACCOUNT_UID = u.FRIEND_ACCOUNT_UID, NICKNAME = u.NICKNAME }, target_user_character_info = new CHARACTER { CHARACTER_ID = u.USE_CHARACTER_ID }, starcard_list = new List<STARCARD>() }
					: Fail(new cm2c.rep_user_profile(), result_code.failed_to_get_user_profile_target_logout));
				break;
			case c2cm.req_friend_search m:
				var found = Users.Values.FirstOrDefault(f => f.NICKNAME == m.friend_nickname);
				Send(c, found == null ? Fail(new cm2c.rep_friend_search(), result_code.failed_to_friend_search_invalid_nickname)
					: found.FRIEND_ACCOUNT_UID == me ? Fail(new cm2c.rep_friend_search(), result_code.failed_to_friend_search_it_is_me)
					: new cm2c.rep_friend_search { search_friend_info = Recommend(found) });
				break;
			case c2cm.req_recommend_friend_list _:
				Send(c, new cm2c.rep_recommend_friend_list { recommend_list = Users.Values.Where(f => f.FRIEND_ACCOUNT_UID != me && !friends.Contains((me, f.FRIEND_ACCOUNT_UID)) && !requests.Contains((me, f.FRIEND_ACCOUNT_UID))).Select(Recommend).ToList() });
				break;
			case c2cm.req_request_friend m:
				if (m.friend_account_uid == me || !Users.TryGetValue(m.friend_account_uid, out var target))
					Send(c, Fail(new cm2c.rep_request_friend(), result_code.failed_to_friend_request_it_is_me));
				else if (friends.Contains((me, m.friend_account_uid)))
					Send(c, Fail(new cm2c.rep_request_friend(), result_code.failed_to_friend_request_it_is_friend));
				else
				{
					requests.Add((me, m.friend_account_uid));
					Send(c, new cm2c.rep_request_friend { friend_request_count = (byte)requests.Count(r => r.Item1 == me), request_frined_info = target });
					SendTo(m.friend_account_uid, new cm2c.ntf_response_friend { is_new = true });
				}
				break;
			case c2cm.req_accept_friend m:
				if (!requests.Remove((m.friend_account_uid, me)))
					Send(c, Fail(new cm2c.rep_accept_friend(), result_code.fail));
				else
				{
					friends.Add((me, m.friend_account_uid));
					friends.Add((m.friend_account_uid, me));
					Send(c, new cm2c.rep_accept_friend { friend_count = (byte)friends.Count(f => f.Item1 == me), friend_info = Users[m.friend_account_uid] });
					SendTo(m.friend_account_uid, new cm2c.ntf_accept_friend { is_new = true });
				}
				break;
			case c2cm.req_reject_friend m:   // also cancels a request this player sent
				requests.Remove((m.friend_account_uid, me));
				requests.Remove((me, m.friend_account_uid));
				Send(c, new cm2c.rep_reject_friend { delete_friend_account_uid = m.friend_account_uid, friend_response_count = (byte)requests.Count(r => r.Item2 == me) });
				SendTo(m.friend_account_uid, new cm2c.ntf_reject_friend { is_new = true });
				break;
			case c2cm.req_delete_friend m:
				if (!friends.Remove((me, m.friend_account_uid)))
					Send(c, Fail(new cm2c.rep_delete_friend(), result_code.fail));
				else
				{
					friends.Remove((m.friend_account_uid, me));
					Send(c, new cm2c.rep_delete_friend { delete_friend_account_uid = m.friend_account_uid, friend_delete_count = 1, friend_count = (byte)friends.Count(f => f.Item1 == me) });
					SendTo(m.friend_account_uid, new cm2c.ntf_delete_friend { is_new = true });
				}
				break;
			case c2cm.req_present m:
				if (!friends.Contains((me, m.friend_account_uid)))
					Send(c, Fail(new cm2c.rep_present(), result_code.fail));
				else
					Send(c, new cm2c.rep_present { friend_account_uid = m.friend_account_uid, present_count = Present(me, m.friend_account_uid), gold = gold[me], delta_gold = PresentGold, last_present_date = DateTime.UtcNow });
				break;
			case c2cm.req_all_present _:
				var sent = friends.Where(f => f.Item1 == me).Select(f => new KeyValuePair<long, byte>(f.Item2, Present(me, f.Item2))).ToList();
				gold.TryGetValue(me, out var total);
				Send(c, new cm2c.rep_all_present { present_list = sent, gold = total, delta_gold = PresentGold * sent.Count, last_present_date = DateTime.UtcNow });
				break;
			case c2cm.req_reward_dia m:
				presents.TryGetValue((m.friend_account_uid, me), out var waiting);
				if (waiting == 0)
					Send(c, Fail(new cm2c.rep_reward_dia(), result_code.fail));
				else
				{
					presents[(m.friend_account_uid, me)] = --waiting;
					dia.TryGetValue(me, out var d);
					dia[me] = d + PresentDia;
					Send(c, new cm2c.rep_reward_dia { friend_account_uid = m.friend_account_uid, present_count = waiting, free_dia = dia[me], delta_free_dia = PresentDia });
				}
				break;
			case c2cm.req_friend_is_online _:
				Send(c, new cm2c.rep_friend_is_online { friend_is_online_list = friends.Where(f => f.Item1 == me).Select(f => new KeyValuePair<long, bool>(f.Item2, IsOnline(f.Item2))).ToList() });
				break;
			case c2cm.req_make_party m:
				long friend = m.friend_account_uid;
				if (!friends.Contains((me, friend)))
					Send(c, Fail(new cm2c.req_make_party(), result_code.failed_to_make_party_not_a_friend));
				else if (!IsOnline(friend))
					Send(c, Fail(new cm2c.req_make_party(), result_code.failed_to_make_party_friend_not_online));
				else if (party.ContainsKey(friend))
					Send(c, Fail(new cm2c.req_make_party(), result_code.failed_to_make_party_friend_already_join_party));
				else
					SendTo(friend, new cm2c.req_make_party { friend_account_uid = me, request_time = DateTime.UtcNow, friend_info = Users[me] });
				break;
			case c2cm.rep_make_party m:    // the invited friend answers the organizer m.friend_account_uid
				if (m.accept)
				{
					party[me] = m.friend_account_uid;
					party[m.friend_account_uid] = me;
				}
				Send(c, new cm2c.rep_make_party { friend_account_uid = m.friend_account_uid, accept = m.accept, response_time = DateTime.UtcNow });
				SendTo(m.friend_account_uid, new cm2c.rep_make_party { friend_account_uid = me, accept = m.accept, response_time = DateTime.UtcNow });
				break;
			case c2cm.ntf_cancel_party m:  // the organizer withdraws the invitation
				SendTo(m.friend_account_uid, new cm2c.ntf_cancel_party { friend_account_uid = me });
				break;
			case c2cm.ntf_destroy_party m:
				if (party.TryGetValue(me, out var other))
				{
					party.Remove(me);
					party.Remove(other);
					CancelMatch(me, other);
					Send(c, new cm2c.ntf_destroy_party { friend_account_uid = other });
					SendTo(other, new cm2c.ntf_destroy_party { friend_account_uid = me });
				}
				break;
			case c2cm.req_join_party_match _:
				if (!party.TryGetValue(me, out var mate))
					Send(c, Fail(new cm2c.rep_join_party_match(), result_code.failed_to_join_match_core));
				else
				{
					var estimate = TimeSpan.FromSeconds(PartyMatchSeconds);
					Send(c, new cm2c.rep_join_party_match { estimate_time = estimate });
					SendTo(mate, new cm2c.rep_join_party_match { estimate_time = estimate });
					matching[me] = new Timer(_ => Matched(me, mate), null, estimate, Timeout.InfiniteTimeSpan);
				}
				break;
			case c2cm.req_cancel_party_match _:
				if (!party.TryGetValue(me, out var member) || !CancelMatch(me, member))
					Send(c, Fail(new cm2c.rep_cancel_party_match(), result_code.failed_to_cancel_match));
				else
				{
					Send(c, new cm2c.rep_cancel_party_match());
					SendTo(member, new cm2c.rep_cancel_party_match());
				}
				break;
		}
	}

	byte Present(long from, long to)
	{
		presents.TryGetValue((from, to), out var n);
		presents[(from, to)] = ++n;
		gold.TryGetValue(from, out var g);
		gold[from] = g + PresentGold;
		return n;
	}

	bool CancelMatch(long a, long b)
	{
		Timer t;
		if (!matching.Remove(a, out t) && !matching.Remove(b, out t)) return false;
		t.Dispose();
		return true;
	}

	// The party's game: the game server's address from the same setting the client reads.
	void Matched(long a, long b)
	{
		lock (this)
		{
			if (!CancelMatch(a, b)) return;
			if (PartyMatchTimesOut)
			{
				SendTo(a, new cm2c.ntf_timeout_party_match());
				SendTo(b, new cm2c.ntf_timeout_party_match());
				return;
			}
			var game = new Uri(ServerConfig.CurGameServerIP());
			var ntf = new cm2c.ntf_succeed_party_match(game.Host, (ushort)game.Port, nextStage++);
			SendTo(a, ntf);
			SendTo(b, ntf);
		}
	}
}
