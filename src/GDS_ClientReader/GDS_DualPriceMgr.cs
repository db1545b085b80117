/*
 * Loads GDS_DualPrice records from a binary file or a byte array into DataList, keyed by ID. Both
 * loaders read an Int16 type tag, an Int16 version and an Int32 record count, then call ReadRecode
 * once per record. LoadDataFile first polls IsFileLocked once a second until an exclusive open
 * succeeds. DataList is not cleared, so a second load with the same IDs throws on the first
 * repeated ID.
 */
using System;
using System.Collections.Generic;
using GDS_ClientDefine;
using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    /// <summary>
    /// GDS_DualPrice정보를 가지고 있는 매니저
    /// </summary>
    public class GDS_DualPriceMgr : GDS_ManagerReader
    {
        public Dictionary<int, GDS_DualPrice> DataList = new Dictionary<int, GDS_DualPrice>();

        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                // FileShare.None makes this open fail with IOException while another handle holds
                // the file, and that failure is read as locked.
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (DirectoryNotFoundException dnfe)
            {
                // Both not-found exceptions derive from IOException, so they are caught first and
                // rethrown instead of being reported as a lock.
                throw dnfe;
            }
            catch (FileNotFoundException fne)
            {
                throw fne;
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
            
            while(true)
            {

                if (IsFileLocked(file))
                {
                    Thread.Sleep(1000);
                    continue;
                }

                break;
            }

            using BinaryReader Reader = new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));
            // The header is 8 bytes in BinaryReader's little-endian order: Int16 type, Int16
            // version, Int32 count; a version below 1 is rejected.
            int DataType = Reader.ReadInt16();

            if (DataType != 5098) throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");
            int Version = Reader.ReadInt16();
            if (Version < 1) throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

            // A count of 0 or less adds nothing. A count of 3 with 18-byte records (4+4+2+8) means
            // 54 bytes follow the header.
            int Count = Reader.ReadInt32();
            for (int i = 0; i < Count; i++)
            {
                ReadRecode(Reader);
            }

            Reader.Close();
        }

        /// <summary>
        /// Runs the same header checks and record loop as LoadDataFile, but on an in-memory stream
        /// with no lock wait.
        /// </summary>
        public override void LoadDataFromMemory(byte[] bytes)
        {
            BinaryReader Reader = new BinaryReader(new MemoryStream(bytes));
            int DataType = Reader.ReadInt16();

            if (DataType != 5098) throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");
            int Version = Reader.ReadInt16();
            if (Version < 1) throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

            int Count = Reader.ReadInt32();
            for (int i = 0; i < Count; i++)
            {
                ReadRecode(Reader);
            }

            Reader.Close();
        }

        /// <summary>
        /// 데이터를 읽어오는 메소드
        /// </summary>
        private void ReadRecode(BinaryReader Reader)
        {
            GDS_DualPrice Data = new GDS_DualPrice();
 			Data.ID 	= Reader.ReadInt32();
			Data.GroupID 	= Reader.ReadInt32();
			// The Int16 is cast to the enum without a range check, so unlisted values are stored
			// as they are.
			Data.PriceType 	= (GDE_PriceType)Reader.ReadInt16();
			Data.Price 	= Reader.ReadInt64();

            // A duplicate ID throws and ends the load, and the records added before it stay in
            // DataList.
            if (this.DataList.ContainsKey(Data.ID))
                throw new Exception(string.Format("already exist key[{0}]", Data.ID));

            this.DataList.Add(Data.ID, Data);


        }
    }
}
