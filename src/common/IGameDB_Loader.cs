/*
 * Declares one method taking a GDS_ManagerReader and a resource file string, returning bool.
 */
namespace common
{
	public interface IGameDB_Loader
	{
		bool LoadManager(GDS_ClientReader.GDS_ManagerReader reader, string resFile);
	}
}
