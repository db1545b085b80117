/*
 * Loads player buff records from a binary file or a byte array into DataList, keyed by ID. The two
 * public loaders share one header check: Int16 type 5098, Int16 version of at least 1, and an
 * Int32 count. They hand the reader to ReadRecode once per record, so the read position carries
 * from one record to the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    public class GDS_PlayerBuffMgr : GDS_ManagerReader
    {
        public Dictionary<int, GDS_ClientDefine.GDS_PlayerBuff> DataList = new Dictionary<int, GDS_ClientDefine.GDS_PlayerBuff>();

        /// <summary>
        /// Opening with FileShare.None fails while another handle has the file open, and that
        /// sharing failure is what counts as locked. The stream is closed in finally whenever it
        /// opened.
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
            // There is no timeout. The loop exits only once the exclusive open succeeds or
            // IsFileLocked rethrows.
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

            // A count of zero or below skips the loop and leaves DataList as it was.
            int nCount = Reader.ReadInt32();
            for (int i = 0; i < nCount; ++i)
            {
                ReadRecode(Reader);
            }
            Reader.Close();
		}

        public override void LoadDataFromMemory(byte[] bytes)
        {
            // The bytes must start with the header; any other leading data fails the type check.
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
		/// The fixed fields total 69 bytes: ID 4, Type 2, IsPassive 1, seven durations 28, seven
		/// params 28, Param2 4 and Benefit 2. Name and BuffIcon are strings, each prefixed by its
		/// byte length. A buff named "AB" with an empty icon takes 69 + 3 + 1 = 73 bytes.
		/// </summary>
		private void ReadRecode(BinaryReader Reader)
		{
			GDS_ClientDefine.GDS_PlayerBuff data = new GDS_ClientDefine.GDS_PlayerBuff();
			data.ID		= Reader.ReadInt32();
			data.Name		= Reader.ReadString();
			data.Type		= (GDE_PlayerBuffType)Reader.ReadInt16();
			data.IsPassive		= Reader.ReadBoolean();
			data.Duration_1		= Reader.ReadInt32();
			data.Duration_2		= Reader.ReadInt32();
			data.Duration_3		= Reader.ReadInt32();
			data.Duration_4		= Reader.ReadInt32();
			data.Duration_5		= Reader.ReadInt32();
			data.Duration_6		= Reader.ReadInt32();
			data.Duration_7		= Reader.ReadInt32();
			data.Param_1		= Reader.ReadInt32();
			data.Param_2		= Reader.ReadInt32();
			data.Param_3		= Reader.ReadInt32();
			data.Param_4		= Reader.ReadInt32();
			data.Param_5		= Reader.ReadInt32();
			data.Param_6		= Reader.ReadInt32();
			data.Param_7		= Reader.ReadInt32();
			data.Param2		= Reader.ReadInt32();
			data.Benefit		= (GDE_BenefitType)Reader.ReadInt16();
			data.BuffIcon		= Reader.ReadString();


			// A repeated ID throws, which stops the load with earlier records kept.
			if (DataList.ContainsKey(data.ID))
				throw new Exception(String.Format("already exist key[{0}]", data.ID));

			DataList.Add(data.ID, data);
		}

    }
}
