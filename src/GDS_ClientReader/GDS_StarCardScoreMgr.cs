/*
 * Loads GDS_StarCardScore records from a binary file or a byte array into DataList, keyed by ID.
 * Both loaders validate an Int16 type tag and an Int16 version, read an Int32 count, and call
 * ReadRecode that many times. Each record holds an ID, two Int16 enum fields and an Int32 score.
 * LoadDataFile first polls IsFileLocked once a second until the file can be opened exclusively,
 * and DataList keeps entries from earlier loads.
 */
using System;
using System.Collections.Generic;
using GDS_ClientDefine;
using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    /// <summary>
    /// GDS_StarCardScore정보를 가지고 있는 매니저
    /// </summary>
    public class GDS_StarCardScoreMgr : GDS_ManagerReader
    {
        public Dictionary<int, GDS_StarCardScore> DataList = new Dictionary<int, GDS_StarCardScore>();

        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                // The exclusive open throws IOException if any other handle holds the file, and
                // the method then returns true.
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (DirectoryNotFoundException dnfe)
            {
                // Missing-path exceptions subclass IOException and are caught first, so they
                // surface instead of being treated as a lock.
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
                // Closes the probe handle so the file can be opened for reading right after.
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
            // Any version below 1 is rejected.
            if (Version < 1) throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

            // Each record is 12 bytes (4 + 2 + 2 + 4), so a count of 6 reads 72 bytes; a count of
            // 0 or less reads none.
            int Count = Reader.ReadInt32();
            for (int i = 0; i < Count; i++)
            {
                ReadRecode(Reader);
            }

            Reader.Close();
        }

        /// <summary>
        /// Reads the same layout as LoadDataFile from the given bytes, skipping the lock wait.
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
            GDS_StarCardScore Data = new GDS_StarCardScore();
 			Data.ID 	= Reader.ReadInt32();
			// Both enum fields are cast from Int16 without validation.
			Data.StarCardType 	= (GDE_StarCardType)Reader.ReadInt16();
			Data.Grade 	= (GDE_StarCardGrade)Reader.ReadInt16();
			Data.Score 	= Reader.ReadInt32();

            // A repeated ID throws, and the records read before it stay in DataList.
            if (this.DataList.ContainsKey(Data.ID))
                throw new Exception(string.Format("already exist key[{0}]", Data.ID));

            this.DataList.Add(Data.ID, Data);


        }
    }
}
