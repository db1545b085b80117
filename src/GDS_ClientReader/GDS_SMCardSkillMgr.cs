/*
 * Loads SM card skill rows, which mix fixed-size numbers with length-prefixed strings, into
 * DataList keyed by ID. LoadDataFile waits on IsFileLocked, while LoadDataFromMemory starts at
 * once. Both then check the Int16 type tag 5098 and an Int16 version of at least 1, read an Int32
 * row count, and call ReadRecode once per row. DataList is never cleared between loads, so IDs
 * repeated across loads throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using GDS_ClientDefine;

namespace GDS_ClientReader
{
    public class GDS_SMCardSkillMgr : GDS_ManagerReader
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
                // Any IOException here, such as a sharing violation, counts as locked.
                return true;
            }
            finally
            {
                // Runs on every path, so a successful probe never leaves the file open.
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
                    if (dataType != 5098)
                        throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");
                }

                //Version
                {
                    int version = Reader.ReadInt16();
                    // Only versions below 1 are rejected; a newer version is read with the same
                    // record layout.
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
                    // The count is used as read; the loop stops early only if ReadRecode throws.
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
        /// Reads must match the written order exactly. Six fixed fields total 4 + 4 + 2 + 4 + 4 + 2
        /// = 20 bytes, interleaved with six strings that each carry a 7-bit encoded length prefix.
        /// Record sizes therefore vary, and one wrong read shifts every later record.
        /// </summary>
        private void ReadRecode(BinaryReader Reader)
        {
            GDS_SMCardSkill oNode = new GDS_SMCardSkill();

            oNode.ID = Reader.ReadInt32();
            // SkillID is separate from the ID key and is not checked for uniqueness.
            oNode.SkillID = Reader.ReadInt32();
            oNode.Name = Reader.ReadString();
            // Both enum casts accept any Int16 without checking that it is a defined member.
            oNode.SkillType = (GDE_SMSK_SkillType)Reader.ReadInt16();
            oNode.Param1 = Reader.ReadInt32();
            oNode.Param2 = Reader.ReadInt32();
            oNode.BenefitType = (GDE_BenefitType)Reader.ReadInt16();
            oNode.SkillIcon = Reader.ReadString();
            oNode.LK_SelectTarget_Desc = Reader.ReadString();
            oNode.LK_SelectTarget_Desc_Second = Reader.ReadString();
            oNode.LK_SelectTarget_Icon = Reader.ReadString();
            oNode.LK_SelectTarget_Icon_Second = Reader.ReadString();

            //데이터 검증
            if (DataList.ContainsKey(oNode.ID))
                throw new Exception(String.Format("already exist key[{0}]", oNode.ID));

            //데이터 삽입
            DataList.Add(oNode.ID, oNode);
        }


        public Dictionary<int, GDS_SMCardSkill> DataList = new Dictionary<int, GDS_SMCardSkill>();   
            
    }

}
