/*
 * Builds DataList, a map from ID to match-making rule record, out of a binary table. A file path
 * or a byte array goes through the same steps: check an Int16 type tag against 0x13EA, require an
 * Int16 version of 1 or more, read an Int32 count and call ReadRecode that many times. Loading
 * from a path first polls until no other handle holds the file.
 */
using System.Collections.Generic;
using System;								 // System.String
using GDS_ClientDefine;
using GDS_ClientReader;						

//!- Reader
//!- GDS_MatchMakingRule2.cs
 
namespace GDS_ClientReader
{
    public class GDS_MatchMakingRule2Mgr : 
        GDS_ManagerReader
    {
        // 데이터 테이블 
        public Dictionary<Int32, GDS_MatchMakingRule2> DataList = new Dictionary<Int32, GDS_MatchMakingRule2>();

        // Check whether the file is in use by another process
        public static bool IsFileLocked(System.IO.FileInfo file)
        {
            System.IO.FileStream stream = null;
            try
            {
                // The probe requests FileShare.None, so it fails whenever another handle is open.
                stream = file.Open(System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None);
            }
            catch (System.IO.DirectoryNotFoundException)
            {
                throw;
            }
            catch (System.IO.FileNotFoundException)
            {
                // This clause must precede the IOException clause, since FileNotFoundException is
                // an IOException and would otherwise be reported as a lock.
                throw;
            }
            catch (System.IO.IOException)
            {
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
                // The thread sleeps one second per failed probe, with no limit on attempts.
                System.Threading.Thread.Sleep(1000);
            }
            System.IO.FileStream source = System.IO.File.Open(DataFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            using System.IO.BinaryReader Reader = new System.IO.BinaryReader(source);

            // Check Version and Data Type
            Int32 iType = Reader.ReadInt16();
            if (iType != 0x13EA)
                throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

            Int32 iVersion = Reader.ReadInt16();
            if (iVersion < 1)
                throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

            // Data Read
            Int32 CountOfData = Reader.ReadInt32();
            // With a count of 4, the loop reads 4 × 14 = 56 bytes after the 8-byte header.
            for (Int32 i = 0; i < CountOfData; ++i)
            {
                ReadRecode(Reader);
            }

            Reader.Close();
        }
 
        // Memory Cache 의 데이터를 파싱하는 함수
        public override void LoadDataFromMemory(byte[] bytes)
        {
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
			GDS_MatchMakingRule2 info = new GDS_MatchMakingRule2();
			info.ID = Reader.ReadInt32();
			// Each record is laid out as Int32 ID, Int16 UserGrade cast to GDE_UserGrade without a
			// range check, Int32 Round and Int32 Value, 14 bytes in all.
			info.UserGrade = (GDE_UserGrade)Reader.ReadInt16();
			info.Round = Reader.ReadInt32();
			info.Value = Reader.ReadInt32();
			// Keys must be unique across the whole load; a repeat throws and leaves the earlier
			// records in DataList.
			if (DataList.ContainsKey(info.ID))
                throw new Exception(String.Format("already exist key[{0}]", info.ID));
            DataList.Add(info.ID, info);
		}	
	}
}
