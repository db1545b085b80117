/*
 * Loads GDS_GachaRandomList records from a binary file or a byte array into DataList, keyed by ID.
 * Both loaders validate an Int16 type tag and an Int16 version, read an Int32 count, and call
 * ReadRecode once per record. Records end in a length-prefixed string, so their sizes vary.
 * LoadDataFile waits, polling IsFileLocked once a second, until the file can be opened
 * exclusively, and entries from earlier loads are kept.
 */
using System;
using System.Collections.Generic;
using GDS_ClientDefine;
using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    /// <summary>
    /// GDS_GachaRandomList정보를 가지고 있는 매니저
    /// </summary>
    public class GDS_GachaRandomListMgr : GDS_ManagerReader
    {
        public Dictionary<int, GDS_GachaRandomList> DataList = new Dictionary<int, GDS_GachaRandomList>();

        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                // A failed exclusive open raises IOException, which this method reports as the
                // file being locked.
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (DirectoryNotFoundException dnfe)
            {
                // These two IOException subclasses are rethrown so that a missing path fails the
                // load instead of being retried.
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
            // The header is an Int16 type tag, an Int16 version and an Int32 count, 8 bytes in
            // all.
            int DataType = Reader.ReadInt16();

            if (DataType != 5098) throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");
            int Version = Reader.ReadInt16();
            // Only versions of 1 or more are accepted.
            if (Version < 1) throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

            // A count of 0 or less reads nothing. Each record takes 22 fixed bytes plus its
            // LocalKey string.
            int Count = Reader.ReadInt32();
            for (int i = 0; i < Count; i++)
            {
                ReadRecode(Reader);
            }

            Reader.Close();
        }

        /// <summary>
        /// Reads the same format as LoadDataFile from a MemoryStream; there is no lock wait.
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
            GDS_GachaRandomList Data = new GDS_GachaRandomList();
 			Data.ID 	= Reader.ReadInt32();
			Data.ListID 	= Reader.ReadInt32();
			// The Int16 is cast to GDE_GoodsType with no range check.
			Data.GoodsType 	= (GDE_GoodsType)Reader.ReadInt16();
			Data.Param 	= Reader.ReadInt32();
			Data.Stack 	= Reader.ReadInt32();
			Data.Prob 	= Reader.ReadInt32();
			// ReadString reads a 7-bit-encoded length prefix and then that many bytes, which are
			// decoded with the reader's default UTF-8 encoding.
			Data.LocalKey 	= Reader.ReadString();

            // A duplicate ID throws, and the records read before it stay in DataList.
            if (this.DataList.ContainsKey(Data.ID))
                throw new Exception(string.Format("already exist key[{0}]", Data.ID));

            this.DataList.Add(Data.ID, Data);


        }
    }
}
