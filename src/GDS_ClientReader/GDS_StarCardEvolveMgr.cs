/*
 * Loads star card evolve records, five Int32 fields each, into DataList keyed by ID, from a file
 * or a byte array. LoadDataFile waits on IsFileLocked first. Both loaders then verify the header
 * and call ReadRecode nCount times on one shared reader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    public class GDS_StarCardEvolveMgr : GDS_ManagerReader
    {
        public Dictionary<int, GDS_ClientDefine.GDS_StarCardEvolve> DataList = new Dictionary<int, GDS_ClientDefine.GDS_StarCardEvolve>();

        /// <summary>
        /// Returns true for other IOExceptions on the exclusive open. A missing directory or file
        /// is rethrown, since waiting would not make it appear.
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
            // Polls without end, sleeping one second per try, and returns only when the file opens
            // exclusively.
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

            // Records are 20 bytes, so a count of 4 expects 8 + 4×20 = 88 bytes in all. A shorter
            // file throws EndOfStreamException partway through a record.
            int nCount = Reader.ReadInt32();
            for (int i = 0; i < nCount; ++i)
            {
                ReadRecode(Reader);
            }
            Reader.Close();
		}

        public override void LoadDataFromMemory(byte[] bytes)
        {
            // Wraps the array in a MemoryStream; no lock wait is needed for data already in
            // memory.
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
		/// The order ID, GroupID, StarCardID, EvolveGold, StackCount must match the writer exactly.
		/// No field is range-checked.
		/// </summary>
		private void ReadRecode(BinaryReader Reader)
		{
			GDS_ClientDefine.GDS_StarCardEvolve data = new GDS_ClientDefine.GDS_StarCardEvolve();
			data.ID		= Reader.ReadInt32();
			data.GroupID		= Reader.ReadInt32();
			data.StarCardID		= Reader.ReadInt32();
			data.EvolveGold		= Reader.ReadInt32();
			data.StackCount		= Reader.ReadInt32();


			// A repeated ID throws; records read earlier stay in DataList.
			if (DataList.ContainsKey(data.ID))
				throw new Exception(String.Format("already exist key[{0}]", data.ID));

			DataList.Add(data.ID, data);
		}

    }
}
