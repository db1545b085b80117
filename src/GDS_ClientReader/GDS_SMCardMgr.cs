/*
 * Loads SMCard records from a binary file or a byte array into DataList, keyed by ID, after
 * checking the shared header. LoadDataFile waits until IsFileLocked reports the file free, then
 * reads through a using-scoped BinaryReader. LoadDataFromMemory reads from a MemoryStream over the
 * given bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    public class GDS_SMCardMgr : GDS_ManagerReader
    {
        public Dictionary<int, GDS_ClientDefine.GDS_SMCard> DataList = new Dictionary<int, GDS_ClientDefine.GDS_SMCard>();

        /// <summary>
        /// A successful exclusive open means the file is unlocked, and the stream is closed at
        /// once. An IOException other than a missing path means the file is locked.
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
                if (IsFileLocked(file_info))
                {
                    System.Threading.Thread.Sleep(1000);
                }
                else
                    break;
            }

            using BinaryReader Reader =
                new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));

            // Any type tag other than 5098 throws NotMatchedDataTypeException before the version
            // is read.
            int nDataType = Reader.ReadInt16();
            if (nDataType != 5098)
                throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

            // A version of 0 or below throws. Higher versions are accepted and read with the same
            // record layout.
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
		/// The layout is ID Int32, Name string, CardType and UseType Int16, SkillID Int32,
		/// ImageName string. The fixed part is 12 bytes, so a card with an empty Name and ImageName
		/// takes 14 bytes.
		/// </summary>
		private void ReadRecode(BinaryReader Reader)
		{
			GDS_ClientDefine.GDS_SMCard data = new GDS_ClientDefine.GDS_SMCard();
			data.ID		= Reader.ReadInt32();
			data.Name		= Reader.ReadString();
			data.CardType		= (GDE_SMCardType)Reader.ReadInt16();
			data.UseType		= (GDE_SMCardUseType)Reader.ReadInt16();
			data.SkillID		= Reader.ReadInt32();
			data.ImageName		= Reader.ReadString();


			// Throws on a repeated ID; records read before it remain in DataList.
			if (DataList.ContainsKey(data.ID))
				throw new Exception(String.Format("already exist key[{0}]", data.ID));

			DataList.Add(data.ID, data);
		}

    }
}
