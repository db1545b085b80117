/*
 * Loads dice upgrade price records, four Int32 fields each, from a binary file or a byte array
 * into DataList, keyed by ID. LoadDataFile waits on IsFileLocked first. Both loaders then check
 * the header and run ReadRecode nCount times.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    public class GDS_DiceUpgradePriceMgr : GDS_ManagerReader
    {
        public Dictionary<int, GDS_ClientDefine.GDS_DiceUpgradePrice> DataList = new Dictionary<int, GDS_ClientDefine.GDS_DiceUpgradePrice>();

        /// <summary>
        /// Reports a lock only for IOExceptions other than a missing directory or file; those two
        /// propagate to the caller.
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
            // Polls at 1000 ms intervals until the exclusive open succeeds.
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

            int nDataType = Reader.ReadInt16();
            if (nDataType != 5098)
                throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

            int nDataVersion = Reader.ReadInt16();
            if (nDataVersion < 1)
                throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

            // Each record is 16 bytes, so after the 8-byte header a file with 3 records holds 8 +
            // 3×16 = 56 bytes. Any bytes after the last record are ignored.
            int nCount = Reader.ReadInt32();
            for (int i = 0; i < nCount; ++i)
            {
                ReadRecode(Reader);
            }
            Reader.Close();
		}

        public override void LoadDataFromMemory(byte[] bytes)
        {
            // Wraps the caller's array in a MemoryStream. The header and records are then read
            // exactly as in LoadDataFile.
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
		/// The field order ID, GroupID, DiceLevel, UpgradePrice must match the writer byte for
		/// byte. A shift misreads every later field.
		/// </summary>
		private void ReadRecode(BinaryReader Reader)
		{
			GDS_ClientDefine.GDS_DiceUpgradePrice data = new GDS_ClientDefine.GDS_DiceUpgradePrice();
			data.ID		= Reader.ReadInt32();
			data.GroupID		= Reader.ReadInt32();
			data.DiceLevel		= Reader.ReadInt32();
			data.UpgradePrice		= Reader.ReadInt32();


			// Duplicate IDs throw. DataList is not cleared between loads, so reloading into the
			// same instance fails here.
			if (DataList.ContainsKey(data.ID))
				throw new Exception(String.Format("already exist key[{0}]", data.ID));

			DataList.Add(data.ID, data);
		}

    }
}
