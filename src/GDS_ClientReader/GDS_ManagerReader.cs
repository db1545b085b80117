/*
 * Base for the table managers; both loaders do nothing here and are overridden per table.
 */
namespace GDS_ClientReader
{
    public class GDS_ManagerReader
    {
        // Interface ///////////////////////////////////////
        public virtual void LoadDataFile(string DataFilePath)
        {
        }

        public virtual void LoadDataFromMemory(byte[] bytes)
        {
        }
    }
}
