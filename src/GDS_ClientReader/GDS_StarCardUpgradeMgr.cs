/*
 * Loads star card upgrade records into DataList, keyed by ID, either from a file after waiting on
 * IsFileLocked or from a byte array. ReadRecode reads each record after the shared header check.
 * The reader's position carries over between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    public class GDS_StarCardUpgradeMgr : GDS_ManagerReader
    {
        public Dictionary<int, GDS_ClientDefine.GDS_StarCardUpgrade> DataList = new Dictionary<int, GDS_ClientDefine.GDS_StarCardUpgrade>();

        /// <summary>
        /// Throws for a missing directory or file. Returns true for any other IOException on an
        /// exclusive open, and false when the open succeeds.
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
            // Polls once per second without limit until the file is free.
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
            // Only versions below 1 are rejected; newer versions are read with this same layout.
            if (nDataVersion < 1)
                throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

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
		/// The layout is ID and GroupID as Int32, Grade and NextGrade as Int16 cast to
		/// GDE_StarCardGrade, then UpgradeStack and UpgradeGold as Int32. Each record is therefore
		/// 4+4+2+2+4+4 = 20 bytes.
		/// </summary>
		private void ReadRecode(BinaryReader Reader)
		{
			GDS_ClientDefine.GDS_StarCardUpgrade data = new GDS_ClientDefine.GDS_StarCardUpgrade();
			data.ID		= Reader.ReadInt32();
			data.GroupID		= Reader.ReadInt32();
			data.Grade		= (GDE_StarCardGrade)Reader.ReadInt16();
			data.NextGrade		= (GDE_StarCardGrade)Reader.ReadInt16();
			data.UpgradeStack		= Reader.ReadInt32();
			data.UpgradeGold		= Reader.ReadInt32();


			// Duplicate IDs throw. DataList is not cleared, so loading into the same instance
			// twice fails at the first record.
			if (DataList.ContainsKey(data.ID))
				throw new Exception(String.Format("already exist key[{0}]", data.ID));

			DataList.Add(data.ID, data);
		}

    }
}
