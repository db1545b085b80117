/*
 * Loads block-buff table rows into DataList, keyed by ID, from a file on disk or from bytes
 * already in memory. Both paths validate a header of an Int16 type tag of 5098, an Int16 version
 * of at least 1, and an Int32 row count. They then hand the shared BinaryReader to ReadRecode for
 * each row in stream order. LoadDataFile first polls IsFileLocked, so it opens the file only once
 * no other process holds it. Entries accumulate across loads because DataList is not cleared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using GDS_ClientDefine;

namespace GDS_ClientReader
{
    public class GDS_BlockBuffMgr : GDS_ManagerReader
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
                // Any other IOException, such as a sharing violation, means another handle is
                // open. The two missing-path exceptions above are subclasses and are kept from
                // reaching here.
                return true;
            }
            finally
            {
                // Closing the probe stream here keeps the check itself from holding the file when
                // LoadDataFile opens it next.
                if (stream != null)
                    stream.Close();
            }
            return false;
        }

        /// <summary>
        /// File.Open asks for read access and no sharing.
        /// </summary>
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
                    if (dataType != 5098)
                        throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");
                }

                //Version
                {
                    int version = Reader.ReadInt16();
                    // The Int16 is signed, so a stored 0 or any value with the high bit set (read
                    // as negative) is rejected.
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
        /// Skips the lock wait. A null array fails in the MemoryStream constructor before any
        /// header check.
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
        /// Fields must be read in the exact order written. Strings are length-prefixed (a 7-bit
        /// encoded length, then UTF-8 bytes by default), so a misordered read shifts every later
        /// field. The fixed part besides the three strings is 4 + 2 + 1 + 7×4 + 7×4 + 2 = 65 bytes.
        /// </summary>
        private void ReadRecode(BinaryReader Reader)
        {
            GDS_BlockBuff oNode = new GDS_BlockBuff();

            oNode.ID = Reader.ReadInt32();
            oNode.Name = Reader.ReadString();
            oNode.Type = (GDE_BlockBuffType)Reader.ReadInt16();
            oNode.IsPassive = Reader.ReadBoolean();
            oNode.Duration_1 = Reader.ReadInt32();
            oNode.Duration_2 = Reader.ReadInt32();
            oNode.Duration_3 = Reader.ReadInt32();
            oNode.Duration_4 = Reader.ReadInt32();
            oNode.Duration_5 = Reader.ReadInt32();
            oNode.Duration_6 = Reader.ReadInt32();
            oNode.Duration_7 = Reader.ReadInt32();
            oNode.Param_1 = Reader.ReadInt32();
            oNode.Param_2 = Reader.ReadInt32();
            oNode.Param_3 = Reader.ReadInt32();
            oNode.Param_4 = Reader.ReadInt32();
            oNode.Param_5 = Reader.ReadInt32();
            oNode.Param_6 = Reader.ReadInt32();
            oNode.Param_7 = Reader.ReadInt32();
            oNode.Benefit = (GDE_BenefitType)Reader.ReadInt16();
            oNode.BuffIcon = Reader.ReadString();
            oNode.PassiveEffectName = Reader.ReadString();

            //데이터 검증
            if (DataList.ContainsKey(oNode.ID))
                throw new Exception(String.Format("already exist key[{0}]", oNode.ID));

            //데이터 삽입
            DataList.Add(oNode.ID, oNode);
        }


        /// <summary>
        /// Filled only by ReadRecode. An ID already present, including one from an earlier load,
        /// throws and leaves the rows read before it in place.
        /// </summary>
        public Dictionary<int, GDS_BlockBuff> DataList = new Dictionary<int, GDS_BlockBuff>();   
            
    }

}
