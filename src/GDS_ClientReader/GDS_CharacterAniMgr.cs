/*
 * Loads character animation entries, each tying a character ID and an animation set to voice files
 * and a localize key, from a binary table into DataList keyed by ID. Both loaders validate the
 * same header, a type of 5098 and a version of at least GDS_CONST.MinDataVersion. They then read
 * an Int32 count and call ReadRecode that many times. LoadDataFile also blocks, sleeping a second
 * between checks, until IsFileLocked can open the file exclusively.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    public class GDS_CharacterAniMgr : GDS_ManagerReader
    {
        // Public Members Begin ======================================
        public Dictionary<int, GDS_ClientDefine.GDS_CharacterAni> DataList = new Dictionary<int, GDS_ClientDefine.GDS_CharacterAni>();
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
			// A null array makes the MemoryStream constructor throw ArgumentNullException before
			// any header is read.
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
			GDS_ClientDefine.GDS_CharacterAni record = new GDS_ClientDefine.GDS_CharacterAni();

            // A record is 10 fixed bytes (two Int32 and one Int16) followed by three
            // length-prefixed strings, so with all strings empty it is 13 bytes; any change in
            // this read order misaligns every later record.
            record.ID                    = Reader.ReadInt32();                        // ID
            // Several rows may share a CharacterID, because only ID is checked for duplicates.
            record.CharacterID           = Reader.ReadInt32();                        // CharacterID
            // The enum cast is unchecked, so any Int16 loads, even one with no named
            // GDE_AnimationSet member.
            record.Animation             = (GDE_AnimationSet)Reader.ReadInt16();                // Animation
            record.VoiceFile             = Reader.ReadString ();                     // VoiceFile
            record.ArtistVoiceFile       = Reader.ReadString ();                     // ArtistVoiceFile
            record.LocalizeKey           = Reader.ReadString ();                     // LocalizeKey


			if (DataList.ContainsKey(record.ID))
				throw new Exception(string.Format("already exist key[{0}]", record.ID));

			DataList.Add(record.ID, record);
		}
	}
}
