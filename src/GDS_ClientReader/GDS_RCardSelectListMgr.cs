/*
 * Loads short records, each pairing a group value with a card ID, into DataList keyed by ID, from
 * a binary table. File reads wait for the file to be free of other handles by polling IsFileLocked
 * each second; memory reads parse a byte array straight away. Both check the same header and loop
 * ReadRecode over the record count, adding to one shared dictionary.
 */
using System;
using System.Collections.Generic;
using GDS_ClientDefine;


using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    public class GDS_RCardSelectListMgr : GDS_ManagerReader
    {
        /// <summary>
        /// True when an exclusive open fails with IOException, false when it succeeds; the handle
        /// is closed either way.
        /// </summary>
        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (DirectoryNotFoundException ex)
            {
                // These subclasses of IOException are rethrown so a wrong path fails fast instead
                // of looping as though locked.
                throw ex;
            }
            catch (FileNotFoundException ex)
            {
                throw ex;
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

            // Unbounded polling: one attempt per second until the exclusive open succeeds or
            // something throws.
            while (true)
            {
                if (IsFileLocked(file))
                {
                    Thread.Sleep(1000);
                }
                else
                {
                    using BinaryReader reader = new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));
                    // The using declaration on the reader disposes it when this block ends, on
                    // success or on a throw.
                    int MagicKey = reader.ReadInt16();
                    if (MagicKey != 5098)
                        throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

                    int Version = reader.ReadInt16();
                    if (Version < 1)
                        throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

                    // With 10-byte records, a count of 4 reads 40 bytes after the 8-byte header,
                    // 48 in all.
                    int count = reader.ReadInt32();
                    for (int i = 0; i < count; i++)
                    {
                        ReadRecode(reader);
                    }
                    reader.Close();
                    break;
                }
            }
        }

        public override void LoadDataFromMemory(byte[] bytes)
        {
            // Same parsing as the file path, minus the lock wait; Close here also closes this
            // MemoryStream.
            Stream stream = new MemoryStream(bytes);
            BinaryReader reader = new BinaryReader(stream);

            int MagicKey = reader.ReadInt16();
            if (MagicKey != 5098)
                throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

            int Version = reader.ReadInt16();
            if (Version < 1)
                throw new NotMatchedVersionException("데이터 버젼이 낮습니다");


            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                ReadRecode(reader);
            }
            reader.Close();

        }


        void ReadRecode(BinaryReader Reader)
        {
            GDS_RCardSelectList data = new GDS_RCardSelectList();

            // Each record is 10 bytes: 4 ID, 2 group, 4 card ID; the group cast accepts any 16-bit
            // value.
            data.ID = Reader.ReadInt32();
            data.StarGroup = (GDE_StarGroup)Reader.ReadInt16();
            data.StarCardID = Reader.ReadInt32();
            
            // A duplicate ID throws, and rows already added, including ones from earlier loads,
            // stay in DataList.
            if (DataList.ContainsKey(data.ID)) 
                throw new Exception(string.Format("already exist key[{0}]", data.ID));
            DataList.Add(data.ID, data);
        }


        public Dictionary<int, GDS_RCardSelectList> DataList = new Dictionary<int, GDS_RCardSelectList>();



    }
}
