/*
 * Loads GDS_GachaCardList records from a binary file or a byte array into DataList, keyed by ID.
 * Each loader reads an 8-byte header (Int16 type tag, Int16 version, Int32 count) and then calls
 * ReadRecode once per record. It reads four Int32 fields per record. Before it opens the file,
 * LoadDataFile waits in one-second steps until IsFileLocked reports that an exclusive open works.
 * Repeated loads add to the same DataList.
 */
using System;
using System.Collections.Generic;
using GDS_ClientDefine;
using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    /// <summary>
    /// GDS_GachaCardList정보를 가지고 있는 매니저
    /// </summary>
    public class GDS_GachaCardListMgr : GDS_ManagerReader
    {
        public Dictionary<int, GDS_GachaCardList> DataList = new Dictionary<int, GDS_GachaCardList>();

        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                // Any other open handle makes this exclusive open throw IOException, which the
                // method treats as a lock.
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (DirectoryNotFoundException dnfe)
            {
                // These subclasses of IOException are caught ahead of it so a missing path
                // propagates instead of looping forever as locked.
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
                // Closes the probe handle so the read that follows can open the file.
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
            int DataType = Reader.ReadInt16();

            // The type tag must match before anything else is read; the version must then be at
            // least 1.
            if (DataType != 5098) throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");
            int Version = Reader.ReadInt16();
            if (Version < 1) throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

            // Each record is 16 bytes, so a count of 5 consumes 80 bytes after the header; a count
            // of 0 or less reads no records.
            int Count = Reader.ReadInt32();
            for (int i = 0; i < Count; i++)
            {
                ReadRecode(Reader);
            }

            Reader.Close();
        }

        /// <summary>
        /// Has the same format and checks as LoadDataFile, read from the given bytes; a short array
        /// makes BinaryReader throw partway.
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
            // Field order here must match the writer byte for byte: ID, ListID, CardID, ActorProb,
            // each as an Int32.
            GDS_GachaCardList Data = new GDS_GachaCardList();
 			Data.ID 	= Reader.ReadInt32();
			Data.ListID 	= Reader.ReadInt32();
			Data.CardID 	= Reader.ReadInt32();
			Data.ActorProb 	= Reader.ReadInt32();

            // A repeated ID aborts the load with a plain Exception after the earlier records were
            // already added.
            if (this.DataList.ContainsKey(Data.ID))
                throw new Exception(string.Format("already exist key[{0}]", Data.ID));

            this.DataList.Add(Data.ID, Data);


        }
    }
}
