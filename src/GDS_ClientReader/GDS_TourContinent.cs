/*
 * Parses a binary tour continent table into DataList, keyed by ID. LoadDataFile waits for the file
 * to be free, then follows the same parse as LoadDataFromMemory: an Int16 tag checked against
 * 0x13EA, an Int16 version of at least 1, an Int32 count and that many records read by ReadRecode.
 */
using System.Collections.Generic;
using System;								 // System.String
using GDS_ClientDefine;
using GDS_ClientReader;						

//!- Reader
//!- GDS_TourContinent.cs
 
namespace GDS_ClientReader
{
    public class GDS_TourContinentMgr : 
        GDS_ManagerReader
    {
        // 데이터 테이블 
        public Dictionary<Int32, GDS_TourContinent> DataList = new Dictionary<Int32, GDS_TourContinent>();

        // Check whether the file is in use by another process
        public static bool IsFileLocked(System.IO.FileInfo file)
        {
            System.IO.FileStream stream = null;
            try
            {
                // With FileShare.None the open fails while another process has the file open,
                // which is how the lock shows up.
                stream = file.Open(System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None);
            }
            catch (System.IO.DirectoryNotFoundException)
            {
                throw;
            }
            catch (System.IO.FileNotFoundException)
            {
                // FileNotFoundException is an IOException; rethrowing it here keeps a missing file
                // from looping LoadDataFile forever.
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
            // Repeats the probe every second until it returns false or throws.
            while (IsFileLocked(FL))
            {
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
            for (Int32 i = 0; i < CountOfData; ++i)
            {
                ReadRecode(Reader);
            }

            Reader.Close();
        }
 
        // Memory Cache 의 데이터를 파싱하는 함수
        public override void LoadDataFromMemory(byte[] bytes)
        {
            // On the memory path there is no lock wait; otherwise the header and record parse are
            // the same.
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
            // Records are back to back with no separator, so each ReadRecode call must consume
            // exactly one record.
            for (Int32 i = 0; i < CountOfData; ++i)
            {
                ReadRecode(Reader);
            }

            Reader.Close();
        }

        // 레코드를 읽어서 Entry class 를 메모리에 추가하는 함수
		private void ReadRecode(System.IO.BinaryReader Reader)
		{
			// The fixed fields take 28 bytes: ID, ContinentGroup and two Prob/ID pairs as Int32,
			// plus two Int16 reward types; InName adds a length-prefixed string.
			GDS_TourContinent info = new GDS_TourContinent();
			info.ID = Reader.ReadInt32();
			info.InName = Reader.ReadString();
			info.ContinentGroup = Reader.ReadInt32();
			info.Reward1Prob = Reader.ReadInt32();
			// Each reward is read as probability, Int16 type cast to GDE_RewardType, then ID, and
			// the second reward repeats the same three fields.
			info.Reward1Type = (GDE_RewardType)Reader.ReadInt16();
			info.Reward1ID = Reader.ReadInt32();
			info.Reward2Prob = Reader.ReadInt32();
			info.Reward2Type = (GDE_RewardType)Reader.ReadInt16();
			info.Reward2ID = Reader.ReadInt32();
			// A repeated ID throws; the records before it stay in DataList.
			if (DataList.ContainsKey(info.ID))
                throw new Exception(String.Format("already exist key[{0}]", info.ID));
            DataList.Add(info.ID, info);
		}	
	}
}
