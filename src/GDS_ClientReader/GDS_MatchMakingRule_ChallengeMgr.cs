/*
 * Loads match-making challenge records from a binary table into DataList, keyed by ID.
 * LoadDataFile and LoadDataFromMemory read one shared format: a header of Int16 tag (must be
 * 0x13EA), Int16 version (must be at least 1) and Int32 record count. The records follow, each
 * parsed by ReadRecode. The file variant waits for IsFileLocked to report false before it opens
 * the path.
 */
using System.Collections.Generic;
using System;								 // System.String
using GDS_ClientDefine;
using GDS_ClientReader;						

//!- Reader
//!- GDS_MatchMakingRule_Challenge.cs
 
namespace GDS_ClientReader
{
    public class GDS_MatchMakingRule_ChallengeMgr : 
        GDS_ManagerReader
    {
        // 데이터 테이블 
        public Dictionary<Int32, GDS_MatchMakingRule_Challenge> DataList = new Dictionary<Int32, GDS_MatchMakingRule_Challenge>();

        // Check whether the file is in use by another process
        public static bool IsFileLocked(System.IO.FileInfo file)
        {
            System.IO.FileStream stream = null;
            try
            {
                // An exclusive open is attempted only to test the file; it is closed again in the
                // finally block.
                stream = file.Open(System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None);
            }
            catch (System.IO.DirectoryNotFoundException)
            {
                throw;
            }
            catch (System.IO.FileNotFoundException)
            {
                throw;
            }
            catch (System.IO.IOException)
            {
                // Other I/O failures, including a sharing violation, mean the file is treated as
                // locked and the caller retries.
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
            return false;
        }

        // 데이터를 읽어오는 실제 함수
        public override void LoadDataFile(string DataFilePath)
        {
            System.IO.FileInfo FL = new System.IO.FileInfo(DataFilePath);
            while (IsFileLocked(FL))
            {
                System.Threading.Thread.Sleep(1000);
            }
            // Opened only after the probe loop; Reader takes over this stream, and the using
            // declaration disposes both when the method exits.
            System.IO.FileStream source = System.IO.File.Open(DataFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            using System.IO.BinaryReader Reader = new System.IO.BinaryReader(source);

            // Check Version and Data Type
            Int32 iType = Reader.ReadInt16();
            if (iType != 0x13EA)
                throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

            Int32 iVersion = Reader.ReadInt16();
            // Any version from 1 upward is accepted; only 0 and negative values are rejected.
            if (iVersion < 1)
                throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

            // Data Read
            Int32 CountOfData = Reader.ReadInt32();
            for (Int32 i = 0; i < CountOfData; ++i)
            {
                ReadRecode(Reader);
            }

            Reader.Close();
        }
 
        // Memory Cache 의 데이터를 파싱하는 함수
        public override void LoadDataFromMemory(byte[] bytes)
        {
            // There is no lock wait here; the parse below mirrors LoadDataFile.
            System.IO.BinaryReader Reader = new System.IO.BinaryReader(new System.IO.MemoryStream(bytes));

            // Check Version and Data Type
            Int32 iType = Reader.ReadInt16();
            if (iType != 0x13EA)
                throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

            Int32 iVersion = Reader.ReadInt16();
            if (iVersion < 1)
                throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

            // Data Read
            Int32 CountOfData = Reader.ReadInt32();
            for (Int32 i = 0; i < CountOfData; ++i)
            {
                ReadRecode(Reader);
            }

            Reader.Close();
        }

        // 레코드를 읽어서 Entry class 를 메모리에 추가하는 함수
		private void ReadRecode(System.IO.BinaryReader Reader)
		{
			// Each record is 14 bytes: Int32 ID, Int16 ModeType cast to GDE_GameMode, Int32 Round
			// and Int32 Value.
			GDS_MatchMakingRule_Challenge info = new GDS_MatchMakingRule_Challenge();
			info.ID = Reader.ReadInt32();
			info.ModeType = (GDE_GameMode)Reader.ReadInt16();
			info.Round = Reader.ReadInt32();
			info.Value = Reader.ReadInt32();
			// A second record with the same ID throws, ending the load with the earlier records
			// kept.
			if (DataList.ContainsKey(info.ID))
                throw new Exception(String.Format("already exist key[{0}]", info.ID));
            DataList.Add(info.ID, info);
		}	
	}
}
