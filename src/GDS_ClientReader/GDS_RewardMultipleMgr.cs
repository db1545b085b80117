/*
 * Loads reward-multiple rows into DataList, one per GDE_RewardMultipleType, from a data file or a
 * byte array. Each loader checks the Int16 type tag 5098 and an Int16 version of at least 1. It
 * then reads an Int32 row count and calls ReadRecode that many times on the same reader.
 * LoadDataFile first waits for IsFileLocked to report the file free. DataList keeps entries from
 * earlier loads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using GDS_ClientDefine;

namespace GDS_ClientReader
{
    public class GDS_RewardMultipleMgr : GDS_ManagerReader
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
                // Reached for sharing violations. FileNotFoundException and
                // DirectoryNotFoundException are subclasses of IOException and are handled above,
                // so those clauses must stay ahead of this one.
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
                    int dataType = Reader.ReadInt16();
                    // The check runs before any record is read, so a wrong file type adds nothing
                    // to DataList.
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
                    // Each loop pass reads one fixed-size record; rows = 4 means 8 + 4×10 = 48
                    // bytes in total.
                    for (int i = 0; i < rows; ++i)
                    {
                        ReadRecode(Reader);
                    }
                }
            }

            Reader.Close();
        }


        /// <summary>
        /// Records carry no ID: an Int16 type, an Int32 Param and an Int32 Multiple, 10 bytes each.
        /// The type itself is the key, so each type may appear only once across all loads.
        /// </summary>
        private void ReadRecode(BinaryReader Reader)
        {
            GDS_RewardMultiple oNode = new GDS_RewardMultiple();

            oNode.RewardMultipleType = (GDE_RewardMultipleType)Reader.ReadInt16();
            oNode.Param = Reader.ReadInt32();
            oNode.Multiple = Reader.ReadInt32();

            //데이터 검증
            if (DataList.ContainsKey(oNode.RewardMultipleType))
                throw new Exception(String.Format("already exist key[{0}]", oNode.RewardMultipleType));

            //데이터 삽입
            DataList.Add(oNode.RewardMultipleType, oNode);
        }


        /// <summary>
        /// An unnamed enum value cast from the data is accepted as a key like any named one.
        /// </summary>
        public Dictionary<GDE_RewardMultipleType, GDS_RewardMultiple> DataList = new Dictionary<GDE_RewardMultipleType, GDS_RewardMultiple>();   
            
    }

}
