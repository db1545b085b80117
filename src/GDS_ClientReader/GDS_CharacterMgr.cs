/*
 * Loads character definitions, with prices, table references, an ability bonus and asset file
 * names, from a binary table into DataList keyed by ID. LoadDataFile waits, sleeping a second
 * between checks, until IsFileLocked can open the file exclusively; LoadDataFromMemory reads a
 * byte array at once. Both check the Int16 type against 5098 and the Int16 version against
 * GDS_CONST.MinDataVersion, read an Int32 count and call ReadRecode that many times. ExpTable and
 * AbilityID are read as plain integers, and nothing here looks them up in the other tables.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    public class GDS_CharacterMgr : GDS_ManagerReader
    {
        // Public Members Begin ======================================
        public Dictionary<int, GDS_ClientDefine.GDS_Character> DataList = new Dictionary<int, GDS_ClientDefine.GDS_Character>();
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
				// Closing the probe stream here lets the File.Open in LoadDataFile succeed right
				// after the check.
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
			// A count of zero or less reads no records and leaves DataList unchanged.
			int recCount = reader.ReadInt32();
			for (int i = 0; i < recCount; ++i)
			{
				ReadRecode(reader);
			}
			reader.Close();
		}

		override public void LoadDataFromMemory(byte[] bytes)
		{
			// The byte array must hold the same layout as the file, header included.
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
			GDS_ClientDefine.GDS_Character record = new GDS_ClientDefine.GDS_Character();

            // A record is 39 fixed bytes (eight Int32, three Int16 and one boolean) plus six
            // length-prefixed strings, which makes 45 bytes when all strings are empty; reads must
            // follow the writer's order exactly.
            record.ID                   = Reader.ReadInt32();                           // 캐릭터ID
            record.Name                 = Reader.ReadString();                          // 표시명
            record.ExpTable             = Reader.ReadInt32();                           // 경험치테이블
            record.AbilityID            = Reader.ReadInt32();                           // 능력치테이블
            record.ItemSlot             = Reader.ReadInt32();                           // 아이템슬롯
            // Each enum is cast from an Int16 without a check, so values outside the named members
            // load unchanged.
            record.PriceType            = (GDE_PriceType)Reader.ReadInt16();                          // 비용
            record.Price                = Reader.ReadInt32();                           // 폴리
            record.SellPrice            = Reader.ReadInt32();                           // 판매가격
            record.VoicePriceType       = (GDE_PriceType)Reader.ReadInt16();                      // 음성변경비
            record.VoicePrice           = Reader.ReadInt32();                           // 음성변경폴리
            record.BonusAbility         = (GDE_AbilityType)Reader.ReadInt16();                    // 보너스능력치
            record.BonusAbilityVal      = Reader.ReadInt32();                           // 보너스능력치수치
            record.Disable              = Reader.ReadBoolean();                         // 비활성화
            record.ModelName            = Reader.ReadString();                          // 모델파일명
            record.IconName             = Reader.ReadString();                          // 아이콘파일명
            record.FullbodyImgName      = Reader.ReadString();                          // 전신이미지파일명
            record.LobbyIconName        = Reader.ReadString();                          // 로비아이콘이름
            record.ArtistPrefix         = Reader.ReadString();                          // 성우명
            
			// A repeated ID throws after the earlier rows are in DataList, leaving a partial
			// table.
			if (DataList.ContainsKey(record.ID))
				throw new Exception(string.Format("already exist key[{0}]", record.ID));

			DataList.Add(record.ID, record);
		}
	}
}
