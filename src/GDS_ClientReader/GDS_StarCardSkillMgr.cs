/*
 * Reads star card skill rows into DataList keyed by ID, from a data file or from a byte array.
 * Both loaders validate the Int16 type tag 5098 and an Int16 version of at least 1. They then read
 * an Int32 row count and let ReadRecode parse that many records in sequence from the same reader.
 * The file loader first polls IsFileLocked once a second until no other handle holds the file.
 * Loaded rows accumulate, so reloading into the same instance throws on the first ID already
 * present.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using GDS_ClientDefine;

namespace GDS_ClientReader
{
    public class GDS_StarCardSkillMgr : GDS_ManagerReader
    {
        /// <summary>
        /// Exclusive open probe: returns false when the open succeeds and true on an IOException. A
        /// missing file or folder is rethrown, and those exception types must stay caught before
        /// IOException.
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

        /// <summary>
        /// The file is opened with read access and no sharing.
        /// </summary>
        public override void LoadDataFile(string DataFilePath)
        {
            FileInfo DataFileInfo = new FileInfo(DataFilePath);
            // Returns to the loop while the probe reports a lock; there is no limit on the number
            // of retries.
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
                    // rows is read once. Each iteration consumes one variable-length record, so
                    // the count alone cannot predict the stream length.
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
        /// No lock wait here; the bytes go through the same header and record parsing as the file
        /// path.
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
        /// Fixed fields total 4 + 4 + 2 + 2 + 4 + 7×4 + 7×4 + 4 + 4 + 2 + 1 = 83 bytes. With the
        /// two length-prefixed strings, a record whose name and icon are each 10 ASCII characters
        /// takes 83 + 11 + 11 = 105 bytes.
        /// </summary>
        private void ReadRecode(BinaryReader Reader)
        {
            GDS_StarCardSkill oNode = new GDS_StarCardSkill();

            oNode.ID = Reader.ReadInt32();
            oNode.SkillID = Reader.ReadInt32();
            oNode.Name = Reader.ReadString();
            oNode.TriggerType = (GDE_SCSK_TriggerType)Reader.ReadInt16();
            oNode.SkillType = (GDE_SCSK_SkillType)Reader.ReadInt16();
            // BuffID and SecondarySkill are stored as plain integers; nothing here checks them
            // against other tables.
            oNode.BuffID = Reader.ReadInt32();
            oNode.TriggerRate_1 = Reader.ReadInt32();
            oNode.TriggerRate_2 = Reader.ReadInt32();
            oNode.TriggerRate_3 = Reader.ReadInt32();
            oNode.TriggerRate_4 = Reader.ReadInt32();
            oNode.TriggerRate_5 = Reader.ReadInt32();
            oNode.TriggerRate_6 = Reader.ReadInt32();
            oNode.TriggerRate_7 = Reader.ReadInt32();
            oNode.Param1_1 = Reader.ReadInt32();
            oNode.Param1_2 = Reader.ReadInt32();
            oNode.Param1_3 = Reader.ReadInt32();
            oNode.Param1_4 = Reader.ReadInt32();
            oNode.Param1_5 = Reader.ReadInt32();
            oNode.Param1_6 = Reader.ReadInt32();
            oNode.Param1_7 = Reader.ReadInt32();
            oNode.Param2 = Reader.ReadInt32();
            oNode.SecondarySkill = Reader.ReadInt32();
            oNode.BenefitType = (GDE_BenefitType)Reader.ReadInt16();
            oNode.SkillIcon = Reader.ReadString();
            // ReadBoolean takes one byte and treats any nonzero value as true.
            oNode.IconHide = Reader.ReadBoolean();

            //데이터 검증
            if (DataList.ContainsKey(oNode.ID))
                throw new Exception(String.Format("already exist key[{0}]", oNode.ID));

            //데이터 삽입
            DataList.Add(oNode.ID, oNode);
        }


        public Dictionary<int, GDS_StarCardSkill> DataList = new Dictionary<int, GDS_StarCardSkill>();   
            
    }

}
