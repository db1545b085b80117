/*
 * Loads star card ability records, eleven Int32 values each, into DataList keyed by ID. The source
 * is a file through LoadDataFile or bytes through LoadDataFromMemory. Both check the header and
 * then loop over ReadRecode, which advances the shared reader by one record per call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    public class GDS_StarCardAbilityMgr : GDS_ManagerReader
    {
        public Dictionary<int, GDS_ClientDefine.GDS_StarCardAbility> DataList = new Dictionary<int, GDS_ClientDefine.GDS_StarCardAbility>();

        /// <summary>
        /// A missing directory or file propagates as its own exception. Any other IOException on an
        /// exclusive open is reported as locked.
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
            // Blocks the calling thread, one second per attempt, until the file can be opened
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

            // With 44-byte records, a count of 10 needs 440 bytes after the 8-byte header. Fewer
            // bytes end in an EndOfStreamException.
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
		/// Reads the ID, then five Base/Max pairs in a fixed order. Every field is a little-endian
		/// Int32, so a record is 11×4 = 44 bytes.
		/// </summary>
		private void ReadRecode(BinaryReader Reader)
		{
			GDS_ClientDefine.GDS_StarCardAbility data = new GDS_ClientDefine.GDS_StarCardAbility();
			data.ID		= Reader.ReadInt32();
			data.Host_Discount_Base		= Reader.ReadInt32();
			data.Host_Discount_Max		= Reader.ReadInt32();
			data.Disposal_ExtraCharge_Base		= Reader.ReadInt32();
			data.Disposal_ExtraCharge_Max		= Reader.ReadInt32();
			data.ChargeAdmission_Increase_Base		= Reader.ReadInt32();
			data.ChargeAdmission_Increase_Max		= Reader.ReadInt32();
			data.Monopoly_Increase_Base		= Reader.ReadInt32();
			data.Monopoly_Increase_Max		= Reader.ReadInt32();
			data.Tax_Discount_Base		= Reader.ReadInt32();
			data.Tax_Discount_Max		= Reader.ReadInt32();


			// Duplicate IDs stop the load. DataList is not cleared, so a second load into this
			// instance fails at its first record.
			if (DataList.ContainsKey(data.ID))
				throw new Exception(String.Format("already exist key[{0}]", data.ID));

			DataList.Add(data.ID, data);
		}

    }
}
