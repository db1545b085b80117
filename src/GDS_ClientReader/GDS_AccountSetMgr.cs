/*
 * Reads account-set table rows from a binary file or a byte array into DataList, keyed by ID. Both
 * loaders check the same eight-byte header: an Int16 type tag of 5098, an Int16 version of at
 * least 1, and an Int32 row count. They then call ReadRecode once per row. IsFileLocked lets
 * LoadDataFile wait until no other handle holds the file. DataList is never cleared, so successive
 * loads add to it, and an ID repeated in any load throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using GDS_ClientDefine;

namespace GDS_ClientReader
{
    public class GDS_AccountSetMgr : GDS_ManagerReader
    {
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
            catch (FileNotFoundException fex)
            {
                throw fex;
            }
            catch (IOException)
            {
                // DirectoryNotFoundException and FileNotFoundException derive from IOException, so
                // they are caught first and rethrown; otherwise a missing file would count as
                // locked and the caller's wait loop would never end.
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
            return false;
        }

        public override void LoadDataFile(string DataFilePath)
        {
            FileInfo DataFileInfo = new FileInfo(DataFilePath);
            // Polls once a second, blocking the calling thread for as long as another handle keeps
            // the file open.
            while (IsFileLocked(DataFileInfo))
            {
                System.Threading.Thread.Sleep(1000);
            }

            //Reader 생성            
            using BinaryReader Reader = new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));

            //Dictionary 클리어하지 않음.

            //Read
            {
                //DataType
                {
                    int dataType = Reader.ReadInt16();
                    if (dataType != 5098)
                        throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");
                }

                //Version
                {
                    int version = Reader.ReadInt16();
                    if (version < 1)
                        throw new NotMatchedVersionException("데이터 버젼이 낮습니다");
                }

                //Rows
                {
                    int rows = Reader.ReadInt32();
                    // A row count of zero or below reads no records. A count larger than the data
                    // present ends in EndOfStreamException, after the earlier rows have already
                    // been added.
                    for (int i = 0; i < rows; ++i)
                    {
                        ReadRecode(Reader);
                    }
                }
            }

            Reader.Close();
        }

        public override void LoadDataFromMemory(byte[] bytes)
        {
            //Reader 생성            
            BinaryReader Reader = new BinaryReader(new MemoryStream(bytes));

            //Dictionary 클리어하지 않음.

            //Read
            {
                //DataType
                {
                    int dataType = Reader.ReadInt16();
                    if (dataType != 5098)
                        throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");
                }

                //Version
                {
                    int version = Reader.ReadInt16();
                    if (version < 1)
                        throw new NotMatchedVersionException("데이터 버젼이 낮습니다");
                }

                //Rows
                {
                    int rows = Reader.ReadInt32();
                    for (int i = 0; i < rows; ++i)
                    {
                        ReadRecode(Reader);
                    }
                }
            }

            Reader.Close();
        }


        /// <summary>
        /// Each record is 14 bytes, little-endian: Int32 ID, Int16 reward type, Int32 Param1 and
        /// Int32 Param2. A 3-row file is therefore 8 + 3×14 = 50 bytes.
        /// </summary>
        private void ReadRecode(BinaryReader Reader)
        {
            GDS_AccountSet oNode = new GDS_AccountSet();

            oNode.ID = Reader.ReadInt32();
            // Any Int16 is cast without a range check, so an unnamed enum value can be stored.
            oNode.RewardType = (GDE_RewardType)Reader.ReadInt16();
            oNode.Param1 = Reader.ReadInt32();
            oNode.Param2 = Reader.ReadInt32();

            //데이터 검증
            if (DataList.ContainsKey(oNode.ID))
                throw new Exception(String.Format("already exist key[{0}]", oNode.ID));

            //데이터 삽입
            DataList.Add(oNode.ID, oNode);
        }


        public Dictionary<int, GDS_AccountSet> DataList = new Dictionary<int, GDS_AccountSet>();   
            
    }

}
