/*
 * Loads NPC records of five Int32 fields each into DataList, keyed by ID, from a file path or an
 * in-memory byte array. The file path is polled through IsFileLocked until an exclusive open
 * succeeds. After that, both loaders read the same header and loop ReadRecode over the stored
 * record count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GDS_ClientDefine;


namespace GDS_ClientReader
{
    public class GDS_NPCMgr : GDS_ManagerReader
	{
        public Dictionary<int, GDS_NPC> DataList = new Dictionary<int, GDS_NPC>();
        #region IsFileLocked
        /// <summary>
        /// This method is static and independent of DataList. It only probes whether an exclusive
        /// open would succeed at this moment.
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
                // Missing-file and missing-directory exceptions from the check leave this loop and
                // reach the caller.
                if (IsFileLocked(fi))
                {
                    System.Threading.Thread.Sleep(1000);
                    continue;
                }
            
                // This File.Open overload asks for read access with no sharing.
                using BinaryReader Reader = new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));

                // Header layout: bytes 0–1 hold the type tag, 2–3 the version and 4–7 the record
                // count, with records starting at byte 8.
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
                // The using declaration also disposes the reader when control leaves the loop
                // body.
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
            GDS_NPC NewData = new GDS_NPC();

            NewData.ID = Reader.ReadInt32();
            // Every field is Int32, so each record is 20 bytes; a count of 10 fills bytes 8
            // through 207.
            NewData.CharacterLv = Reader.ReadInt32();
            NewData.DiceLv = Reader.ReadInt32();
            NewData.ItemCount = Reader.ReadInt32();
            NewData.NPCStarCardSetID = Reader.ReadInt32();

            // A repeated ID aborts the load, with the records read so far already stored.
            if (DataList.ContainsKey(NewData.ID))
                throw new Exception(string.Format("already exist key[{0}]", NewData.ID));

            DataList.Add(NewData.ID, NewData);
        }
    }
}
