/*
 * Loads collection-list records from a binary table into DataList, one entry per ID. LoadDataFile
 * and LoadDataFromMemory read the same layout: a 2-byte tag checked against 0x13EA, a 2-byte
 * version that must be 1 or higher, a 4-byte count, then one ReadRecode per record. The file
 * loader blocks beforehand until IsFileLocked returns false.
 */
using System.Collections.Generic;
using System;								 // System.String
using GDS_ClientDefine;
using GDS_ClientReader;						

//!- Reader
//!- GDS_CollectionList.cs
 
namespace GDS_ClientReader
{
    public class GDS_CollectionListMgr : 
        GDS_ManagerReader
    {
        // 데이터 테이블 
        public Dictionary<Int32, GDS_CollectionList> DataList = new Dictionary<Int32, GDS_CollectionList>();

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
                // A missing directory or file is passed on to the caller rather than treated as
                // locked, so the wait loop cannot spin on a path that does not exist.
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
                // Checked again every 1000 ms; if another process never releases the file, this
                // loop never ends.
                System.Threading.Thread.Sleep(1000);
            }
            System.IO.FileStream source = System.IO.File.Open(DataFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            using System.IO.BinaryReader Reader = new System.IO.BinaryReader(source);

            // Check Version and Data Type
            Int32 iType = Reader.ReadInt16();
            if (iType != 0x13EA)
                throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

            // The Int16 is widened into an Int32 with its sign kept, so a stored version of -1
            // still fails the check below.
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

            // Closing Reader also closes the MemoryStream it wraps.
            Reader.Close();
        }

        // 레코드를 읽어서 Entry class 를 메모리에 추가하는 함수
		private void ReadRecode(System.IO.BinaryReader Reader)
		{
			// A record is 14 bytes: ID, GroupID, an Int16 StarGroup and StarCardID; two records
			// after the 8-byte header make a 36-byte table.
			GDS_CollectionList info = new GDS_CollectionList();
			info.ID = Reader.ReadInt32();
			info.GroupID = Reader.ReadInt32();
			info.StarGroup = (GDE_StarGroup)Reader.ReadInt16();
			info.StarCardID = Reader.ReadInt32();
			// The duplicate check runs before Add, turning a repeated ID into an exception with
			// the key in its message; earlier records stay loaded.
			if (DataList.ContainsKey(info.ID))
                throw new Exception(String.Format("already exist key[{0}]", info.ID));
            DataList.Add(info.ID, info);
		}	
	}
}
