/*
 * Loads star card records from a binary file or a byte array into DataList, keyed by ID. Both
 * loaders check for an Int16 type tag of 5098, an Int16 version of at least 1 and an Int32 count.
 * They then call ReadRecode once per record. LoadDataFile first waits until IsFileLocked reports
 * the file free.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    public class GDS_StarCardMgr : GDS_ManagerReader
    {
        public Dictionary<int, GDS_ClientDefine.GDS_StarCard> DataList = new Dictionary<int, GDS_ClientDefine.GDS_StarCard>();

        /// <summary>
        /// An exclusive read open that throws an IOException means the file is locked. Missing
        /// directory or file exceptions are rethrown rather than treated as locked.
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
            while (true)
            {
                // Each locked check is followed by a one-second sleep, with no cap on the number
                // of attempts.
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

            int nCount = Reader.ReadInt32();
            for (int i = 0; i < nCount; ++i)
            {
                ReadRecode(Reader);
            }
            Reader.Close();
		}

        public override void LoadDataFromMemory(byte[] bytes)
        {
            // The header and record loop match LoadDataFile. An empty or too-short array throws
            // EndOfStreamException on the first read that runs past its end.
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
		/// The fixed fields take 26 bytes: ID 4, Group, Gender and CardType at 2 each, and four
		/// Int32 IDs at 16. Five length-prefixed strings follow: Name, Title, ImgName, IconName and
		/// Group_Img_Path. With all five empty, a record is 31 bytes. The three enums are cast from
		/// Int16 unchecked.
		/// </summary>
		private void ReadRecode(BinaryReader Reader)
		{
			GDS_ClientDefine.GDS_StarCard data = new GDS_ClientDefine.GDS_StarCard();
			data.ID		= Reader.ReadInt32();
			data.Name		= Reader.ReadString();
			data.Title		= Reader.ReadString();
			data.Group		= (GDE_StarGroup)Reader.ReadInt16();
			data.Gender		= (GDE_Gender)Reader.ReadInt16();
			data.CardType		= (GDE_StarCardType)Reader.ReadInt16();
			data.UpgradeID		= Reader.ReadInt32();
			data.EvolveID		= Reader.ReadInt32();
			data.AbilityID		= Reader.ReadInt32();
			data.SkillID		= Reader.ReadInt32();
			data.ImgName		= Reader.ReadString();
			data.IconName		= Reader.ReadString();
			data.Group_Img_Path		= Reader.ReadString();


			// A repeated ID throws, which ends the load with earlier records kept.
			if (DataList.ContainsKey(data.ID))
				throw new Exception(String.Format("already exist key[{0}]", data.ID));

			DataList.Add(data.ID, data);
		}

    }
}
