/*
 * Parses mission definitions from a binary table into DataList, keyed by mission ID. LoadDataFile
 * waits until IsFileLocked reports the file free, while LoadDataFromMemory reads a byte array
 * directly. Both check the type tag and version, read a record count, and let ReadRecode consume
 * one record at a time from the shared reader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GDS_ClientDefine;


namespace GDS_ClientReader
{
    public class GDS_MissionMgr : GDS_ManagerReader
	{
        public Dictionary<int, GDS_Mission> DataList = new Dictionary<int, GDS_Mission>();
        #region IsFileLocked
        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                // Opening with no sharing is what detects any other open handle. The stream is
                // closed in finally whether or not it opened.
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
                    // Blocks the calling thread for one second per retry, with no retry cap or
                    // timeout.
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
        
           
                // The count comes from the data itself. If it exceeds the records present,
                // ReadRecode reaches the end of the stream and throws.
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
            GDS_Mission NewData = new GDS_Mission();

            NewData.ID = Reader.ReadInt32();
            NewData.InName = Reader.ReadString();
            NewData.MissionCategory = (GDE_Mission_Category)Reader.ReadInt16();
            // ReadBoolean consumes one byte, and any nonzero byte reads as true.
            NewData.Representative = Reader.ReadBoolean();
            NewData.RepeatType = (GDE_MissionRepeatType)Reader.ReadInt16();
            NewData.MissionType = (GDE_MissionType)Reader.ReadInt16();
            // Count is the only 64-bit field in this record. Reading it as Int32 would shift every
            // later field by four bytes.
            NewData.Count = Reader.ReadInt64();
            // The three parameters are length-prefixed strings, so the record length varies with
            // their contents.
            NewData.Param1 = Reader.ReadString();
            NewData.Param2 = Reader.ReadString();
            NewData.Param3 = Reader.ReadString();
            NewData.Appear_ReqMissionID = Reader.ReadInt32();
            NewData.ClearRewardType = (GDE_RewardType)Reader.ReadInt16();
            NewData.ClearReward = Reader.ReadInt32();
            NewData.StatEnum = (GDE_Mission_Stat)Reader.ReadInt16();

            // IDs must be unique across the whole load. A duplicate throws a plain Exception and
            // leaves earlier records in place.
            if (DataList.ContainsKey(NewData.ID))
                throw new Exception(string.Format("already exist key[{0}]", NewData.ID));

            DataList.Add(NewData.ID, NewData);
        }
    }
}
