/*
 * Loads challenge mode reward rows from a binary table, either a file on disk or a byte array,
 * into DataList keyed by row ID. Both loaders read the same header (an Int16 type tag that must be
 * 0x13ea, an Int16 version of at least 1, an Int32 record count) and then call ReadRecode once per
 * record. ReadRecode reads fields in a fixed order and rejects duplicate IDs. The file path first
 * waits until IsFileLocked reports that an exclusive read open succeeds.
 */
using System;
using System.Collections.Generic;
using System.IO;

using GDS_ClientDefine;

namespace GDS_ClientReader
{
    public class GDS_ChallengeModeRewardMgr : GDS_ManagerReader
    {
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
                // DirectoryNotFoundException and FileNotFoundException derive from IOException, so
                // they are caught first and rethrown rather than being reported as a lock.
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


        /// <summary>
        /// Neither loader clears this, so rows accumulate across calls and reloading the same IDs
        /// throws from ReadRecode.
        /// </summary>
        public Dictionary<int, GDS_ChallengeModeReward> DataList = new Dictionary<int, GDS_ChallengeModeReward>();


        public override void LoadDataFile(string DataFilePath)
        {
            FileInfo FileCheck = new FileInfo(DataFilePath);
            // Polls once per second with no limit on attempts, so a file that stays locked keeps
            // this thread waiting.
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
        /// The fixed part of each record is 26 bytes (Int32 ID, Int16 mode, Int32 win count, Int16
        /// reward type, Int32 value, Int16 bonus type, Int32 bonus value, Int32 bonus ID), followed
        /// by two length-prefixed strings; the read order must match the file layout exactly.
        /// </summary>
        void ReadRecode(BinaryReader Reader)
        {
            GDS_ChallengeModeReward Item = new GDS_ChallengeModeReward();


            Item.ID = Reader.ReadInt32();

            Item.GameMode = (GDE_GameMode)Reader.ReadInt16();
            Item.WinCount = Reader.ReadInt32();
            Item.RewardType = (GDE_RewardType)Reader.ReadInt16();
            Item.RewardVal = Reader.ReadInt32();
            Item.BonusType = (GDE_RewardType)Reader.ReadInt16();
            Item.BonusVal = Reader.ReadInt32();
            Item.BonusID = Reader.ReadInt32();
            Item.MailLocalKey_Title = Reader.ReadString();
            Item.MailLocalKey_Desc = Reader.ReadString();




            // A duplicate ID aborts the load, but rows read before it stay in DataList.
            if (DataList.ContainsKey(Item.ID))
                throw new Exception(String.Format("already exist key[{0}]", Item.ID));

            DataList.Add(Item.ID, Item);
        }
    }
}
