/*
 * Loads a table of fixed-layout binary records, each holding a grade, a rank range, three reward
 * type/ID pairs and a reset value, into DataList keyed by ID. LoadDataFile waits for the file to
 * be free of other handles by polling IsFileLocked, then reads it. LoadDataFromMemory reads the
 * same layout from a byte array. Both paths check an 8-byte header (Int16 marker, Int16 version,
 * Int32 count), then call ReadRecode once per record, which appends to the shared DataList.
 */
using System;
using System.Collections.Generic;
using GDS_ClientDefine;


using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    public class GDS_ClubGradeMgr : GDS_ManagerReader
    {
        /// <summary>
        /// Opens the file with FileShare.None, which fails while any other handle is open; that
        /// failure returns true, and a successful open returns false.
        /// </summary>
        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (DirectoryNotFoundException ex)
            {
                // Both not-found exceptions derive from IOException, so they are caught first and
                // rethrown; otherwise a missing path would look locked and LoadDataFile would wait
                // forever.
                throw ex;
            }
            catch (FileNotFoundException ex)
            {
                throw ex;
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
                // Closing the probe handle keeps the check itself from holding the file when the
                // real read opens it.
                if (stream != null)
                    stream.Close();
            }

            //file is not locked
            return false;
        }

        public override void LoadDataFile(string DataFilePath)
        {
            FileInfo file = new FileInfo(DataFilePath);

            // Retries once per second with no limit; the loop ends only through the break after a
            // full read, or through an exception.
            while (true)
            {
                if (IsFileLocked(file))
                {
                    Thread.Sleep(1000);
                }
                else
                {
                    using BinaryReader reader = new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));
                    // The using declaration disposes the reader when the else block exits, so the
                    // file is released even when a header check or a record read throws.
                    int MagicKey = reader.ReadInt16();
                    if (MagicKey != 5098)
                        throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

                    int Version = reader.ReadInt16();
                    if (Version < 1)
                        throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

                    // A count of 0 or below leaves DataList unchanged; a count larger than the
                    // records present ends in EndOfStreamException partway through.
                    int count = reader.ReadInt32();
                    for (int i = 0; i < count; i++)
                    {
                        ReadRecode(reader);
                    }
                    reader.Close();
                    break;
                }
            }
        }

        public override void LoadDataFromMemory(byte[] bytes)
        {
            Stream stream = new MemoryStream(bytes);
            BinaryReader reader = new BinaryReader(stream);

            int MagicKey = reader.ReadInt16();
            if (MagicKey != 5098)
                throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

            int Version = reader.ReadInt16();
            if (Version < 1)
                throw new NotMatchedVersionException("데이터 버젼이 낮습니다");


            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                ReadRecode(reader);
            }
            reader.Close();

        }


        void ReadRecode(BinaryReader Reader)
        {
            GDS_ClubGrade data = new GDS_ClubGrade();

            // Fields have no tags or padding, so each record is exactly 36 bytes: 4 ID, 2 grade, 4
            // and 4 rank bounds, three pairs of 2 type plus 4 ID, then 4 reset value.
            data.ID = Reader.ReadInt32();
            data.ClubGrade = (GDE_ClubGrade)Reader.ReadInt16();
            data.MinClubRank = Reader.ReadInt32();
            data.MaxClubRank = Reader.ReadInt32();
            data.RewardType1 = (GDE_RewardType)Reader.ReadInt16();
            data.RewardID1 = Reader.ReadInt32();
            data.RewardType2 = (GDE_RewardType)Reader.ReadInt16();
            data.RewardID2 = Reader.ReadInt32();
            data.RewardType3 = (GDE_RewardType)Reader.ReadInt16();
            data.RewardID3 = Reader.ReadInt32();
            data.ResetStarPoint = Reader.ReadInt32();
            
            // A repeated ID throws, and records added earlier in the same load stay in DataList;
            // because DataList is never cleared, loading the same data twice into one instance
            // also throws.
            if (DataList.ContainsKey(data.ID)) 
                throw new Exception(string.Format("already exist key[{0}]", data.ID));
            DataList.Add(data.ID, data);
        }


        public Dictionary<int, GDS_ClubGrade> DataList = new Dictionary<int, GDS_ClubGrade>();



    }
}
