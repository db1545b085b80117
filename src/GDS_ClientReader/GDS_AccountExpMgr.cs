/*
 * Loads account experience rows from a binary table, either from a file or from a byte array, into
 * DataList keyed by ID. Both loaders read the same 8-byte header: an Int16 type that must equal
 * 5098, an Int16 version no lower than GDS_CONST.MinDataVersion, and an Int32 record count. They
 * then call ReadRecode once per record. LoadDataFile first waits, checking once a second with
 * IsFileLocked, until the file can be opened exclusively. The loaders only add to DataList, so
 * loading the same data twice throws on the first repeated ID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    public class GDS_AccountExpMgr : GDS_ManagerReader
    {
        // Public Members Begin ======================================
        public Dictionary<int, GDS_ClientDefine.GDS_AccountExp> DataList = new Dictionary<int, GDS_ClientDefine.GDS_AccountExp>();
        // Public Members End ===================================

        // 파일 끈겻나 확인 하기
		public static bool IsFileLocked(FileInfo file)
		{
			FileStream stream = null;

			try
			{
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
			catch (DirectoryNotFoundException err)
			{
				// DirectoryNotFoundException and FileNotFoundException derive from IOException, so
				// they must be caught before it; otherwise a missing file would count as locked
				// and the wait loop would never stop.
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
			// Each record is three little-endian Int32 values, or 12 bytes, so a file holding 2
			// records is 8 header bytes plus 24, 32 bytes in all.
			GDS_ClientDefine.GDS_AccountExp record = new GDS_ClientDefine.GDS_AccountExp();

            // column1
            record.ID = Reader.ReadInt32(); 
            // column2
            record.Lv = Reader.ReadInt32(); 
            // column3 
            record.Exp = Reader.ReadInt32(); 

			if (DataList.ContainsKey(record.ID))
				throw new Exception(string.Format("already exist key[{0}]", record.ID));

			DataList.Add(record.ID, record);
		}

	}
}
