/*
 * Loads per-character ability ranges from a binary table into DataList keyed by ID, each row
 * holding a base and a max value for six abilities. LoadDataFile waits, retrying once a second,
 * until IsFileLocked reports the file free, while LoadDataFromMemory reads a byte array directly.
 * Both then check the Int16 type against 5098 and the Int16 version against
 * GDS_CONST.MinDataVersion before reading the Int32 record count. Each ReadRecode call consumes
 * one record from the reader they share.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    public class GDS_CharacterAbilityMgr : GDS_ManagerReader
    {
        // Public Members Begin ======================================
        public Dictionary<int, GDS_ClientDefine.GDS_CharacterAbility> DataList = new Dictionary<int, GDS_ClientDefine.GDS_CharacterAbility>();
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
				// The two not-found exceptions are IOException subclasses, so these clauses must
				// come before the IOException clause, or a missing path would be treated as locked
				// and the wait loop would never exit.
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
			// With MinDataVersion at 1, a header version of 0 or any negative Int16 throws, while
			// 1 and above pass.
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
            // All thirteen columns are Int32, so each record is exactly 52 bytes, and a table of
            // 10 rows is 8 header bytes plus 520.
            GDS_ClientDefine.GDS_CharacterAbility record = new GDS_ClientDefine.GDS_CharacterAbility();
            record.ID                       = Reader.ReadInt32();                       // ID
            // Values are stored as read; nothing here checks that a Base value is at most its Max.
            record.PayAdmission_Discount_Base   = Reader.ReadInt32();                       // 입장료할인율 (0~ 10)=> 기본-Max
            record.PayAdmission_Discount_Max    = Reader.ReadInt32();                       // 입장료할인율 (0~ 10)=> 기본-Max
            record.TakeOver_Discount_Base   = Reader.ReadInt32();                       // 인수비할인율 (0~ 10)=> 기본-Max
            record.TakeOver_Discount_Max    = Reader.ReadInt32();                       // 인수비할인율 (0~ 10)=> 기본-Max
            record.MiniGame_RewardRate_Base = Reader.ReadInt32();                       // 미니게임보상비율 (8~10)=> 기본-Max
            record.MiniGame_RewardRate_Max  = Reader.ReadInt32();                       // 미니게임보상비율 (8~10)=> 기본-Max
            record.Resort_Extra_Charge_Base = Reader.ReadInt32();                       // 리조트추가요금보너스 (10~30)=> 기본-Max
            record.Resort_Extra_Charge_Max  = Reader.ReadInt32();                       // 리조트추가요금보너스 (10~30)=> 기본-Max
            record.DiceControl_Base         = Reader.ReadInt32();                       // 주사위조절확률 (3~3)=> 기본-Max
            record.DiceControl_Max          = Reader.ReadInt32();                       // 주사위조절확률 (3~3)=> 기본-Max
            record.BonusGold_Base           = Reader.ReadInt32();                       // 클리어보상추가 (1~1.5)=> 기본-Max
            record.BonusGold_Max            = Reader.ReadInt32();                       // 클리어보상추가 (1~1.5)=> 기본-Max

			// A repeated ID throws after the earlier rows are already in DataList, so a failed
			// load leaves a partial table.
			if (DataList.ContainsKey(record.ID))
				throw new Exception(string.Format("already exist key[{0}]", record.ID));

			DataList.Add(record.ID, record);
		}
	}
}
