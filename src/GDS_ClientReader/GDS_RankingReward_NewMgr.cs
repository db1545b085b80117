/*
 * Reads ranking reward rows that add a RewardID to the rank range and reward fields, and stores
 * them in DataList keyed by row ID. The file loader waits for exclusive access through
 * IsFileLocked, and the memory loader parses a byte array. After the same header checks, both call
 * ReadRecode once per stored record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GDS_ClientDefine;


namespace GDS_ClientReader
{
    public class GDS_RankingReward_NewMgr : GDS_ManagerReader
	{
        public Dictionary<int, GDS_RankingReward_New> DataList = new Dictionary<int, GDS_RankingReward_New>();
        #region IsFileLocked
        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                // This is an exclusive open with FileShare.None. An IOException other than a
                // not-found error becomes a true result.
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
                    // The loop exits only by break after a full, successful read, or by an
                    // exception.
                    System.Threading.Thread.Sleep(1000);
                    continue;
                }
            
                using BinaryReader Reader = new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));

                // The first two bytes must hold 5098 as a little-endian Int16.
                int DataType = Reader.ReadInt16();
                if (DataType != 5098)
                    throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

                int DataVer = Reader.ReadInt16();
                if (DataVer < 1)
                    throw new NotMatchedVersionException("데이터 버젼이 낮습니다");
        
           
                // Zero records is valid and leaves DataList as it was.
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
            // Reading starts at position 0, so the array must begin with the header.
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
            GDS_RankingReward_New NewData = new GDS_RankingReward_New();

            NewData.ID = Reader.ReadInt32();
            NewData.InName = Reader.ReadString();
            NewData.MinRank = Reader.ReadInt32();
            NewData.MaxRank = Reader.ReadInt32();
            NewData.RewardType = (GDE_RewardType)Reader.ReadInt16();
            NewData.RewardValue = Reader.ReadInt32();
            // RewardID follows RewardValue, which makes each row four bytes longer than a
            // GDS_RankingRewardMgr row. With a name that encodes to 4 bytes, a row is 27 bytes.
            NewData.RewardID = Reader.ReadInt32();

            // A repeated ID throws after the earlier rows are already in DataList.
            if (DataList.ContainsKey(NewData.ID))
                throw new Exception(string.Format("already exist key[{0}]", NewData.ID));

            DataList.Add(NewData.ID, NewData);
        }
    }
}
