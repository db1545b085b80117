/*
 * Loads GDS_MatchMakingConst entries from a binary file or a byte array into DataList, keyed by a
 * GDE_MATCH_MAKING enum value rather than an integer ID. Both loaders check an Int16 type tag and
 * an Int16 version, read an Int32 count, and call ReadRecode once per entry. Each entry is an
 * Int16 key and an Int32 value. LoadDataFile polls IsFileLocked once a second until nothing else
 * holds the file open.
 */
using System;
using System.Collections.Generic;
using GDS_ClientDefine;
using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    /// <summary>
    /// GDS_MatchMakingConst정보를 가지고 있는 매니저
    /// </summary>
    public class GDS_MatchMakingConstMgr : GDS_ManagerReader
    {
        /// <summary>
        /// The enum key allows one entry per GDE_MATCH_MAKING value; a second entry with the same
        /// key throws during load.
        /// </summary>
        public Dictionary<GDE_MATCH_MAKING, GDS_MatchMakingConst> DataList = new Dictionary<GDE_MATCH_MAKING, GDS_MatchMakingConst>();

        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                // Exclusive open; IOException here means another handle holds the file, and the
                // method returns true.
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (DirectoryNotFoundException dnfe)
            {
                // Missing path errors are IOException subclasses and are caught first so they
                // propagate instead of counting as a lock.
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
                    // Waits one second before the next lock probe.
                    Thread.Sleep(1000);
                    continue;
                }

                break;
            }

            using BinaryReader Reader = new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));
            // An 8-byte header comes first: Int16 type tag, Int16 version, Int32 count.
            int DataType = Reader.ReadInt16();

            if (DataType != 5098) throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");
            int Version = Reader.ReadInt16();
            if (Version < 1) throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

            // Each entry is 6 bytes (Int16 + Int32), so a count of 3 reads 18 bytes; a count of 0
            // or less adds nothing.
            int Count = Reader.ReadInt32();
            for (int i = 0; i < Count; i++)
            {
                ReadRecode(Reader);
            }

            Reader.Close();
        }

        /// <summary>
        /// Has the same header checks and loop as LoadDataFile, over the given bytes.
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
            GDS_MatchMakingConst Data = new GDS_MatchMakingConst();
 			// The Int16 is cast to the enum without a check, so a value outside the enum still
 			// becomes a key.
 			Data.KeyString 	= (GDE_MATCH_MAKING)Reader.ReadInt16();
			Data.Val 	= Reader.ReadInt32();

            // Any repeated key throws, keeping the entries already added.
            if (this.DataList.ContainsKey(Data.KeyString))
                throw new Exception(string.Format("already exist key[{0}]", Data.KeyString));

            this.DataList.Add(Data.KeyString, Data);


        }
    }
}
