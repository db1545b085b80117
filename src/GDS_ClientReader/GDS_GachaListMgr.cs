/*
 * Loads GDS_GachaList records into DataList keyed by ID, from a binary file or a byte array. Each
 * load checks an Int16 type tag and an Int16 version, reads an Int32 count, and calls ReadRecode
 * per record, which reads one Int16 enum and eight Int32 fields. LoadDataFile waits until
 * IsFileLocked reports that the file is free, checking once a second. DataList is appended to,
 * never cleared, so a repeated ID from an earlier load throws.
 */
using System;
using System.Collections.Generic;
using GDS_ClientDefine;
using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    /// <summary>
    /// GDS_GachaList정보를 가지고 있는 매니저
    /// </summary>
    public class GDS_GachaListMgr : GDS_ManagerReader
    {
        public Dictionary<int, GDS_GachaList> DataList = new Dictionary<int, GDS_GachaList>();

        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                // The open with FileShare.None fails with IOException while any other handle is
                // open, and that case returns true.
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (DirectoryNotFoundException dnfe)
            {
                // Catching these IOException subclasses first lets a bad path surface as an
                // exception instead of a permanent lock.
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
                // Closes the exclusive probe so it does not block the real open that follows.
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
            // Reads the 8-byte header: Int16 type tag, Int16 version, Int32 count.
            int DataType = Reader.ReadInt16();

            if (DataType != 5098) throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");
            int Version = Reader.ReadInt16();
            if (Version < 1) throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

            // Records are 34 bytes each (4 + 2 + 7×4), so a count of 2 reads 68 bytes; a count of
            // 0 or less reads nothing.
            int Count = Reader.ReadInt32();
            for (int i = 0; i < Count; i++)
            {
                ReadRecode(Reader);
            }

            Reader.Close();
        }

        /// <summary>
        /// Has the same checks and loop as LoadDataFile, over a MemoryStream wrapping the given
        /// bytes.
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
            // Reads fields in stored order; inserting or resizing one shifts every later field and
            // record.
            GDS_GachaList Data = new GDS_GachaList();
 			Data.ID 	= Reader.ReadInt32();
			// The Int16 is cast to GDE_ShopGachaType without validation.
			Data.GachaType 	= (GDE_ShopGachaType)Reader.ReadInt16();
			Data.Gold_Min 	= Reader.ReadInt32();
			Data.Gold_Max 	= Reader.ReadInt32();
			Data.StarCardList 	= Reader.ReadInt32();
			Data.StarCard_Split 	= Reader.ReadInt32();
			Data.StarCard_Stack 	= Reader.ReadInt32();
			Data.RandomListID 	= Reader.ReadInt32();
			Data.Mile 	= Reader.ReadInt32();

            // A duplicate ID throws a plain Exception; the records already added remain.
            if (this.DataList.ContainsKey(Data.ID))
                throw new Exception(string.Format("already exist key[{0}]", Data.ID));

            this.DataList.Add(Data.ID, Data);


        }
    }
}
