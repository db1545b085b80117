/*
 * Reads club ranking reward rows from a binary table into DataList keyed by ID. Each row carries a
 * name, a rank range, a reward type, value and ID, and a club grade. The header check and record
 * loop are the same for the file and in-memory loaders. The file loader waits for IsFileLocked to
 * clear first, and ReadRecode enforces unique IDs.
 */
using System;
using System.Collections.Generic;
using System.IO;

using GDS_ClientDefine;

namespace GDS_ClientReader
{
    public class GDS_Club_RankingRewardMgr : GDS_ManagerReader
    {
        /// <summary>
        /// This only probes: the stream is opened and closed here and never kept.
        /// </summary>
        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                //don't change FileAccess to ReadWrite, because if a file is readonly, it fails.			
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (DirectoryNotFoundException)
            {
                throw;
            }
            catch (FileNotFoundException)
            {
                throw;
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            return false;
        }


        public Dictionary<int, GDS_Club_RankingReward> DataList = new Dictionary<int, GDS_Club_RankingReward>();


        public override void LoadDataFile(string DataFilePath)
        {
            FileInfo FileCheck = new FileInfo(DataFilePath);
            // Each check reopens the file; between failures the thread sleeps one second, with no
            // cap on retries.
            while (IsFileLocked(FileCheck) == true)
            {
                System.Threading.Thread.Sleep(1000);
            }

            using BinaryReader Reader = new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));

            int DataType = Reader.ReadInt16();
            if (DataType != 0x13ea)
                throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

            int Version = Reader.ReadInt16();
            if (Version < 1)
                throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

            // The record count is used as given; if there are fewer bytes than the records need,
            // the load ends with EndOfStreamException after the earlier rows were added.
            int RecordCount = Reader.ReadInt32();

            for (int i = 0; i < RecordCount; i++)
            {
                ReadRecode(Reader);
            }

            Reader.Close();
        }

        public override void LoadDataFromMemory(byte[] bytes)
        {
            BinaryReader Reader = new BinaryReader(new MemoryStream(bytes));

            int DataType = Reader.ReadInt16();
            if (DataType != 0x13ea)
                throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

            int Version = Reader.ReadInt16();
            if (Version < 1)
                throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

            int RecordCount = Reader.ReadInt32();

            for (int i = 0; i < RecordCount; i++)
            {
                ReadRecode(Reader);
            }

            Reader.Close();
        }

        /// <summary>
        /// The fixed fields take 24 bytes (ID, MinRank, MaxRank, RewardValue and RewardID as Int32;
        /// reward type and club grade as Int16) plus the InName string; reading them in any other
        /// order shifts every later field.
        /// </summary>
        void ReadRecode(BinaryReader Reader)
        {
            GDS_Club_RankingReward Item = new GDS_Club_RankingReward();


            Item.ID = Reader.ReadInt32();

            Item.InName = Reader.ReadString();
            Item.MinRank = Reader.ReadInt32();
            Item.MaxRank = Reader.ReadInt32();
            Item.RewardType = (GDE_RewardType)Reader.ReadInt16();
            Item.RewardValue = Reader.ReadInt32();
            Item.RewardID = Reader.ReadInt32();
            Item.ClubGrade = (GDE_ClubGrade)Reader.ReadInt16();




            // A duplicate ID throws a plain Exception naming the key and stops the load, so the
            // earlier row with that ID is the one left in DataList.
            if (DataList.ContainsKey(Item.ID))
                throw new Exception(String.Format("already exist key[{0}]", Item.ID));

            DataList.Add(Item.ID, Item);
        }
    }
}
