/*
 * Parses a binary emoticon table into DataList, keyed by ID. Both loaders check a header of Int16
 * tag 0x13EA, Int16 version of at least 1 and an Int32 count, then hand the reader to ReadRecode
 * once per record. LoadDataFile additionally waits for the file to be free of other handles before
 * opening it.
 */
using System.Collections.Generic;
using System;								 // System.String
using GDS_ClientDefine;
using GDS_ClientReader;						

//!- Reader
//!- GDS_Emoticon.cs
 
namespace GDS_ClientReader
{
    public class GDS_EmoticonMgr : 
        GDS_ManagerReader
    {
        // 데이터 테이블 
        public Dictionary<Int32, GDS_Emoticon> DataList = new Dictionary<Int32, GDS_Emoticon>();

        // Check whether the file is in use by another process
        public static bool IsFileLocked(System.IO.FileInfo file)
        {
            System.IO.FileStream stream = null;
            try
            {
                // The open succeeds only with no other handle on the file, because sharing is set
                // to none.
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
                // Reaching here means the exclusive open failed for a reason other than a missing
                // path, and the file is reported as busy.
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
                // Each call advances the reader by one whole record; reading a field out of order
                // would shift every later record.
                ReadRecode(Reader);
            }

            Reader.Close();
        }
 
        // Memory Cache 의 데이터를 파싱하는 함수
        public override void LoadDataFromMemory(byte[] bytes)
        {
            // Same parse as LoadDataFile, but with no lock wait, since the bytes are already in
            // memory.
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
			// The fixed part is 12 bytes (ID, SetID and Location as Int32) plus IconPath as a
			// length-prefixed UTF-8 string.
			GDS_Emoticon info = new GDS_Emoticon();
			info.ID = Reader.ReadInt32();
			info.SetID = Reader.ReadInt32();
			info.Location = Reader.ReadInt32();
			// ReadString reads a 7-bit-encoded byte length first, so a 10-character ASCII path
			// takes 11 bytes.
			info.IconPath = Reader.ReadString();
			if (DataList.ContainsKey(info.ID))
                throw new Exception(String.Format("already exist key[{0}]", info.ID));
            DataList.Add(info.ID, info);
		}	
	}
}
