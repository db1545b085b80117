// Stand-in game and match server for tests and the start program; not the product's server.
// One TCP port on 127.0.0.1 speaks the client's framing (u16 LE body length, u16 LE message id, body) with protobuf bodies
// written by the project's own protocol_serializer (Fixed32 length prefix), for both the match (c2m/m2c) and the game
// (c2g/g2c) messages: a matched notice points at this same port. Every c2g/c2m message received is logged. Once the
// client enters the room it plays the tester's match script: one JSON object per line naming a g2c message and its
// fields, e.g. {"msg":"ntf_ready_game","map_index":1,"all_users":[...]}; "wait" (seconds) delays a line and "on"
// (a c2g message name, e.g. "rep_player_action") holds it until the client has sent that message.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using common.net.msg.game;
using common.protocol;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public class GameServer
{
	public class Received
	{
		public string name;
		public object msg;
	}

	// Tester data: the results of join, reenter and validate, the stages still running (validate check),
	// the reenter reply's game status, the time before a match is found, whether pings are answered.
	public result_code JoinResult = result_code.succeed;
	public result_code ReenterResult = result_code.succeed;
	public readonly HashSet<long> RunningStages = new HashSet<long>();
	public common.dto.game_status ReenterStatus = new common.dto.game_status();
	public float MatchSeconds = 1f;
	public bool AnswerPing = true;
	public readonly List<Received> Log = new List<Received>();

	readonly protocol_serializer serializer = new protocol_serializer();
	readonly List<JObject> script = new List<JObject>();
	readonly List<TcpClient> clients = new List<TcpClient>();
	TcpListener listener;
	TcpClient player;           // the client in the stage, which the script is played to
	Timer matching;
	int cursor;
	bool playing;
	long nextStage = 1, nextToken = 1;
	DateTime startTime = DateTime.UtcNow;

	public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

	public GameServer()
	{
		register.registration();
	}

	// "game=SCRIPT_FILE" in the servers program: match and game on the port of the setting the client reads.
	public static void Run(string script_file)
	{
		var server = new GameServer();
		if (script_file != null) server.LoadScript(script_file);
		server.Start(new Uri(ServerConfig.CurGameServerIP()).Port);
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
		DropClients();
	}

	// Closes every connection (a lost connection, seen from the client).
	public void DropClients()
	{
		lock (clients) foreach (var c in clients) c.Close();
	}

	public void LoadScript(string path) => SetScript(File.ReadAllLines(path));

	public void SetScript(IEnumerable<string> lines)
	{
		lock (this)
		{
			script.Clear();
			script.AddRange(lines.Where(l => l.Trim().Length > 0).Select(JObject.Parse));
			cursor = 0;
		}
	}

	public bool ScriptDone { get { lock (this) return cursor >= script.Count; } }

	public List<T> ReceivedOf<T>()
	{
		lock (Log) return Log.Select(r => r.msg).OfType<T>().ToList();
	}

	void Accept()
	{
		try
		{
			for (;;)
			{
				var c = listener.AcceptTcpClient();
				c.NoDelay = true;
				lock (clients) clients.Add(c);
				Send(c, new m2c.ntf_start_authentication());
				Send(c, new g2c.ntf_start_authentication());
				new Thread(() => Read(c)) { IsBackground = true }.Start();
			}
		}
		catch (SocketException) { }
		catch (ObjectDisposedException) { }
	}

	void Read(TcpClient c)
	{
		try
		{
			var stream = c.GetStream();
			var head = new byte[4];
			while (ReadAll(stream, head))
			{
				var body = new byte[BinaryPrimitives.ReadUInt16LittleEndian(head)];
				var type = register.find((message_id)BinaryPrimitives.ReadUInt16LittleEndian(head.AsSpan(2)));
				if (!ReadAll(stream, body)) break;
				if (type == null) continue;
				var msg = serializer.DeserializeWithLengthPrefix(new MemoryStream(body), null, type, ProtoBuf.PrefixStyle.Fixed32, 0);
				Console.WriteLine("GameServer <- {0} {1}", type.Name, JsonConvert.SerializeObject(msg));
				lock (this)
				{
					lock (Log) Log.Add(new Received { name = type.Name, msg = msg });
					Handle(c, msg);
				}
			}
		}
		catch (IOException) { }
		catch (ObjectDisposedException) { }
		lock (clients) clients.Remove(c);
		c.Close();
	}

	static bool ReadAll(Stream s, byte[] buf)
	{
		for (int at = 0, n; at < buf.Length; at += n)
			if ((n = s.Read(buf, at, buf.Length - at)) <= 0) return false;
		return true;
	}

	public void Send(TcpClient c, object msg)
	{
		var body = new MemoryStream();
		serializer.SerializeWithLengthPrefix(body, msg, msg.GetType(), ProtoBuf.PrefixStyle.Fixed32, 0);
		var frame = new byte[4 + body.Length];
		BinaryPrimitives.WriteUInt16LittleEndian(frame, (ushort)body.Length);
		BinaryPrimitives.WriteUInt16LittleEndian(frame.AsSpan(2), (ushort)(message_id)msg.GetType().GetProperty("msg_id").GetValue(msg));
		body.ToArray().CopyTo(frame, 4);
		try { c.GetStream().Write(frame, 0, frame.Length); }
		catch (IOException) { }
		catch (ObjectDisposedException) { }
		catch (InvalidOperationException) { }
	}

	void Handle(TcpClient c, object msg)
	{
		switch (msg)
		{
			case c2m.req_authentication _:
				Send(c, new m2c.rep_authentication { auth_token = "token" + nextToken++ });
				break;
			case c2m.req_join_match _:
				Send(c, new m2c.rep_join_match { estimate_time = (long)(MatchSeconds * 1000) });
				matching?.Dispose();
				matching = new Timer(_ => Matched(c), null, TimeSpan.FromSeconds(MatchSeconds), Timeout.InfiniteTimeSpan);
				break;
			case c2m.req_cancel_match _:
				var pending = matching != null;
				matching?.Dispose();
				matching = null;
				Send(c, new m2c.rep_cancel_match { result = pending ? 0 : (int)result_code.failed_to_cancel_match });
				break;
			case c2g.req_acthentication _:
				Send(c, new g2c.rep_authentication());
				break;
			case c2g.req_join_stage m:
				Send(c, new g2c.rep_join_stage { result = (int)JoinResult });
				if (JoinResult == result_code.succeed) RunningStages.Add(m.stage_uid);
				break;
			case c2g.req_enter_room m:
				Send(c, new g2c.rep_enter_room());
				var room = new g2c.ntf_enter_room();
				room.all_users.Add(m.user_id);
				Send(c, room);
				Play(c);
				break;
			case c2g.req_reenter_stage _:
				Send(c, new g2c.rep_reenter_stage
				{
					result = (int)ReenterResult,
					game_start_time_utc = startTime.Ticks,
					game_current_time_utc = DateTime.UtcNow.Ticks,
					game_status = ReenterStatus,
				});
				if (ReenterResult == result_code.succeed) Play(c);
				break;
			case c2g.req_validate_stage m:
				Send(c, new g2c.rep_validate_stage { result = (int)(RunningStages.Contains(m.stage_uid) ? result_code.succeed : result_code.stage_already_finished) });
				break;
			case c2g.req_ping m:
				if (AnswerPing) Send(c, new g2c.rep_pong { seqid = m.seqid });
				break;
		}
		Monitor.PulseAll(this);
	}

	void Matched(TcpClient c)
	{
		lock (this)
		{
			if (matching == null) return;
			matching = null;
			Send(c, new m2c.ntf_succeed_match { ip = "127.0.0.1", port = Port, stage_uid = nextStage++ });
		}
	}

	// Plays the script to this client from where it stands (a reentered client goes on from there).
	void Play(TcpClient c)
	{
		player = c;
		if (playing) return;
		playing = true;
		startTime = DateTime.UtcNow;
		new Thread(PlayScript) { IsBackground = true }.Start();
	}

	void PlayScript()
	{
		lock (this)
		{
			while (cursor < script.Count)
			{
				var line = (JObject)script[cursor].DeepClone();
				var due = DateTime.UtcNow.AddSeconds((float?)line["wait"] ?? 0f);
				var on = (string)line["on"];
				Received trigger = null;
				while (DateTime.UtcNow < due || (on != null && (trigger = Unanswered(on)) == null))
					Monitor.Wait(this, 100);
				if (trigger != null) answered.Add(trigger);
				var type = typeof(g2c).GetNestedType((string)line["msg"]);
				foreach (var key in new[] { "msg", "wait", "on" }) line.Remove(key);
				var msg = line.ToObject(type);
				foreach (var time in new[] { "game_start_time_utc", "game_current_time_utc" })
				{
					var p = type.GetProperty(time);
					if (p != null && (long)p.GetValue(msg) == 0) p.SetValue(msg, time == "game_start_time_utc" ? startTime.Ticks : DateTime.UtcNow.Ticks);
				}
				Console.WriteLine("GameServer -> {0} {1}", type.Name, JsonConvert.SerializeObject(msg));
				Send(player, msg);
				cursor++;
			}
			playing = false;
		}
	}

	Received Unanswered(string name)
	{
		lock (Log) return Log.FirstOrDefault(r => r.name == name && !answered.Contains(r));
	}

	readonly HashSet<Received> answered = new HashSet<Received>();
}
