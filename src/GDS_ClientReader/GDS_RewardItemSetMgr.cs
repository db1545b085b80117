/*
 * Loads reward item-set rows into DataList, keyed by each row's own ID, so rows sharing a GroupID
 * remain separate entries. LoadDataFile and LoadDataFromMemory run the same sequence on a
 * BinaryReader. They validate an Int16 type tag of 5098 and an Int16 version of at least 1, read
 * an Int32 row count, and call ReadRecode that many times. The file path first waits on
 * IsFileLocked. DataList persists across loads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using GDS_ClientDefine;

namespace GDS_ClientReader
{
    public class GDS_RewardItemSetMgr : GDS_ManagerReader
    {
        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;
            try
            {
                // FileShare.None makes the open fail with an IOException while any other handle on
                // the file exists, which the method reports as locked.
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
                    // BinaryReader reads little-endian, so the tag is the first two bytes with the
                    // low byte first.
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
                    // Rows are added one at a time, so an exception partway through leaves
                    // DataList holding the rows read before it.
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
        /// Takes the same byte layout as the file loader; no lock wait is done since the bytes are
        /// already in memory.
        /// </summary>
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
        /// Each record is 18 bytes: Int32 ID, Int32 GroupID, Int32 ItemID, Int16 grade and Int32
        /// Prob. Ten rows make 8 + 180 = 188 bytes with the header.
        /// </summary>
        private void ReadRecode(BinaryReader Reader)
        {
            GDS_RewardItemSet oNode = new GDS_RewardItemSet();

            oNode.ID = Reader.ReadInt32();
            oNode.GroupID = Reader.ReadInt32();
            oNode.ItemID = Reader.ReadInt32();
            oNode.ItemGrade = (GDE_ItemGrade)Reader.ReadInt16();
            oNode.Prob = Reader.ReadInt32();

            //데이터 검증
            if (DataList.ContainsKey(oNode.ID))
                throw new Exception(String.Format("already exist key[{0}]", oNode.ID));

            //데이터 삽입
            DataList.Add(oNode.ID, oNode);
        }


        public Dictionary<int, GDS_RewardItemSet> DataList = new Dictionary<int, GDS_RewardItemSet>();   
            
    }

}
