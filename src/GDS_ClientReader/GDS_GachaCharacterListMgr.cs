/*
 * Loads GDS_GachaCharacterList records, each an ID and a CharacterID, from a file or a byte array
 * into DataList keyed by ID. Both loaders check an Int16 type tag and an Int16 version, read an
 * Int32 count, and call ReadRecode that many times. LoadDataFile waits, polling once a second
 * through IsFileLocked, until nothing else holds the file. DataList keeps its contents across
 * loads, so reloading the same IDs throws.
 */
using System;
using System.Collections.Generic;
using GDS_ClientDefine;
using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    /// <summary>
    /// GDS_GachaCharacterList정보를 가지고 있는 매니저
    /// </summary>
    public class GDS_GachaCharacterListMgr : GDS_ManagerReader
    {
        public Dictionary<int, GDS_GachaCharacterList> DataList = new Dictionary<int, GDS_GachaCharacterList>();

        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                // This exclusive open succeeds only when no other handle is open on the file; an
                // IOException means it is in use.
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (DirectoryNotFoundException dnfe)
            {
                // The not-found cases are rethrown before the general IOException catch could turn
                // them into a lock result.
                throw dnfe;
            }
            catch (FileNotFoundException fne)
            {
                throw fne;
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

            //file is not locked
            return false;
        }


        public override void LoadDataFile(string DataFilePath)
        {
            FileInfo file = new FileInfo(DataFilePath);
            
            while(true)
            {

                if (IsFileLocked(file))
                {
                    // Sleeps one second between probes until the file can be opened exclusively.
                    Thread.Sleep(1000);
                    continue;
                }

                break;
            }

            using BinaryReader Reader = new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));
            // The first 8 bytes are the header: Int16 type tag, Int16 version and Int32 record
            // count, all little-endian.
            int DataType = Reader.ReadInt16();

            if (DataType != 5098) throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");
            int Version = Reader.ReadInt16();
            // Versions 1 and above pass, and 0 or negative throws.
            if (Version < 1) throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

            // Records are 8 bytes each (two Int32), so a count of 4 reads 32 bytes; a count of 0
            // or less adds nothing.
            int Count = Reader.ReadInt32();
            for (int i = 0; i < Count; i++)
            {
                ReadRecode(Reader);
            }

            Reader.Close();
        }

        /// <summary>
        /// Follows the same steps as LoadDataFile on a MemoryStream over the array, with no file
        /// lock check.
        /// </summary>
        public override void LoadDataFromMemory(byte[] bytes)
        {
            BinaryReader Reader = new BinaryReader(new MemoryStream(bytes));
            int DataType = Reader.ReadInt16();

            if (DataType != 5098) throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");
            int Version = Reader.ReadInt16();
            if (Version < 1) throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

            int Count = Reader.ReadInt32();
            for (int i = 0; i < Count; i++)
            {
                ReadRecode(Reader);
            }

            Reader.Close();
        }

        /// <summary>
        /// 데이터를 읽어오는 메소드
        /// </summary>
        private void ReadRecode(BinaryReader Reader)
        {
            GDS_GachaCharacterList Data = new GDS_GachaCharacterList();
 			Data.ID 	= Reader.ReadInt32();
			Data.CharacterID 	= Reader.ReadInt32();

            // A duplicate ID throws, and DataList keeps every record read before it.
            if (this.DataList.ContainsKey(Data.ID))
                throw new Exception(string.Format("already exist key[{0}]", Data.ID));

            this.DataList.Add(Data.ID, Data);


        }
    }
}
