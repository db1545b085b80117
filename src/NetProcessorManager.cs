using common.def;
using Singleton.Component;

/// <summary>
/// Runs one connection job at a time (NetProcessor_Match to find a match, NetProcessor_Game to
/// enter or check a game) and gives GameHandler the dispatcher that hands the received messages
/// to the job and to GameManager.
/// </summary>
public class NetProcessorManager : SingletonComponent<NetProcessorManager>
{
	public enum NetProcessorType
	{
		Game,
		ValidateGame,
		Match,
		PartyMatch,
	}

	public NetProcessor CurrentProcessor { get; private set; }

	protected override bool InitInstance()
	{
		SingletonComponent<Network.Game.GameHandler>.Instance.SetDispatchHandler(new Network.Game.Dispatcher());
		return true;
	}

	public void StartNetProcess(NetProcessorType type, CallbackInt OnComplete, NetProcessor.NetStateID StartState = NetProcessor.NetStateID.NONE)
	{
		EndNetProcess();
		if (type == NetProcessorType.Game || type == NetProcessorType.ValidateGame)
			CurrentProcessor = new NetProcessor_Game();
		else
			CurrentProcessor = new NetProcessor_Match(type == NetProcessorType.PartyMatch);
		CurrentProcessor.Start(OnComplete, StartState);
	}

	public void EndNetProcess()
	{
		if (CurrentProcessor != null)
			CurrentProcessor.End();
		CurrentProcessor = null;
	}

	public void SendEvent(int msg)
	{
		if (CurrentProcessor != null)
			CurrentProcessor.OnEvent(msg);
	}

	void Update()
	{
		NetProcessor processor = CurrentProcessor;
		if (processor == null)
			return;
		processor.Update();
		if (processor.IsEnd && processor == CurrentProcessor)
			CurrentProcessor = null;
	}
}
