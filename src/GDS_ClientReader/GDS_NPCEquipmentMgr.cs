/*
 * Loads NPC equipment records, each an ID with a reward type and a reward ID, into DataList from a
 * file or a byte array. Both loaders share the same header checks and per-record loop, and
 * ReadRecode is the only place records are added.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GDS_ClientDefine;


namespace GDS_ClientReader
{
    public class GDS_NPCEquipmentMgr : GDS_ManagerReader
	{
        public Dictionary<int, GDS_NPCEquipment> DataList = new Dictionary<int, GDS_NPCEquipment>();
        #region IsFileLocked
        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                // A missing directory or file is raised from here as its own exception. Any other
                // IOException counts as locked.
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (DirectoryNotFoundException dex)                
            {
                throw dex;
            }
            catch (FileNotFoundException ex)
            {
                throw ex;
            }
            catch (IOException)
            {
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            return false;
        }
        #endregion
        public override void LoadDataFile(string DataFilePath)
        {
            FileInfo fi = new FileInfo(DataFilePath);
            while (true)
            {
                if (IsFileLocked(fi))
                {
                    // Sleeps and retries rather than failing. The call does not return until the
                    // file can be opened exclusively or an exception is thrown.
                    System.Threading.Thread.Sleep(1000);
                    continue;
                }
            
                using BinaryReader Reader = new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));

                int DataType = Reader.ReadInt16();
                // Every manager in these files accepts the same tag 5098, so the tag alone does
                // not tell one table's data from another's.
                if (DataType != 5098)
                    throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

                int DataVer = Reader.ReadInt16();
                // Any version of 1 or higher is accepted, and the record layout read below does
                // not change with it.
                if (DataVer < 1)
                    throw new NotMatchedVersionException("데이터 버젼이 낮습니다");
        
           
                int count = Reader.ReadInt32();

                        for (int i = 0; i < count; ++i)
                        {
                            ReadRecode(Reader);
                        }
                Reader.Close();
                break;
               
    
                }
        }

        public override void LoadDataFromMemory(byte[] bytes)
        {
            BinaryReader Reader = new BinaryReader(new MemoryStream(bytes));
                        
            {
                int DataType = Reader.ReadInt16();
                if (DataType != 5098)
                    throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

                int DataVer = Reader.ReadInt16();
                if (DataVer < 1)
                    throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

                int count = Reader.ReadInt32();

                for (int i = 0; i < count; ++i)
                {
                    ReadRecode(Reader);
                }
                Reader.Close();
            }
        }

        private void ReadRecode(BinaryReader Reader)
        {
            GDS_NPCEquipment NewData = new GDS_NPCEquipment();

            NewData.ID = Reader.ReadInt32();
            // Records here are a fixed 4 + 2 + 4 = 10 bytes each, so 5 records plus the header
            // make 8 + 50 = 58 bytes.
            NewData.RewardType = (GDE_RewardType)Reader.ReadInt16();
            NewData.RewardID = Reader.ReadInt32();

            // Checked before Add so that a duplicate raises an exception naming the ID.
            if (DataList.ContainsKey(NewData.ID))
                throw new Exception(string.Format("already exist key[{0}]", NewData.ID));

            DataList.Add(NewData.ID, NewData);
        }
    }
}
