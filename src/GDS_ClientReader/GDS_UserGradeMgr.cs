/*
 * Loads user grade rows into DataList, keyed by ID. Each row holds a grade, a Poly range, and
 * reward and gift IDs. LoadDataFile polls IsFileLocked once a second until the path can be opened
 * exclusively. Then both it and LoadDataFromMemory check the type tag and version, read a record
 * count, and call ReadRecode for each record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GDS_ClientDefine;


namespace GDS_ClientReader
{
    public class GDS_UserGradeMgr : GDS_ManagerReader
	{
        public Dictionary<int, GDS_UserGrade> DataList = new Dictionary<int, GDS_UserGrade>();
        #region IsFileLocked
        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                // This open succeeds only when no other handle on the file is open, and the stream
                // is closed again in finally.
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
                    // Retries indefinitely while the file is held elsewhere.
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
        
           
                // Records start right after this eight-byte header.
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
                // Closing the reader also closes the underlying MemoryStream.
                Reader.Close();
            }
        }

        private void ReadRecode(BinaryReader Reader)
        {
            GDS_UserGrade NewData = new GDS_UserGrade();

            NewData.ID = Reader.ReadInt32();
            // The grade enum is cast from Int16 without checking that the value is defined.
            NewData.UserGrade = (GDE_UserGrade)Reader.ReadInt16();
            // MinPoly and MaxPoly are 64-bit, so the fixed record size is 4 + 2 + 8 + 8 + 4 + 4 +
            // 4 + 4 = 38 bytes, and 2 rows take 8 + 76 = 84 bytes.
            NewData.MinPoly = Reader.ReadInt64();
            NewData.MaxPoly = Reader.ReadInt64();
            NewData.WinRewardID = Reader.ReadInt32();
            NewData.FreeGiftID = Reader.ReadInt32();
            NewData.WinGiftID = Reader.ReadInt32();
            NewData.CraftStardustUseLimit = Reader.ReadInt32();

            // IDs must be unique, but the grade value itself may repeat across rows.
            if (DataList.ContainsKey(NewData.ID))
                throw new Exception(string.Format("already exist key[{0}]", NewData.ID));

            DataList.Add(NewData.ID, NewData);
        }
    }
}
