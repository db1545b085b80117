/*
 * Holds the version floor used by the table loaders' header checks, and loads keyed constant
 * values (an ID, a key string and an integer) into DataList. GDS_CONST.MinDataVersion is compared
 * with each table's header version, so raising it rejects all older tables at once. The manager
 * follows the shared loading path: wait for the file to be free, check type 5098 and the version,
 * read the count, then read that many records.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
	public class GDS_CONST
	{
		/// <summary>
		/// With value 1, a header version of 0 or below throws NotMatchedVersionException, and 1 or
		/// higher loads.
		/// </summary>
		public const int MinDataVersion = 1;
		public const int ReaderType = 1;
	}

    public class GDS_ConstanceMgr : GDS_ManagerReader
    {
        // Public Members Begin ======================================
        public Dictionary<int, GDS_ClientDefine.GDS_Constance> DataList = new Dictionary<int, GDS_ClientDefine.GDS_Constance>();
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
			GDS_ClientDefine.GDS_Constance record = new GDS_ClientDefine.GDS_Constance();

            // A record is 8 fixed bytes plus one length-prefixed KeyString, 9 bytes when the
            // string is empty.
            record.ID               = Reader.ReadInt32();                           // Column1
            record.KeyString        = Reader.ReadString();                          // Column2
            record.Val              = Reader.ReadInt32();                           // Column3

			// Uniqueness is checked on ID only, so two rows may carry the same KeyString; a
			// repeated ID throws with the earlier rows already added.
			if (DataList.ContainsKey(record.ID))
				throw new Exception(string.Format("already exist key[{0}]", record.ID));

			DataList.Add(record.ID, record);
		}

	}
}
