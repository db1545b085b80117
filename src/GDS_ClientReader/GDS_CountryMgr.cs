/*
 * Reads country rows, each an ID with a name string and a flag image string, into DataList from
 * either a data file or a byte array. The two loaders share one layout: an Int16 type tag that
 * must equal 5098, an Int16 version of at least 1, an Int32 row count, then that many records
 * parsed by ReadRecode. LoadDataFile blocks until IsFileLocked reports the file free. Loads append
 * to DataList rather than replacing it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using GDS_ClientDefine;

namespace GDS_ClientReader
{
    public class GDS_CountryMgr : GDS_ManagerReader
    {
        /// <summary>
        /// Tries an exclusive read open. Returns true when an IOException shows another handle has
        /// the file and false when the open succeeds; a missing file or folder throws instead.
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
            // There is no timeout; the loop ends only when the exclusive open in IsFileLocked
            // succeeds.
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
                    // Checked before the version, so a wrong file type reports the type error even
                    // if its version bytes also look wrong.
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
                    // Records are read back to back with no separator, so each ReadRecode call
                    // must consume exactly one record's bytes.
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
        /// Record layout is an Int32 ID followed by two length-prefixed strings. A name of 5 ASCII
        /// characters and a flag path of 10 take 4 + (1+5) + (1+10) = 21 bytes.
        /// </summary>
        private void ReadRecode(BinaryReader Reader)
        {
            GDS_Country oNode = new GDS_Country();

            oNode.ID = Reader.ReadInt32();
            oNode.CountryName = Reader.ReadString();
            oNode.FlagImage = Reader.ReadString();

            //데이터 검증
            if (DataList.ContainsKey(oNode.ID))
                throw new Exception(String.Format("already exist key[{0}]", oNode.ID));

            //데이터 삽입
            DataList.Add(oNode.ID, oNode);
        }


        public Dictionary<int, GDS_Country> DataList = new Dictionary<int, GDS_Country>();   
            
    }

}
