/*
 * Reads club attendance rows from a binary table into DataList by ID, through either LoadDataFile
 * or LoadDataFromMemory. Both check the 8-byte header (Int16 type tag 0x13ea, Int16 version at
 * least 1, Int32 count) and then hand each record to ReadRecode. The file loader first waits for
 * IsFileLocked to return false.
 */
using System;
using System.Collections.Generic;
using System.IO;

using GDS_ClientDefine;

namespace GDS_ClientReader
{
    public class GDS_ClubAttendanceMgr : GDS_ManagerReader
    {
        /// <summary>
        /// Returns true when an exclusive (FileShare.None) read open fails with an IOException,
        /// meaning another handle has the file open; a missing file or directory is rethrown
        /// instead.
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
                // The probe stream is closed right away so the loader's own open is not blocked by
                // it.
                if (stream != null)
                    stream.Close();
            }

            return false;
        }


        public Dictionary<int, GDS_ClubAttendance> DataList = new Dictionary<int, GDS_ClubAttendance>();


        public override void LoadDataFile(string DataFilePath)
        {
            FileInfo FileCheck = new FileInfo(DataFilePath);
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

            // A zero or negative count skips the loop and leaves DataList as it was.
            int RecordCount = Reader.ReadInt32();

            for (int i = 0; i < RecordCount; i++)
            {
                ReadRecode(Reader);
            }

            Reader.Close();
        }

        public override void LoadDataFromMemory(byte[] bytes)
        {
            // There is no lock check here; reading past the end of the array throws
            // EndOfStreamException from BinaryReader.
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
        /// Each record is an Int32 ID, a length-prefixed InName string, an Int32 Member, an Int16
        /// reward type and an Int32 reward value: 14 fixed bytes plus the string.
        /// </summary>
        void ReadRecode(BinaryReader Reader)
        {
            GDS_ClubAttendance Item = new GDS_ClubAttendance();


            Item.ID = Reader.ReadInt32();

            Item.InName = Reader.ReadString();
            Item.Member = Reader.ReadInt32();
            Item.RewardType = (GDE_RewardType)Reader.ReadInt16();
            Item.RewardValue = Reader.ReadInt32();




            if (DataList.ContainsKey(Item.ID))
                throw new Exception(String.Format("already exist key[{0}]", Item.ID));

            DataList.Add(Item.ID, Item);
        }
    }
}
