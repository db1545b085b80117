/*
 * Reads club mark rows (name, star group, icon image) from a binary table into DataList keyed by
 * ID. LoadDataFile and LoadDataFromMemory share the same header check and record loop and differ
 * only in their source. The file variant keeps retrying until IsFileLocked says an exclusive open
 * works. ReadRecode builds one row per record and refuses repeated IDs.
 */
using System;
using System.Collections.Generic;
using System.IO;

using GDS_ClientDefine;

namespace GDS_ClientReader
{
    public class GDS_ClubMarkMgr : GDS_ManagerReader
    {
        /// <summary>
        /// This is an exclusive open probe: any IOException other than a missing file or directory
        /// is taken to mean the file is in use.
        /// </summary>
        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                //don't change FileAccess to ReadWrite, because if a file is readonly, it fails.			
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (DirectoryNotFoundException)
            {
                throw;
            }
            catch (FileNotFoundException)
            {
                throw;
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            return false;
        }


        public Dictionary<int, GDS_ClubMark> DataList = new Dictionary<int, GDS_ClubMark>();


        public override void LoadDataFile(string DataFilePath)
        {
            FileInfo FileCheck = new FileInfo(DataFilePath);
            while (IsFileLocked(FileCheck) == true)
            {
                System.Threading.Thread.Sleep(1000);
            }

            using BinaryReader Reader = new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));

            int DataType = Reader.ReadInt16();
            // The type tag must be exactly 0x13ea; any other value throws before any rows are
            // added.
            if (DataType != 0x13ea)
                throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

            int Version = Reader.ReadInt16();
            // Every version from 1 upward is accepted, so the record layout below does not vary by
            // version.
            if (Version < 1)
                throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

            int RecordCount = Reader.ReadInt32();

            for (int i = 0; i < RecordCount; i++)
            {
                ReadRecode(Reader);
            }

            Reader.Close();
        }

        public override void LoadDataFromMemory(byte[] bytes)
        {
            BinaryReader Reader = new BinaryReader(new MemoryStream(bytes));

            int DataType = Reader.ReadInt16();
            if (DataType != 0x13ea)
                throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

            int Version = Reader.ReadInt16();
            if (Version < 1)
                throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

            int RecordCount = Reader.ReadInt32();

            for (int i = 0; i < RecordCount; i++)
            {
                ReadRecode(Reader);
            }

            Reader.Close();
        }

        /// <summary>
        /// Layout per record is an Int32 ID, a length-prefixed InName, an Int16 star group and a
        /// length-prefixed IconImage; for example, ASCII names of 3 and 5 characters take
        /// 4+(1+3)+2+(1+5)=16 bytes.
        /// </summary>
        void ReadRecode(BinaryReader Reader)
        {
            GDS_ClubMark Item = new GDS_ClubMark();


            Item.ID = Reader.ReadInt32();

            Item.InName = Reader.ReadString();
            // The star group is stored as an Int16 and cast without range checking, so an unknown
            // value still becomes a GDE_StarGroup.
            Item.StarGroup = (GDE_StarGroup)Reader.ReadInt16();
            Item.IconImage = Reader.ReadString();




            if (DataList.ContainsKey(Item.ID))
                throw new Exception(String.Format("already exist key[{0}]", Item.ID));

            DataList.Add(Item.ID, Item);
        }
    }
}
