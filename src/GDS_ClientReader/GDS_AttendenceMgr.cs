/*
 * Loads attendance records from a binary file or byte array into DataList, keyed by ID. Both
 * loaders check the same header and then call ReadRecode once per record. The header is an Int16
 * type tag that must equal 5098, an Int16 version of at least 1, and an Int32 record count.
 * LoadDataFile first waits for exclusive access through IsFileLocked. DataList is not cleared
 * before a load, so reloading the same data into one instance throws on the first repeated ID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GDS_ClientDefine;


namespace GDS_ClientReader
{
    public class GDS_AttendenceMgr : GDS_ManagerReader
	{
        public Dictionary<int, GDS_Attendence> DataList = new Dictionary<int, GDS_Attendence>();
        #region IsFileLocked
        /// <summary>
        /// Opens the file with FileShare.None, which fails with IOException while any other handle
        /// is open. Missing-file and missing-directory errors are caught first and rethrown, so
        /// they reach the caller instead of being reported as a lock.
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
            FileInfo fi = new FileInfo(DataFilePath);
            while (true)
            {
                if (IsFileLocked(fi))
                {
                    // Polls once a second with no limit, so a file held open elsewhere blocks this
                    // thread until it is released.
                    System.Threading.Thread.Sleep(1000);
                    continue;
                }
            
                using BinaryReader Reader = new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));

                int DataType = Reader.ReadInt16();
                if (DataType != 5098)
                    throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

                int DataVer = Reader.ReadInt16();
                if (DataVer < 1)
                    throw new NotMatchedVersionException("데이터 버젼이 낮습니다");
        
           
                // A zero or negative count reads no records and leaves DataList unchanged.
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
            GDS_Attendence NewData = new GDS_Attendence();

            NewData.ID = Reader.ReadInt32();
            // This string is length-prefixed, so for a name that encodes to three bytes the record
            // is 4 + 1 + 3 + 2 + 4 + 4 = 18 bytes.
            NewData.InName = Reader.ReadString();
            NewData.RewardType = (GDE_RewardType)Reader.ReadInt16();
            NewData.RewardCount = Reader.ReadInt32();
            NewData.RewardID = Reader.ReadInt32();

            // Records added before a duplicate stay in DataList when this throws.
            if (DataList.ContainsKey(NewData.ID))
                throw new Exception(string.Format("already exist key[{0}]", NewData.ID));

            DataList.Add(NewData.ID, NewData);
        }
    }
}
