/*
 * Reads chatting records from a binary file or a byte array into DataList, keyed by ID. Each
 * record holds an ID, a star group and a channel range. Either entry point validates the header,
 * then hands the shared reader to ReadRecode for each record. The stream position therefore
 * advances record by record, and the field order must match the writer exactly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GDS_ClientDefine;


namespace GDS_ClientReader
{
    public class GDS_ChattingMgr : GDS_ManagerReader
	{
        public Dictionary<int, GDS_Chatting> DataList = new Dictionary<int, GDS_Chatting>();
        #region IsFileLocked
        /// <summary>
        /// Returns true only for an IOException other than a missing file or directory; those two
        /// are rethrown to the caller.
        /// </summary>
        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (DirectoryNotFoundException dex)                
            {
                throw dex;
            }
            catch (FileNotFoundException ex)
            {
                throw ex;
            }
            catch (IOException)
            {
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            return false;
        }
        #endregion
        public override void LoadDataFile(string DataFilePath)
        {
            // The FileInfo is built once and reused for every lock check in the loop below.
            FileInfo fi = new FileInfo(DataFilePath);
            while (true)
            {
                if (IsFileLocked(fi))
                {
                    System.Threading.Thread.Sleep(1000);
                    continue;
                }
            
                using BinaryReader Reader = new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));

                // The header values are read as Int16 and widened to int. A mismatched type tag
                // stops the load before any record is touched.
                int DataType = Reader.ReadInt16();
                if (DataType != 5098)
                    throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

                int DataVer = Reader.ReadInt16();
                if (DataVer < 1)
                    throw new NotMatchedVersionException("데이터 버젼이 낮습니다");
        
           
                int count = Reader.ReadInt32();

                        for (int i = 0; i < count; ++i)
                        {
                            ReadRecode(Reader);
                        }
                Reader.Close();
                break;
               
    
                }
        }

        public override void LoadDataFromMemory(byte[] bytes)
        {
            // The byte array is wrapped in a MemoryStream, so this path needs no lock check.
            BinaryReader Reader = new BinaryReader(new MemoryStream(bytes));
                        
            {
                int DataType = Reader.ReadInt16();
                if (DataType != 5098)
                    throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

                int DataVer = Reader.ReadInt16();
                if (DataVer < 1)
                    throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

                int count = Reader.ReadInt32();

                for (int i = 0; i < count; ++i)
                {
                    ReadRecode(Reader);
                }
                Reader.Close();
            }
        }

        private void ReadRecode(BinaryReader Reader)
        {
            GDS_Chatting NewData = new GDS_Chatting();

            NewData.ID = Reader.ReadInt32();
            // The Int16 is cast straight to the enum, so values with no named member are stored as
            // they are.
            NewData.StarGroup = (GDE_StarGroup)Reader.ReadInt16();
            // Each record has a fixed size of 4 + 2 + 4 + 4 = 14 bytes, so a count of 3 needs 8 +
            // 42 = 50 bytes in all.
            NewData.Channel_Min = Reader.ReadInt32();
            NewData.Channel_Max = Reader.ReadInt32();

            if (DataList.ContainsKey(NewData.ID))
                throw new Exception(string.Format("already exist key[{0}]", NewData.ID));

            DataList.Add(NewData.ID, NewData);
        }
    }
}
