/*
 * Reads reward star-card set rows, each pairing an ID with a StarCardID, into DataList keyed by
 * ID. File and in-memory loading share one format: an Int16 type tag of 5098, an Int16 version of
 * at least 1, an Int32 row count, then fixed 8-byte records read by ReadRecode. The file path
 * polls IsFileLocked until the file can be opened exclusively. Entries are added on top of any
 * already loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using GDS_ClientDefine;

namespace GDS_ClientReader
{
    public class GDS_RewardStarCardSetMgr : GDS_ManagerReader
    {
        /// <summary>
        /// Probes with an exclusive read open that is closed at once; a true result means some
        /// other handle has the file open.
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
            // Blocks the calling thread in one-second steps for as long as the file stays open
            // elsewhere.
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
                    // Worked size: rows = 100 needs 8 + 100×8 = 808 bytes. Fewer bytes end in
                    // EndOfStreamException once a read runs past the end.
                    for (int i = 0; i < rows; ++i)
                    {
                        ReadRecode(Reader);
                    }
                }
            }

            Reader.Close();
        }

        /// <summary>
        /// Accepts the same bytes a data file would hold, and rows are added to the same DataList.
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
        /// StarCardID is stored as read. Only the ID is checked for duplicates, so several rows may
        /// name the same star card.
        /// </summary>
        private void ReadRecode(BinaryReader Reader)
        {
            GDS_RewardStarCardSet oNode = new GDS_RewardStarCardSet();

            oNode.ID = Reader.ReadInt32();
            oNode.StarCardID = Reader.ReadInt32();

            //데이터 검증
            if (DataList.ContainsKey(oNode.ID))
                throw new Exception(String.Format("already exist key[{0}]", oNode.ID));

            //데이터 삽입
            DataList.Add(oNode.ID, oNode);
        }


        /// <summary>
        /// Populated by either loader; reading an ID already present throws.
        /// </summary>
        public Dictionary<int, GDS_RewardStarCardSet> DataList = new Dictionary<int, GDS_RewardStarCardSet>();   
            
    }

}
