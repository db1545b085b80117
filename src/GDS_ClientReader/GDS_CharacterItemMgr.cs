/*
 * Reads a binary table of character item records into DataList, keyed by ID. LoadDataFile (from a
 * path) and LoadDataFromMemory (from bytes) check the same header: an Int16 tag equal to 0x13EA,
 * an Int16 version of at least 1 and an Int32 record count. Each then calls ReadRecode once per
 * record. LoadDataFile first waits until IsFileLocked reports the file free.
 */
using System.Collections.Generic;
using System;								 // System.String
using GDS_ClientDefine;
using GDS_ClientReader;						

//!- Reader
//!- GDS_CharacterItem.cs
 
namespace GDS_ClientReader
{
    /// <summary>
    /// DataList is never cleared, so a second load of the same data throws on the first repeated
    /// ID.
    /// </summary>
    public class GDS_CharacterItemMgr : 
        GDS_ManagerReader
    {
        // 데이터 테이블 
        public Dictionary<Int32, GDS_CharacterItem> DataList = new Dictionary<Int32, GDS_CharacterItem>();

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
                throw;
            }
            catch (System.IO.FileNotFoundException)
            {
                // Both rethrown types derive from IOException, so these clauses must stay above
                // it; otherwise a missing file would count as locked and LoadDataFile would wait
                // forever.
                throw;
            }
            catch (System.IO.IOException)
            {
                // Any other IOException, such as a sharing violation while another process has the
                // file open, is reported as locked.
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
            // Polls once per second with no limit.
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
            // A count of zero or less adds nothing; a count larger than the records present ends
            // in EndOfStreamException.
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
			// Fields must match the writer's order and widths: eight Int32 and three Int16 give 38
			// fixed bytes, plus two strings with a length prefix.
			GDS_CharacterItem info = new GDS_CharacterItem();
			info.ID = Reader.ReadInt32();
			info.GroupID = Reader.ReadInt32();
			info.InName = Reader.ReadString();
			info.CharOnly = Reader.ReadInt32();
			info.Grade = (GDE_ItemGrade)Reader.ReadInt16();
			info.EvolvePrice = Reader.ReadInt32();
			info.UnlockCost = Reader.ReadInt32();
			info.SellPrice = Reader.ReadInt32();
			info.ItemSkillType = (GDE_ItemSkillType)Reader.ReadInt16();
			info.Prob = Reader.ReadInt32();
			info.Param = Reader.ReadInt32();
			info.ItemSkillConditionType = (GDE_ItemSkillConditionType)Reader.ReadInt16();
			info.ItemIcon = Reader.ReadString();
			// A repeated ID throws, and the records added before it stay in DataList.
			if (DataList.ContainsKey(info.ID))
                throw new Exception(String.Format("already exist key[{0}]", info.ID));
            DataList.Add(info.ID, info);
		}	
	}
}
