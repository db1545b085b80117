/*
 * Builds a DataList of package goods entries, keyed by ID, from a binary table on disk or in
 * memory. On disk, LoadDataFile retries every second until IsFileLocked reports the file free.
 * Then either loader validates the type tag and version, reads the record count, and passes the
 * open reader to ReadRecode for each record in turn.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GDS_ClientDefine;


namespace GDS_ClientReader
{
    public class GDS_PackageGoodsMgr : GDS_ManagerReader
	{
        /// <summary>
        /// This list is shared by both loaders and never reset here, so entries from successive
        /// loads accumulate and repeated IDs throw.
        /// </summary>
        public Dictionary<int, GDS_PackageGoods> DataList = new Dictionary<int, GDS_PackageGoods>();
        #region IsFileLocked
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
                // Any IOException other than a missing file or directory is read as the file being
                // in use.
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
                    System.Threading.Thread.Sleep(1000);
                    continue;
                }
            
                // This overload requests read access with no sharing.
                using BinaryReader Reader = new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));

                // A wrong tag throws NotMatchedDataTypeException before the count or any record is
                // read.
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
            // The reader over the MemoryStream reads the same layout as the file path.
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
            GDS_PackageGoods NewData = new GDS_PackageGoods();

            NewData.ID = Reader.ReadInt32();
            // Several entries may carry the same PackageID; only ID must be unique.
            NewData.PackageID = Reader.ReadInt32();
            NewData.GoodsType = (GDE_GoodsType)Reader.ReadInt16();
            NewData.Param = Reader.ReadInt32();
            // Two length-prefixed strings end the record. With strings that encode to 5 and 10
            // bytes, the record is 4 + 4 + 2 + 4 + 6 + 11 = 31 bytes.
            NewData.MailKey_Title = Reader.ReadString();
            NewData.MailKey_Desc = Reader.ReadString();

            if (DataList.ContainsKey(NewData.ID))
                throw new Exception(string.Format("already exist key[{0}]", NewData.ID));

            DataList.Add(NewData.ID, NewData);
        }
    }
}
