/*
 * Loads season records, each a season number and a base-date string, into DataList keyed by that
 * season number. LoadDataFile loops until IsFileLocked finds no other open handle, sleeping a
 * second between tries, then reads. LoadDataFromMemory reads a byte array in the same way. Both
 * check the header and call ReadRecode per record; the date text is stored as read, with no
 * parsing.
 */
using System;
using System.Collections.Generic;
using GDS_ClientDefine;


using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    public class GDS_RankingSeasonsMgr : GDS_ManagerReader
    {
        /// <summary>
        /// An exclusive open failing with IOException is taken as a lock; success returns false
        /// after closing the probe.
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
                // Rethrown first because they are IOExceptions, which the handler below would
                // report as a lock forever.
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
                if (stream != null)
                    stream.Close();
            }

            //file is not locked
            return false;
        }

        public override void LoadDataFile(string DataFilePath)
        {
            FileInfo file = new FileInfo(DataFilePath);

            // The wait is open-ended, one second per attempt, and ends only through the break or
            // an exception.
            while (true)
            {
                if (IsFileLocked(file))
                {
                    Thread.Sleep(1000);
                }
                else
                {
                    using BinaryReader reader = new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));

                    // Marker 5098 and a version of 1 or above are required; either mismatch throws
                    // before any record is read.
                    int MagicKey = reader.ReadInt16();
                    if (MagicKey != 5098)
                        throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

                    int Version = reader.ReadInt16();
                    if (Version < 1)
                        throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

                    // Every record's length depends on its string, so a single wrong count or
                    // field misaligns the rest of the data.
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
            // Truncated or malformed arrays throw from the reader the same way short files do.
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
            GDS_RankingSeasons data = new GDS_RankingSeasons();

            // Records are 4 bytes of season number followed by a length-prefixed string read with
            // the reader's default UTF-8 encoding.
            data.SEASON = Reader.ReadInt32();
            data.BASE_DATE = Reader.ReadString();
            
            // The season number serves as the key, so each season may appear only once across all
            // loads into this instance.
            if (DataList.ContainsKey(data.SEASON)) 
                throw new Exception(string.Format("already exist key[{0}]", data.SEASON));
            DataList.Add(data.SEASON, data);
        }


        public Dictionary<int, GDS_RankingSeasons> DataList = new Dictionary<int, GDS_RankingSeasons>();



    }
}
