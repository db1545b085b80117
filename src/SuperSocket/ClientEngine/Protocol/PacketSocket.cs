/*
 * Command contracts: every command has a Name, and the generic form runs against a reference-type
 * session and a package implementing IPackageInfo.
 */
namespace SuperSocket.ClientEngine.Protocol
{
	public interface ICommand
	{
		string Name {get;}
	}
    public delegate void CommandDelegate<TClientSession, TPackageInfo>(TClientSession session, TPackageInfo packageInfo);
    public interface ICommand<TSession, TPackageInfo> : ICommand
		where TSession : class
		where TPackageInfo : SuperSocket.ProtoBase.IPackageInfo
	{
		void ExecuteCommand(TSession session, TPackageInfo packageInfo);
	}
}
