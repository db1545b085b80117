/*
 * Reads reward rows into DataList keyed by their Arena grade, not by their ID, so the table holds
 * at most one row per GDE_UserGrade value. Both the file loader and the in-memory loader verify
 * the type tag 5098 and a version of at least 1, read an Int32 row count, and call ReadRecode per
 * row. The file loader waits on IsFileLocked first. Because DataList is not cleared, a later load
 * with a grade already present throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using GDS_ClientDefine;

namespace GDS_ClientReader
{
    public class GDS_RewardMgr : GDS_ManagerReader
    {
        /// <summary>
        /// Returns true only for a sharing-type IOException; missing paths are rethrown to the
        /// caller.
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
            // Waits here with the thread blocked; the load begins only after a probe opens and
            // closes the file exclusively.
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
                    // A negative count from a corrupt header skips the loop and leaves DataList
                    // unchanged.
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
                    // The version is bounded only below; any value from 1 to 32767 passes and does
                    // not change how records are read.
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
        /// Record layout is an Int32 ID, an Int16 Arena, then fifteen Int32 fields from CharExp to
        /// Item_Count, giving 4 + 2 + 15×4 = 66 bytes per row.
        /// </summary>
        private void ReadRecode(BinaryReader Reader)
        {
            GDS_Reward oNode = new GDS_Reward();

            oNode.ID = Reader.ReadInt32();
            // Arena becomes the dictionary key, so two rows with different IDs but the same Arena
            // value trigger the duplicate-key exception.
            oNode.Arena = (GDE_UserGrade)Reader.ReadInt16();
            oNode.CharExp = Reader.ReadInt32();
            oNode.Dia_Prob = Reader.ReadInt32();
            oNode.Dia_Min = Reader.ReadInt32();
            oNode.Dia_Max = Reader.ReadInt32();
            oNode.StarCard_Prob = Reader.ReadInt32();
            oNode.StarCard_Min = Reader.ReadInt32();
            oNode.StarCard_Max = Reader.ReadInt32();
            oNode.Gold_Prob = Reader.ReadInt32();
            oNode.Gold_Min = Reader.ReadInt32();
            oNode.Gold_Max = Reader.ReadInt32();
            oNode.LoseGold_Min = Reader.ReadInt32();
            oNode.LoseGold_Max = Reader.ReadInt32();
            oNode.Item_Prob = Reader.ReadInt32();
            oNode.Item_GroupID = Reader.ReadInt32();
            oNode.Item_Count = Reader.ReadInt32();

            //데이터 검증
            if (DataList.ContainsKey(oNode.Arena))
                throw new Exception(String.Format("already exist key[{0}]", oNode.Arena));

            //데이터 삽입
            DataList.Add(oNode.Arena, oNode);
        }


        /// <summary>
        /// Look entries up by GDE_UserGrade; ID is stored on each entry but not indexed.
        /// </summary>
        public Dictionary<GDE_UserGrade, GDS_Reward> DataList = new Dictionary<GDE_UserGrade, GDS_Reward>();   
            
    }

}
