/*
 * Loads game mode settings, such as player count, map, turn and time limits, money amounts and
 * prices, from a binary table into DataList keyed by ID. LoadDataFile waits, retrying once a
 * second, until IsFileLocked can open the file exclusively; LoadDataFromMemory reads a byte array
 * directly. Both check an Int16 type of 5098 and an Int16 version of at least
 * GDS_CONST.MinDataVersion, then read an Int32 count. They call ReadRecode once per record, and
 * each call advances the shared reader by exactly one record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    public class GDS_GameInfoMgr : GDS_ManagerReader
    {
        // Public Members Begin ======================================
        public Dictionary<int, GDS_ClientDefine.GDS_GameInfo> DataList = new Dictionary<int, GDS_ClientDefine.GDS_GameInfo>();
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
				// These two exceptions are subclasses of IOException and must be caught first, so
				// a wrong path surfaces to the caller instead of being reported as locked.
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
			// A count of zero or less reads nothing; a count beyond the data present ends in an
			// EndOfStreamException, after the records before it were added.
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
			GDS_ClientDefine.GDS_GameInfo record = new GDS_ClientDefine.GDS_GameInfo();

            // A record is 81 fixed bytes plus two length-prefixed strings, Name and MapInfoFile,
            // so with both empty it is 83 bytes.
            record.ID                   = Reader.ReadInt32();                           // ID
            record.Name                 = Reader.ReadString();                          // Name
            // Both enums are cast from an Int16 with no check, so an undefined value loads as is.
            record.Mode                 = (GDE_GameMode)Reader.ReadInt16();             // Mode
            record.Grade                = (GDE_UserGrade)Reader.ReadInt16();            // 입장 조건
            record.Is_TeamPlay          = Reader.ReadBoolean();                         // 팀플레이 여부
            record.PlayerCount          = Reader.ReadInt32();                           // 적정인원
            record.UseMapIndex			= Reader.ReadInt32();                    	    // 사용 맵 번호
			record.MapInfoFile			= Reader.ReadString();                    	    // 사용 맵의 FieldInfo 파일
            record.TurnLimit            = Reader.ReadInt32();                           // 턴 제한
            record.TimeLimit            = Reader.ReadInt32();                           // 시간 제한
            // ReqPoly and StartMoney are 8-byte Int64 values while the other numbers are 4 bytes;
            // writing either as Int32 would shift every field after it.
            record.ReqPoly              = Reader.ReadInt64();                           // 요구 폴리
            record.StartMoney           = Reader.ReadInt64();                           // 초기제공금
            record.RoundIncentive       = Reader.ReadInt32();                           // 라운드진입보너스
            record.NT_OnAirPrice        = Reader.ReadInt32();                           // 라디오디제이기본비용
            record.NT_ConcertPrice      = Reader.ReadInt32();                           // 콘서트기본비용
            record.NT_SMNationPrice     = Reader.ReadInt32();                           // 학원국가기본비용
            record.VC_ResortPrice       = Reader.ReadInt32();                           // 리조트기본비용
            record.Studio_MaxWaitingTurn= Reader.ReadInt32();                           // 스튜디오최대대기
            record.Studio_EscapePrice   = Reader.ReadInt32();                           // 스튜디오탈출기본비용
            record.Award_MaxCount       = Reader.ReadInt32();                           // 최대시상수
            // Award_FeeMulti is a 4-byte IEEE single, read as stored with no rounding.
            record.Award_FeeMulti       = Reader.ReadSingle();                          // 시상금보너스계수(소수점1)
            record.Minigame_Reward      = Reader.ReadInt32();                           // 미니게임 보상

			// A repeated ID throws with the earlier rows already in DataList.
			if (DataList.ContainsKey(record.ID))
				throw new Exception(string.Format("already exist key[{0}]", record.ID));

			DataList.Add(record.ID, record);
		}
	}
}
