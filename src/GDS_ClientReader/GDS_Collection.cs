/*
 * Fills DataList with collection records from a binary table, keyed by ID. The file and byte-array
 * loaders share one parse: an Int16 type tag that must be 0x13EA, an Int16 version of at least 1,
 * an Int32 count, then that many ReadRecode calls. Only the file path waits for IsFileLocked to
 * clear.
 */
using System.Collections.Generic;
using System;								 // System.String
using GDS_ClientDefine;
using GDS_ClientReader;						

//!- Reader
//!- GDS_Collection.cs
 
namespace GDS_ClientReader
{
    public class GDS_CollectionMgr : 
        GDS_ManagerReader
    {
        // 데이터 테이블 
        public Dictionary<Int32, GDS_Collection> DataList = new Dictionary<Int32, GDS_Collection>();

        // Check whether the file is in use by another process
        public static bool IsFileLocked(System.IO.FileInfo file)
        {
            System.IO.FileStream stream = null;
            try
            {
                // Asking for FileShare.None makes the open fail while any other handle is open on
                // the file, which is how a lock is detected.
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
                return true;
            }
            finally
            {
                // Closing the probe stream keeps the check from holding the file against the real
                // open that follows.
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
            // Reader is disposed by the using declaration when the method exits, which also closes
            // this FileStream, even if a check throws.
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
            // For example, three records take 8 header bytes plus 3 × 18 bytes, 62 bytes in all.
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
			// Each record is 18 bytes: Int32 ID, Int32 GroupID, Int16 RewardType, Int32 RewardID,
			// Int32 RewardValue, read in exactly this order.
			GDS_Collection info = new GDS_Collection();
			info.ID = Reader.ReadInt32();
			info.GroupID = Reader.ReadInt32();
			// The Int16 is cast to GDE_RewardType without a range check; C# allows any underlying
			// value in an enum.
			info.RewardType = (GDE_RewardType)Reader.ReadInt16();
			info.RewardID = Reader.ReadInt32();
			info.RewardValue = Reader.ReadInt32();
			if (DataList.ContainsKey(info.ID))
                throw new Exception(String.Format("already exist key[{0}]", info.ID));
            DataList.Add(info.ID, info);
		}	
	}
}
