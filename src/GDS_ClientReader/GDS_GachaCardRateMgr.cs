/*
 * Loads records of ten ordered integer values into DataList, keyed by ID, from a binary table. The
 * file path waits for exclusive access through IsFileLocked, retrying every second, while the
 * memory path reads a byte array at once. Both validate an Int16 marker and an Int16 version, read
 * an Int32 record count, and invoke ReadRecode per record, so the header format and record layout
 * are shared by the two entry points.
 */
using System;
using System.Collections.Generic;
using GDS_ClientDefine;


using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    public class GDS_GachaCardRateMgr : GDS_ManagerReader
    {
        /// <summary>
        /// An exclusive open that throws IOException means another handle is open (true); an open
        /// that succeeds means none is (false).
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
                // Not-found errors derive from IOException, so this handler sits first and
                // rethrows them instead of letting them read as a lock that never clears.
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

            // Exits only through the break after a completed read or through an exception; a lock
            // is retried after a one-second sleep.
            while (true)
            {
                if (IsFileLocked(file))
                {
                    Thread.Sleep(1000);
                }
                else
                {
                    using BinaryReader reader = new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));
                    // Marker and version are checked before the count, so a wrong file type is
                    // reported even if the rest of the header is malformed.
                    int MagicKey = reader.ReadInt16();
                    if (MagicKey != 5098)
                        throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

                    int Version = reader.ReadInt16();
                    if (Version < 1)
                        throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

                    // For example, a count of 3 after the header means 3 × 44 = 132 more bytes are
                    // read.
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
            // The caller's array is wrapped directly; parsing matches the file path, just without
            // the lock wait.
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
            GDS_GachaCardRate data = new GDS_GachaCardRate();

            // The layout is 11 Int32 values: the ID, then Order_1 to Order_10 in that order, for
            // 44 bytes per record.
            data.ID = Reader.ReadInt32();
            data.Order_1 = Reader.ReadInt32();
            data.Order_2 = Reader.ReadInt32();
            data.Order_3 = Reader.ReadInt32();
            data.Order_4 = Reader.ReadInt32();
            data.Order_5 = Reader.ReadInt32();
            data.Order_6 = Reader.ReadInt32();
            data.Order_7 = Reader.ReadInt32();
            data.Order_8 = Reader.ReadInt32();
            data.Order_9 = Reader.ReadInt32();
            data.Order_10 = Reader.ReadInt32();
            
            // A repeated ID throws; rows before it in the same data stay loaded, and DataList is
            // never reset between loads.
            if (DataList.ContainsKey(data.ID)) 
                throw new Exception(string.Format("already exist key[{0}]", data.ID));
            DataList.Add(data.ID, data);
        }


        public Dictionary<int, GDS_GachaCardRate> DataList = new Dictionary<int, GDS_GachaCardRate>();



    }
}
