/*
 * Loads block rows from a binary table, from a file or a byte array, into DataList keyed by ID.
 * LoadDataFile polls IsFileLocked once a second until no other handle holds the file. Then it and
 * LoadDataFromMemory check the same header: an Int16 type equal to 5098, an Int16 version of at
 * least GDS_CONST.MinDataVersion, and an Int32 count. ReadRecode is called count times, and each
 * call consumes exactly one record from the shared reader, so the reads must stay in the writer's
 * field order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    public class GDS_BlockMgr : GDS_ManagerReader
    {
        // Public Members Begin ======================================
        public Dictionary<int, GDS_ClientDefine.GDS_Block> DataList = new Dictionary<int, GDS_ClientDefine.GDS_Block>();
        // Public Members End ===================================

        // 파일 끈겻나 확인 하기
		public static bool IsFileLocked(FileInfo file)
		{
			FileStream stream = null;

			try
			{
                // FileShare.None makes the open fail with an IOException while another process has
                // the file open; the finally block closes a successful probe so it does not block
                // the real open that follows.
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
			// A count of zero or less skips the loop and leaves DataList as it was; a count larger
			// than the data present ends in an EndOfStreamException from the reader.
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
			GDS_ClientDefine.GDS_Block record = new GDS_ClientDefine.GDS_Block();

            // Strings are length-prefixed by BinaryReader, the two enums take 2 bytes each and the
            // booleans 1 byte each, so a record is 42 fixed bytes plus seven strings; with every
            // string empty it is 49 bytes.
            record.ID                   = Reader.ReadInt32();          // ID
            record.Name                 = Reader.ReadString();         // Name
            // The Int16 is cast without a check, so a value that is not a defined GDE_BlockType
            // member still loads.
            record.BlockType            = (GDE_BlockType)Reader.ReadInt16();    // BlockType
            record.BlockColor           = (GDE_BlockColor)Reader.ReadInt16();    // BlockColor
            record.DisplayName          = Reader.ReadString();         // DisplayName
            record.ImageTextKey         = Reader.ReadString();         // ImageTextKey
            record.IsLeftType           = Reader.ReadBoolean();        // IsLeftType
            record.MapIndex             = Reader.ReadInt32();          // MapIndex
            record.BlockBaseDepth       = Reader.ReadInt32();          // BlockBaseDepth
            record.SurrogateBlockID     = Reader.ReadInt32();          // SurrogateBlockID
            record.LineNo               = Reader.ReadString();         // LineNo
            record.MonopolyID           = Reader.ReadInt32();          // MonopolyID
            record.MonopolyRate         = Reader.ReadSingle();         // MonopolyRate
            record.Neighbor_F           = Reader.ReadInt32();          // Neighbor_F
            record.Neighbor_B           = Reader.ReadInt32();          // Neighbor_B
            record.ShadowType           = Reader.ReadInt32();          // ShadowType
            record.StopMark             = Reader.ReadString();         // StopMark
            record.Picture              = Reader.ReadString();         // Picture
            record.IsMapLeft            = Reader.ReadBoolean();        // IsMapLeft
			record.Icon					= Reader.ReadString();		   // Icon

			if (DataList.ContainsKey(record.ID))
				throw new Exception(string.Format("already exist key[{0}]", record.ID));

			DataList.Add(record.ID, record);
		}
	}
}
