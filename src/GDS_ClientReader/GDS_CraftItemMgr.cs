/*
 * Reads a binary table of records, each holding a count, a price type and amount, an item set and
 * three probability values, into DataList keyed by ID. File loading first waits until IsFileLocked
 * reports no other open handle, while memory loading parses a byte array directly. Both paths
 * validate the same 8-byte header, then hand the reader to ReadRecode once per record, so all
 * entries go into the one DataList.
 */
using System;
using System.Collections.Generic;
using GDS_ClientDefine;


using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    public class GDS_CraftItemMgr : GDS_ManagerReader
    {
        /// <summary>
        /// Reports a lock when an exclusive open (FileShare.None) throws an IOException, and
        /// reports no lock when the open succeeds.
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
                // Rethrowing here matters because these types are IOException subclasses; caught
                // by the general handler below, a missing file would be polled forever as if
                // locked.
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

            // Polls every 1000 ms until the file can be opened exclusively; the only exits are the
            // break after a full read and any thrown exception.
            while (true)
            {
                if (IsFileLocked(file))
                {
                    Thread.Sleep(1000);
                }
                else
                {
                    using BinaryReader reader = new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));
                    // Int16 values are read little-endian and sign-extended into int before the
                    // comparison with 5098.
                    int MagicKey = reader.ReadInt16();
                    if (MagicKey != 5098)
                        throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

                    int Version = reader.ReadInt16();
                    if (Version < 1)
                        throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

                    // Records follow the header back to back, with no per-record length, so a
                    // single misread field shifts every later record.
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
            // No lock wait applies to an in-memory array; the final Close also closes this
            // MemoryStream.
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
            GDS_CraftItem data = new GDS_CraftItem();

            // Each record is 30 bytes: 4 ID, 4 count, 2 price type, 4 price, 4 item set and 4 for
            // each of the three probability values.
            data.ID = Reader.ReadInt32();
            data.StardustCount = Reader.ReadInt32();
            data.PriceType = (GDE_PriceType)Reader.ReadInt16();
            data.Price = Reader.ReadInt32();
            data.ItemSet = Reader.ReadInt32();
            data.Prob_C = Reader.ReadInt32();
            data.Prob_B = Reader.ReadInt32();
            data.Prob_A = Reader.ReadInt32();
            
            // A duplicate ID throws; entries added before it remain, and entries from earlier
            // loads also count as existing keys.
            if (DataList.ContainsKey(data.ID)) 
                throw new Exception(string.Format("already exist key[{0}]", data.ID));
            DataList.Add(data.ID, data);
        }


        public Dictionary<int, GDS_CraftItem> DataList = new Dictionary<int, GDS_CraftItem>();



    }
}
