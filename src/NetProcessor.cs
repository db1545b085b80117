using common.def;
using common.net.msg.game;
using Network.Game;
using Singleton.Component;

/// <summary>
/// One connection job of NetProcessorManager, run as a state machine over NetStateID: it is fed
/// by frames (Update), by the server messages GameHandler receives (OnNetEvent) and by
/// application events (OnEvent). OnComplete gets 1 on success and 0 otherwise.
/// </summary>
public abstract class NetProcessor
{
	public enum NetStateID
	{
		NONE,
		GAME_CONNECT,			// connect to the game server, authenticate, join the stage and enter its room
		GAME_REENTERSTAGE,		// connect, authenticate and reenter the running stage
		VALIDATE_GAME_CONNECT,	// connect, authenticate and ask whether the stage still runs
		GAME_RUNNING,			// in the stage: watch for a lost connection and missed pongs
		GAME_PAUSE,				// the application is paused and the socket closed
		GAME_WAIT_RECONNECT,	// lost or failed connection: wait, then connect again
		MATCH_CONNECT,			// connect to the match server, authenticate and ask for a match
		PARTY_MATCH,			// ask the community server for a party match
	}

	protected FlowController_State<NetStateID> FlowControl = new FlowController_State<NetStateID>();
	CallbackInt _OnComplete;
	bool _connected = false;

	public bool IsEnd { get; private set; }

	protected static GameHandler Handler { get { return SingletonComponent<GameHandler>.Instance; } }

	protected NetProcessor()
	{
		FlowControl.AddState(NetStateID.NONE, null);
	}

	protected abstract NetStateID FirstState { get; }

	public void Start(CallbackInt OnComplete, NetStateID StartState)
	{
		_OnComplete = OnComplete;
		FlowControl.ChangeState(StartState == NetStateID.NONE ? FirstState : StartState);
	}

	public void Update()
	{
		if (IsEnd)
			return;
		if (_connected && !Handler.connected)
		{
			_connected = false;
			OnDisconnected();
		}
		if (!IsEnd)
			FlowControl.UpdateState();
	}

	/// <summary>Handles a server message meant for the connection; true if it was one.</summary>
	public abstract bool OnNetEvent(wheader data);

	public virtual void OnEvent(int msg)
	{
	}

	/// <summary>Ends the job; its connection is closed.</summary>
	public void End()
	{
		IsEnd = true;
		if (_connected)
			Disconnect();
	}

	protected void Complete(int result)
	{
		End();
		CallbackInt callback = _OnComplete;
		_OnComplete = null;
		if (callback != null)
			callback(result);
	}

	/// <summary>Connects GameHandler (closing a former connection first).</summary>
	protected void Connect(string ip, ushort port)
	{
		_connected = false;
		if (string.IsNullOrEmpty(ip))
		{
			OnConnectFailed();
			return;
		}
		if (Handler.connected)
			Handler.CloseNow();
		Handler.connect(ip, port, result =>
		{
			if (IsEnd)
				return;
			if (result > 0)
				_connected = true;
			else
				OnConnectFailed();
		});
	}

	/// <summary>The socket closes on purpose (pause, end): that is no lost connection.</summary>
	protected void Disconnect()
	{
		_connected = false;
		Handler.CloseNow();
	}

	protected abstract void OnConnectFailed();
	protected abstract void OnDisconnected();
}
