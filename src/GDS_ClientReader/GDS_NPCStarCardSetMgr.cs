/*
 * Fills DataList with NPC star card set entries read from a binary table, keyed by each entry's
 * own ID rather than SetID. LoadDataFile waits on IsFileLocked before opening the path, and
 * LoadDataFromMemory parses a byte array. Both read the header, then call ReadRecode count times
 * on the same reader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GDS_ClientDefine;


namespace GDS_ClientReader
{
    public class GDS_NPCStarCardSetMgr : GDS_ManagerReader
	{
        public Dictionary<int, GDS_NPCStarCardSet> DataList = new Dictionary<int, GDS_NPCStarCardSet>();
        #region IsFileLocked
        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                // FileShare.None makes the open fail if anything else has the file open, and that
                // failure is what this method turns into true.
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
                    System.Threading.Thread.Sleep(1000);
                    continue;
                }
            
                using BinaryReader Reader = new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));

                int DataType = Reader.ReadInt16();
                if (DataType != 5098)
                    throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

                int DataVer = Reader.ReadInt16();
                if (DataVer < 1)
                    throw new NotMatchedVersionException("데이터 버젼이 낮습니다");
        
           
                // The count is read as a signed Int32, so zero or a negative value skips the loop
                // entirely.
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
            // This path has no lock wait because the bytes are already in memory.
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
            GDS_NPCStarCardSet NewData = new GDS_NPCStarCardSet();

            NewData.ID = Reader.ReadInt32();
            // SetID is stored but not used as the key, so several entries can share one SetID as
            // long as their IDs differ.
            NewData.SetID = Reader.ReadInt32();
            // Both enums come from Int16 values with no range check. A record is 4 + 4 + 2 + 2 =
            // 12 bytes.
            NewData.StarCardType = (GDE_StarCardType)Reader.ReadInt16();
            NewData.StarCardGrade = (GDE_StarCardGrade)Reader.ReadInt16();

            // A second entry with the same ID throws, and DataList keeps everything added before
            // it.
            if (DataList.ContainsKey(NewData.ID))
                throw new Exception(string.Format("already exist key[{0}]", NewData.ID));

            DataList.Add(NewData.ID, NewData);
        }
    }
}
