/*
 * Loads ranking reward rows, each mapping a rank range to a reward, into DataList keyed by row ID.
 * LoadDataFile blocks until the file can be opened exclusively, while LoadDataFromMemory works on
 * a byte array. Both validate the header and read records through ReadRecode in stored order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GDS_ClientDefine;


namespace GDS_ClientReader
{
    public class GDS_RankingRewardMgr : GDS_ManagerReader
	{
        public Dictionary<int, GDS_RankingReward> DataList = new Dictionary<int, GDS_RankingReward>();
        #region IsFileLocked
        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                // The probe stream is only opened and closed; nothing is read from it.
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
                    // Waits one second between checks for as long as the file stays held.
                    System.Threading.Thread.Sleep(1000);
                    continue;
                }
            
                using BinaryReader Reader = new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));

                int DataType = Reader.ReadInt16();
                if (DataType != 5098)
                    throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

                // Versions from 1 upward all pass, and the record layout below is read the same
                // way for each of them.
                int DataVer = Reader.ReadInt16();
                if (DataVer < 1)
                    throw new NotMatchedVersionException("데이터 버젼이 낮습니다");
        
           
                // A count above the records actually present makes ReadRecode throw
                // EndOfStreamException partway through, with the earlier records already added.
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
            GDS_RankingReward NewData = new GDS_RankingReward();

            NewData.ID = Reader.ReadInt32();
            NewData.InName = Reader.ReadString();
            // MinRank and MaxRank are stored as read. Nothing here checks that the range is
            // ordered or that ranges in different rows do not overlap.
            NewData.MinRank = Reader.ReadInt32();
            NewData.MaxRank = Reader.ReadInt32();
            // A record with a name that encodes to 4 bytes is 4 + 5 + 4 + 4 + 2 + 4 = 23 bytes.
            NewData.RewardType = (GDE_RewardType)Reader.ReadInt16();
            NewData.RewardValue = Reader.ReadInt32();

            // Only ID is checked for duplicates, so two rows with the same rank range are both
            // kept.
            if (DataList.ContainsKey(NewData.ID))
                throw new Exception(string.Format("already exist key[{0}]", NewData.ID));

            DataList.Add(NewData.ID, NewData);
        }
    }
}
