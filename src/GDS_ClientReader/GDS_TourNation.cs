/*
 * Loads tour nation records from a binary table into DataList, keyed by ID. The data comes either
 * from a file, once IsFileLocked stops reporting a lock, or from a byte array. Both paths check an
 * Int16 tag equal to 0x13EA and an Int16 version of at least 1, read an Int32 count and call
 * ReadRecode per record. DataList is not cleared first, so loading twice throws on the first
 * repeated ID.
 */
using System.Collections.Generic;
using System;								 // System.String
using GDS_ClientDefine;
using GDS_ClientReader;						

//!- Reader
//!- GDS_TourNation.cs
 
namespace GDS_ClientReader
{
    public class GDS_TourNationMgr : 
        GDS_ManagerReader
    {
        // 데이터 테이블 
        public Dictionary<Int32, GDS_TourNation> DataList = new Dictionary<Int32, GDS_TourNation>();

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
                // A bad directory is rethrown so callers see it instead of an endless wait.
                throw;
            }
            catch (System.IO.FileNotFoundException)
            {
                throw;
            }
            catch (System.IO.IOException)
            {
                // Remaining IOExceptions, such as a sharing violation, mean another handle holds
                // the file.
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
                // Sleeps a second between probes, with no cap on retries.
                System.Threading.Thread.Sleep(1000);
            }
            System.IO.FileStream source = System.IO.File.Open(DataFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            using System.IO.BinaryReader Reader = new System.IO.BinaryReader(source);

            // Check Version and Data Type
            Int32 iType = Reader.ReadInt16();
            if (iType != 0x13EA)
                throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

            Int32 iVersion = Reader.ReadInt16();
            // Rejects 0 and negative versions; every version from 1 up is read with the same
            // record layout.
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
			// The fixed part is 42 bytes: ID, ContinentGroup, ClearTime and three Prob/ID pairs as
			// Int32, plus three Int16 reward types; InName and FlagIcon add two length-prefixed
			// strings.
			GDS_TourNation info = new GDS_TourNation();
			info.ID = Reader.ReadInt32();
			info.InName = Reader.ReadString();
			info.ContinentGroup = Reader.ReadInt32();
			info.ClearTime = Reader.ReadInt32();
			// Each of the three rewards is read as probability, type, then ID; a different order
			// would misread every later field.
			info.Reward1Prob = Reader.ReadInt32();
			info.Reward1Type = (GDE_RewardType)Reader.ReadInt16();
			info.Reward1ID = Reader.ReadInt32();
			info.Reward2Prob = Reader.ReadInt32();
			info.Reward2Type = (GDE_RewardType)Reader.ReadInt16();
			info.Reward2ID = Reader.ReadInt32();
			info.Reward3Prob = Reader.ReadInt32();
			info.Reward3Type = (GDE_RewardType)Reader.ReadInt16();
			info.Reward3ID = Reader.ReadInt32();
			// FlagIcon is the record's last field, so the next record starts right after its
			// bytes.
			info.FlagIcon = Reader.ReadString();
			// The check before Add turns a duplicate into an exception naming the key, with
			// earlier records kept.
			if (DataList.ContainsKey(info.ID))
                throw new Exception(String.Format("already exist key[{0}]", info.ID));
            DataList.Add(info.ID, info);
		}	
	}
}
