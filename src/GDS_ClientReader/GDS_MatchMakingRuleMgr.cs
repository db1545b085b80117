/*
 * Loads GDS_MatchMakingRule records from a binary file or a byte array into DataList, keyed by ID.
 * Both loaders validate an Int16 type tag and an Int16 version and read an Int32 count. They then
 * call ReadRecode for each record, which reads an ID, a GDE_MATCH_MAKING point type, a point value
 * and an At_Expend_Time. LoadDataFile first waits in one-second steps until IsFileLocked reports
 * the file is free, and DataList is never cleared between loads.
 */
using System;
using System.Collections.Generic;
using GDS_ClientDefine;
using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    /// <summary>
    /// GDS_MatchMakingRule정보를 가지고 있는 매니저
    /// </summary>
    public class GDS_MatchMakingRuleMgr : GDS_ManagerReader
    {
        public Dictionary<int, GDS_MatchMakingRule> DataList = new Dictionary<int, GDS_MatchMakingRule>();

        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                // FileShare.None requests sole access; IOException from this open is taken to mean
                // the file is locked.
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (DirectoryNotFoundException dnfe)
            {
                // Not-found errors are caught before the general IOException so they are rethrown,
                // not treated as a lock.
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
                // Releases the exclusive probe before LoadDataFile opens the file for reading.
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
            // A version of 0 or below is rejected before any records are read.
            if (Version < 1) throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

            // Each record is 14 bytes (4 + 2 + 4 + 4), so a count of 5 reads 70 bytes; a count of
            // 0 or less reads none.
            int Count = Reader.ReadInt32();
            for (int i = 0; i < Count; i++)
            {
                ReadRecode(Reader);
            }

            Reader.Close();
        }

        /// <summary>
        /// Uses the same format as LoadDataFile, read from memory without a lock check.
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
            GDS_MatchMakingRule Data = new GDS_MatchMakingRule();
 			Data.ID 	= Reader.ReadInt32();
			// The Int16 is cast to GDE_MATCH_MAKING without a range check.
			Data.Point_Type 	= (GDE_MATCH_MAKING)Reader.ReadInt16();
			Data.Point 	= Reader.ReadInt32();
			Data.At_Expend_Time 	= Reader.ReadInt32();

            // A duplicate ID throws a plain Exception; records already added stay in DataList.
            if (this.DataList.ContainsKey(Data.ID))
                throw new Exception(string.Format("already exist key[{0}]", Data.ID));

            this.DataList.Add(Data.ID, Data);


        }
    }
}
