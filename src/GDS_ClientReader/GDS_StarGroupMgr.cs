/*
 * Loads star group entries, each an ID, a GDE_StarGroup value and a logo file name, from a binary
 * table into DataList keyed by ID. After LoadDataFile waits for IsFileLocked to report the file
 * free, it and LoadDataFromMemory check type 5098 and the minimum version. They then read an Int32
 * count and call ReadRecode that many times.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    public class GDS_StarGroupMgr : GDS_ManagerReader
    {
        // Public Members Begin ======================================
        public Dictionary<int, GDS_ClientDefine.GDS_StarGroup> DataList = new Dictionary<int, GDS_ClientDefine.GDS_StarGroup>();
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
			// A null array throws ArgumentNullException from the MemoryStream constructor before
			// any read.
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
			GDS_ClientDefine.GDS_StarGroup record = new GDS_ClientDefine.GDS_StarGroup();

            // A record is an Int32, an Int16 and a length-prefixed string, 7 bytes with an empty
            // LogoPath; a row with LogoPath "a.png" takes 12.
            record.ID                   = Reader.ReadInt32();                     // ID
            // The cast does not check the Int16, so a value with no named GDE_StarGroup member
            // still loads.
            record.StarGroup            = (GDE_StarGroup)Reader.ReadInt16();               // 소속
            record.LogoPath             = Reader.ReadString();                    // 로고파일명

			// Only ID is checked, so several IDs may map to the same StarGroup value; a repeated
			// ID throws after the earlier rows were added.
			if (DataList.ContainsKey(record.ID))
				throw new Exception(string.Format("already exist key[{0}]", record.ID));

			DataList.Add(record.ID, record);
		}

	}
}
