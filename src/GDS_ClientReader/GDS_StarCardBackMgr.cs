/*
 * Loads star card back records from a binary file or a byte array into DataList, keyed by ID. The
 * header check and record loop are the same in both loaders. LoadDataFile adds a wait on
 * IsFileLocked before it opens the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    public class GDS_StarCardBackMgr : GDS_ManagerReader
    {
        public Dictionary<int, GDS_ClientDefine.GDS_StarCardBack> DataList = new Dictionary<int, GDS_ClientDefine.GDS_StarCardBack>();

        /// <summary>
        /// Returns false only after an exclusive read open succeeds. The probe stream is closed in
        /// finally before the real open.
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
            // Sleeps 1000 ms between checks, with no retry limit.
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

            // A count of zero or below reads nothing. The loop does not check for data left after
            // the last record.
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
		/// The record is ID 4, three strings (InName, StarCardBack, BlackCardBack), PriceType Int16
		/// 2, then Price and SellPrice at 4 each. That is 14 fixed bytes plus three length-prefixed
		/// strings, so three empty strings give a 17-byte record. PriceType is cast without
		/// checking that the value is defined.
		/// </summary>
		private void ReadRecode(BinaryReader Reader)
		{
			GDS_ClientDefine.GDS_StarCardBack data = new GDS_ClientDefine.GDS_StarCardBack();
			data.ID		= Reader.ReadInt32();
			data.InName		= Reader.ReadString();
			data.StarCardBack		= Reader.ReadString();
			data.BlackCardBack		= Reader.ReadString();
			data.PriceType		= (GDE_PriceType)Reader.ReadInt16();
			data.Price		= Reader.ReadInt32();
			data.SellPrice		= Reader.ReadInt32();


			// A repeated ID throws and stops the load.
			if (DataList.ContainsKey(data.ID))
				throw new Exception(String.Format("already exist key[{0}]", data.ID));

			DataList.Add(data.ID, data);
		}

    }
}
