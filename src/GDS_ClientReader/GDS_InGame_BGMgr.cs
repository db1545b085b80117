/*
 * Loads background table records from a binary source, either a file on disk or a byte array, into
 * DataList keyed by ID. Both loaders check a leading 16-bit type marker and a 16-bit version of at
 * least 1, then read a 32-bit record count and call ReadRecode once per record. DataList is never
 * cleared, so loading the same IDs twice throws. The file loader first waits until the file can be
 * opened exclusively.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using GDS_ClientDefine;
namespace GDS_ClientReader
{
/***********<AUTO GENERATE BLOCK START>*****************/
    public class GDS_InGame_BGMgr : GDS_ManagerReader
    {
        public Dictionary<int, GDS_ClientDefine.GDS_InGame_BG> DataList = new Dictionary<int, GDS_ClientDefine.GDS_InGame_BG>();

        /// <summary>
        /// Reports true when an exclusive read open fails with an IOException that is not a missing
        /// file or directory; the finally block closes a successful probe stream before the real
        /// open.
        /// </summary>
        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (DirectoryNotFoundException fe)
            {
                // Caught before IOException because both derive from it and are rethrown, so a
                // missing path fails at once instead of keeping the wait loop in LoadDataFile
                // spinning.
                throw fe;            
            }
            catch (FileNotFoundException fe)
            {
                throw fe;
            }           
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            //file is not locked
            return false;
        }


        public override void LoadDataFile(string DataFilePath)
        {
            FileInfo finp = new FileInfo(DataFilePath);

            // Polls once per second with no timeout.
            while (IsFileLocked(finp) == true)
            {
                Thread.Sleep(1000);
            }

            using BinaryReader Reader = new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));

            // 바이너리 파일 시그니쳐 확인
            short DataType = Reader.ReadInt16();

            if (DataType != 5098)            
                throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");
            

            // 바이너리 파일 버젼 확인
            short Version = Reader.ReadInt16();
            if (Version < 1)            
                throw new NotMatchedVersionException("데이터 버젼이 낮습니다");
            
            // For example, a count of 3 makes three ReadRecode calls, each consuming one whole
            // record.
            int TotalCount = Reader.ReadInt32();
            for (int i = 0; i < TotalCount; i++)            
                ReadRecode(Reader);
            Reader.Close();
        }

        public override void LoadDataFromMemory(byte[] bytes)
        {
            BinaryReader Reader = new BinaryReader(new MemoryStream(bytes));
            // 바이너리 파일 시그니쳐 확인
            short DataType = Reader.ReadInt16();

            if (DataType != 5098)
                throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");


            // 바이너리 파일 버젼 확인
            short Version = Reader.ReadInt16();
            if (Version < 1)
                throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

            int TotalCount = Reader.ReadInt32();
            for (int i = 0; i < TotalCount; i++)
                ReadRecode(Reader);
            Reader.Close();
        }

		/// <summary>
		/// Reads an Int32 ID, a length-prefixed string, two Int16 values cast to enums without
		/// range checks, an Int32 price and another string; this order must match the writer.
		/// </summary>
		void ReadRecode(BinaryReader Reader)
		{
			GDS_ClientDefine.GDS_InGame_BG newData = new GDS_ClientDefine.GDS_InGame_BG();
            newData.ID = Reader.ReadInt32();
            newData.InName = Reader.ReadString();
            newData.InGame_BG_Type = (GDE_InGame_BG)Reader.ReadInt16();
            newData.PriceType = (GDE_PriceType)Reader.ReadInt16();
            newData.Price = Reader.ReadInt32();
            newData.BG_Img = Reader.ReadString();
            

            // A repeated ID aborts the load, while records added before it stay in DataList.
            if (DataList.ContainsKey(newData.ID))
            {
                throw new System.Exception(string.Format("already exist key[{0}]", newData.ID));
            }
            else
            {                
                DataList.Add(newData.ID, newData);
            }
		}
    }
/***********<AUTO GENERATE BLOCK END>*****************/
}
