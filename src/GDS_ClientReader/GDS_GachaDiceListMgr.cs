/*
 * Loads GDS_GachaDiceList records, each an ID and a DiceID, into DataList keyed by ID, reading
 * from a file or from a byte array. Both paths share one format: an Int16 type tag, an Int16
 * version at least 1, an Int32 count, then that many records read by ReadRecode. LoadDataFile
 * waits in one-second steps until IsFileLocked shows that the file can be opened exclusively.
 * Existing entries are kept, so loading the same data twice throws.
 */
using System;
using System.Collections.Generic;
using GDS_ClientDefine;
using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    /// <summary>
    /// GDS_GachaDiceList정보를 가지고 있는 매니저
    /// </summary>
    public class GDS_GachaDiceListMgr : GDS_ManagerReader
    {
        public Dictionary<int, GDS_GachaDiceList> DataList = new Dictionary<int, GDS_GachaDiceList>();

        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                // Requests exclusive access; if another handle holds the file the open throws
                // IOException, which signals a lock.
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (DirectoryNotFoundException dnfe)
            {
                // Missing directories and files are subclasses of IOException, so this catch and
                // the next come first so that they are rethrown rather than treated as locked.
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

                // Loops until the exclusive probe succeeds, sleeping one second after each failed
                // attempt.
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

            // Each record is 8 bytes, so 10 records need 80 bytes after the header; a count of 0
            // or less reads none.
            int Count = Reader.ReadInt32();
            for (int i = 0; i < Count; i++)
            {
                ReadRecode(Reader);
            }

            Reader.Close();
        }

        /// <summary>
        /// Reads the same layout as LoadDataFile from memory; no lock wait is needed.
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
            // Reads ID then DiceID as Int32 values, in the order they are stored.
            GDS_GachaDiceList Data = new GDS_GachaDiceList();
 			Data.ID 	= Reader.ReadInt32();
			Data.DiceID 	= Reader.ReadInt32();

            // A repeated ID stops the load with an exception and leaves the earlier records in
            // DataList.
            if (this.DataList.ContainsKey(Data.ID))
                throw new Exception(string.Format("already exist key[{0}]", Data.ID));

            this.DataList.Add(Data.ID, Data);


        }
    }
}
