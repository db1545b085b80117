/*
 * Loads dice records from a binary file or a byte array into DataList, keyed by ID. Both loaders
 * check an eight-byte header: an Int16 type tag, an Int16 version and an Int32 record count. They
 * then call ReadRecode once per record on the same reader. LoadDataFile first polls IsFileLocked
 * until the file can be opened exclusively. DataList is never cleared, so loading the same data
 * twice into one instance throws on the first repeated ID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    public class GDS_DiceMgr : GDS_ManagerReader
    {
        public Dictionary<int, GDS_ClientDefine.GDS_Dice> DataList = new Dictionary<int, GDS_ClientDefine.GDS_Dice>();

        /// <summary>
        /// Returns true when an exclusive read open throws an IOException, for example while the
        /// file is open elsewhere. A missing directory or file is rethrown instead, so the wait
        /// loop in LoadDataFile does not spin on an absent path.
        /// </summary>
        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;
            try
            {stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);}
            catch (DirectoryNotFoundException dnfx) { throw dnfx; }
            catch (FileNotFoundException fnfx) { throw fnfx; }
            catch (IOException) {return true;}
            finally{if (stream != null)stream.Close();}
            return false;
        }

		public override void LoadDataFile(string DataFilePath)
		{
            FileInfo file_info = new FileInfo(DataFilePath);
            // Retries once a second with no limit, so a file that stays locked blocks this thread
            // indefinitely.
            while (true)
            {
                if (IsFileLocked(file_info))
                {
                    System.Threading.Thread.Sleep(1000);
                }
                else
                    break;
            }

            using BinaryReader Reader =
                new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));

            // The type tag must be exactly 5098 and the version at least 1. BinaryReader reads
            // both as little-endian Int16 values.
            int nDataType = Reader.ReadInt16();
            if (nDataType != 5098)
                throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

            int nDataVersion = Reader.ReadInt16();
            if (nDataVersion < 1)
                throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

            // A count of zero or below reads nothing. Too high a count hits EndOfStreamException
            // partway through, and the records already added stay in DataList.
            int nCount = Reader.ReadInt32();
            for (int i = 0; i < nCount; ++i)
            {
                ReadRecode(Reader);
            }
            Reader.Close();
		}

        public override void LoadDataFromMemory(byte[] bytes)
        {
            BinaryReader Reader = new BinaryReader(new MemoryStream(bytes));

            int nDataType = Reader.ReadInt16();
            if (nDataType != 5098)
                throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

            int nDataVersion = Reader.ReadInt16();
            if (nDataVersion < 1)
                throw new NotMatchedVersionException("데이터 버젼이 낮습니다");


            int nCount = Reader.ReadInt32();
            for (int i = 0; i < nCount; ++i)
            {
                ReadRecode(Reader);
            }
            Reader.Close();
        }

		/// <summary>
		/// The fixed fields take 69 bytes: ID 4, PriceType 2, four Int32 prices 16, four ability
		/// slots of 10 each, bonus 6 and Disable 1. Five length-prefixed strings follow. With
		/// one-letter ASCII strings a record is 69 + 5×2 = 79 bytes. The Int16 enum values are cast
		/// without range checks.
		/// </summary>
		private void ReadRecode(BinaryReader Reader)
		{
			GDS_ClientDefine.GDS_Dice data = new GDS_ClientDefine.GDS_Dice();
			data.ID		= Reader.ReadInt32();
			data.Name		= Reader.ReadString();
			data.PriceType		= (GDE_PriceType)Reader.ReadInt16();
			data.Price		= Reader.ReadInt32();
			data.SellPrice		= Reader.ReadInt32();
			data.UpgradePrice		= Reader.ReadInt32();
			data.UpgradeMax		= Reader.ReadInt32();
			data.Ability_1		= (GDE_Option)Reader.ReadInt16();
			data.AbilityValBase_1		= Reader.ReadInt32();
			data.AbilityValMax_1		= Reader.ReadInt32();
			data.Ability_2		= (GDE_Option)Reader.ReadInt16();
			data.AbilityValBase_2		= Reader.ReadInt32();
			data.AbilityValMax_2		= Reader.ReadInt32();
			data.Ability_3		= (GDE_Option)Reader.ReadInt16();
			data.AbilityValBase_3		= Reader.ReadInt32();
			data.AbilityValMax_3		= Reader.ReadInt32();
			data.Ability_4		= (GDE_Option)Reader.ReadInt16();
			data.AbilityValBase_4		= Reader.ReadInt32();
			data.AbilityValMax_4		= Reader.ReadInt32();
			data.BonusAbility		= (GDE_AbilityType)Reader.ReadInt16();
			data.BonusAbilityVal		= Reader.ReadInt32();
			data.Disable		= Reader.ReadBoolean();
			data.ModelName		= Reader.ReadString();
			data.IconName		= Reader.ReadString();
			data.IllustName		= Reader.ReadString();
			data.ArtistPrefix		= Reader.ReadString();


			if (DataList.ContainsKey(data.ID))
				throw new Exception(String.Format("already exist key[{0}]", data.ID));

			DataList.Add(data.ID, data);
		}

    }
}
