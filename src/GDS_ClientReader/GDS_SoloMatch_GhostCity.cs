/*
 * Reads solo-match ghost-city records from a binary table into DataList, one per ID. Whether the
 * source is a file path or a byte array, the header is checked the same way: an Int16 tag equal to
 * 0x13EA, an Int16 version of at least 1 and an Int32 count. ReadRecode then consumes one record
 * per count. For a path, IsFileLocked is polled first until the file is free.
 */
using System.Collections.Generic;
using System;								 // System.String
using GDS_ClientDefine;
using GDS_ClientReader;						

//!- Reader
//!- GDS_SoloMatch_GhostCity.cs
 
namespace GDS_ClientReader
{
    public class GDS_SoloMatch_GhostCityMgr : 
        GDS_ManagerReader
    {
        // 데이터 테이블 
        public Dictionary<Int32, GDS_SoloMatch_GhostCity> DataList = new Dictionary<Int32, GDS_SoloMatch_GhostCity>();

        // Check whether the file is in use by another process
        public static bool IsFileLocked(System.IO.FileInfo file)
        {
            System.IO.FileStream stream = null;
            try
            {
                stream = file.Open(System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None);
            }
            catch (System.IO.DirectoryNotFoundException)
            {
                // A missing directory is not a lock, so it is rethrown before the IOException
                // clause can catch it.
                throw;
            }
            catch (System.IO.FileNotFoundException)
            {
                throw;
            }
            catch (System.IO.IOException)
            {
                return true;
            }
            finally
            {
                // Closed in finally so the probe never keeps the file open for the later read.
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
                // Sleeps one second between probes with no attempt limit, so a file that stays
                // held blocks this thread indefinitely.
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
            // Zero or negative counts add nothing; too large a count hits the end of data and
            // throws EndOfStreamException.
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
			// Each record is Int32 ID, Int16 UserGrade, Int32 CityCount, Int16 CardType, Int16
			// MinGrade and Int16 MaxGrade, 16 bytes in all; the Int16 values are cast to their
			// enums unchecked.
			GDS_SoloMatch_GhostCity info = new GDS_SoloMatch_GhostCity();
			info.ID = Reader.ReadInt32();
			info.UserGrade = (GDE_UserGrade)Reader.ReadInt16();
			info.CityCount = Reader.ReadInt32();
			info.CardType = (GDE_StarCardType)Reader.ReadInt16();
			info.MinGrade = (GDE_StarCardGrade)Reader.ReadInt16();
			info.MaxGrade = (GDE_StarCardGrade)Reader.ReadInt16();
			// A duplicate ID throws with the key in the message; records before it remain in
			// DataList.
			if (DataList.ContainsKey(info.ID))
                throw new Exception(String.Format("already exist key[{0}]", info.ID));
            DataList.Add(info.ID, info);
		}	
	}
}
