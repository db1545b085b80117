/*
 * Loads character experience rows, each giving a group, a level and the required experience, from
 * a binary table into DataList keyed by ID. LoadDataFile waits for the file to be free via
 * IsFileLocked. Both it and LoadDataFromMemory check the type 5098 and the minimum version before
 * reading the Int32 record count. Records are then read one at a time by ReadRecode from the
 * shared reader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    public class GDS_CharacterExpMgr : GDS_ManagerReader
    {
        // Public Members Begin ======================================
        public Dictionary<int, GDS_ClientDefine.GDS_CharacterExp> DataList = new Dictionary<int, GDS_ClientDefine.GDS_CharacterExp>();
        // Public Members End ===================================

        // 파일 끈겻나 확인 하기
		public static bool IsFileLocked(FileInfo file)
		{
			FileStream stream = null;

			try
			{
                // An exclusive open succeeds only when no other handle is open on the file, which
                // the wait loop in LoadDataFile relies on.
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
			catch (DirectoryNotFoundException err)
			{
				throw err;
			}
			catch (FileNotFoundException err)
			{
				throw err;
			}
            catch (IOException)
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

		// Interface ===================================
		override public void LoadDataFile(string DataFilePath)
		{
			FileInfo f = new FileInfo(DataFilePath);
			while (IsFileLocked(f))
			{
				Thread.Sleep(1000);//1초간 대기하기
			}
			using BinaryReader reader = new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));
			Int16 type = reader.ReadInt16();
			//5098 : //GDS_ReaderType.GDS_ReaderType_Refer
			if (type != 5098)
			{
				throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");
			}
			Int16 version = reader.ReadInt16();
			if (version < GDS_CONST.MinDataVersion)
			{
				throw new NotMatchedVersionException("데이터 버젼이 낮습니다");
			}
			int recCount = reader.ReadInt32();
			for (int i = 0; i < recCount; ++i)
			{
				ReadRecode(reader);
			}
			reader.Close();
		}

		override public void LoadDataFromMemory(byte[] bytes)
		{
			BinaryReader reader = new BinaryReader(new MemoryStream(bytes));
			Int16 type = reader.ReadInt16();
			if (type != 5098)
			{
				throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");
			}
			Int16 version = reader.ReadInt16();
			if (version < GDS_CONST.MinDataVersion)
			{
				throw new NotMatchedVersionException("데이터 버젼이 낮습니다");
			}
			int recCount = reader.ReadInt32();
			for (int i = 0; i < recCount; ++i)
			{
				ReadRecode(reader);
			}
			reader.Close();
		}

		// Implement ====================================
		private void ReadRecode(BinaryReader Reader)
		{
			GDS_ClientDefine.GDS_CharacterExp record = new GDS_ClientDefine.GDS_CharacterExp();

            // Four Int32 values make each record 16 bytes; a table of 3 rows takes 8 + 48 = 56
            // bytes.
            record.ID                   = Reader.ReadInt32();                     // ID
            record.GroupID              = Reader.ReadInt32();                     // 그룹ID
            record.Lv                   = Reader.ReadInt32();                     // 레벨
            record.Exp                  = Reader.ReadInt32();                     // 필요경험치

			// Only ID must be unique, so several rows may share one GroupID and Lv pair; a
			// repeated ID throws and leaves the rows before it in DataList.
			if (DataList.ContainsKey(record.ID))
				throw new Exception(string.Format("already exist key[{0}]", record.ID));

			DataList.Add(record.ID, record);
		}

	}
}
