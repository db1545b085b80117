/*
 * Fills DataList, keyed by ID, with records holding a period in days, two amounts and three
 * goods-type/reward pairs, read from a binary table. LoadDataFile loops on IsFileLocked with a
 * one-second sleep until the file can be opened exclusively, then parses it. LoadDataFromMemory
 * parses an in-memory byte array with the same steps. Each path checks the marker and version,
 * reads a record count and calls ReadRecode that many times.
 */
using System;
using System.Collections.Generic;
using GDS_ClientDefine;


using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    public class GDS_DailyDiaPackageMgr : GDS_ManagerReader
    {
        /// <summary>
        /// The probe asks for exclusive access with FileShare.None, so any reader or writer holding
        /// the file makes this return true.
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
                // These two are IOExceptions too and must pass through before the catch below, or
                // LoadDataFile would sleep forever on a path that does not exist.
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
                // Releasing the probe handle before returning prevents the check from locking out
                // the read that follows.
                if (stream != null)
                    stream.Close();
            }

            //file is not locked
            return false;
        }

        public override void LoadDataFile(string DataFilePath)
        {
            FileInfo file = new FileInfo(DataFilePath);

            // Waiting has no timeout: a file held open indefinitely by another process keeps this
            // loop sleeping indefinitely.
            while (true)
            {
                if (IsFileLocked(file))
                {
                    Thread.Sleep(1000);
                }
                else
                {
                    using BinaryReader reader = new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));
                    // The header takes 8 bytes: 2 marker, 2 version, 4 count; a marker other than
                    // 5098 stops the load before any record is read.
                    int MagicKey = reader.ReadInt16();
                    if (MagicKey != 5098)
                        throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

                    int Version = reader.ReadInt16();
                    if (Version < 1)
                        throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

                    // Nothing is read after the last record, so trailing bytes are ignored; too
                    // few bytes throw EndOfStreamException.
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
            // A truncated array throws from the reader, the same way a short file does.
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
            GDS_DailyDiaPackage data = new GDS_DailyDiaPackage();

            // Each record is 34 bytes: 4 ID, 4 period, 4 and 4 for the two amounts, then three
            // pairs of 2 goods type and 4 reward.
            data.ID = Reader.ReadInt32();
            data.PeriodDay = Reader.ReadInt32();
            data.Gem = Reader.ReadInt32();
            data.Gold = Reader.ReadInt32();
            // The cast accepts any 16-bit value, including ones with no named enum member.
            data.GoodsType = (GDE_GoodsType)Reader.ReadInt16();
            data.Reward1 = Reader.ReadInt32();
            data.GoodsType2 = (GDE_GoodsType)Reader.ReadInt16();
            data.Reward2 = Reader.ReadInt32();
            data.GoodsType3 = (GDE_GoodsType)Reader.ReadInt16();
            data.Reward3 = Reader.ReadInt32();
            
            // IDs must be unique across everything loaded into this instance, since DataList keeps
            // earlier entries.
            if (DataList.ContainsKey(data.ID)) 
                throw new Exception(string.Format("already exist key[{0}]", data.ID));
            DataList.Add(data.ID, data);
        }


        public Dictionary<int, GDS_DailyDiaPackage> DataList = new Dictionary<int, GDS_DailyDiaPackage>();



    }
}
