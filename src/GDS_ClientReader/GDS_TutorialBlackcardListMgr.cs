/*
 * Loads records, each pairing a group value with a card ID, into DataList keyed by ID, from a
 * binary table. LoadDataFile waits for the file to be free, checking IsFileLocked every second,
 * then parses. LoadDataFromMemory parses a byte array the same way. Each path checks the Int16
 * marker and version, reads an Int32 count and calls ReadRecode per record into the shared
 * dictionary.
 */
using System;
using System.Collections.Generic;
using GDS_ClientDefine;


using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    public class GDS_TutorialBlackcardListMgr : GDS_ManagerReader
    {
        /// <summary>
        /// Uses an exclusive open as a test: IOException gives true, a successful open gives false,
        /// and the handle is closed either way.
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
                // Both not-found types would otherwise be caught below as IOExceptions and turn a
                // bad path into an endless wait.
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

            // Polls once per second with no cap; only the break or a thrown exception ends the
            // loop.
            while (true)
            {
                if (IsFileLocked(file))
                {
                    Thread.Sleep(1000);
                }
                else
                {
                    using BinaryReader reader = new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));
                    // The 8-byte header must start with marker 5098 and carry version 1 or higher.
                    int MagicKey = reader.ReadInt16();
                    if (MagicKey != 5098)
                        throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

                    int Version = reader.ReadInt16();
                    if (Version < 1)
                        throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

                    // For example, a count of 2 reads 20 bytes of records, and any bytes after
                    // them are ignored.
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
            // The final Close also closes this MemoryStream.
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
            GDS_TutorialBlackcardList data = new GDS_TutorialBlackcardList();

            // Each record is 10 bytes: 4 ID, 2 group cast to the enum without a range check, 4
            // card ID.
            data.ID = Reader.ReadInt32();
            data.StarGroup = (GDE_StarGroup)Reader.ReadInt16();
            data.StarCardID = Reader.ReadInt32();
            
            // A duplicate ID throws, and rows added before it, in this load or earlier ones, stay
            // in DataList.
            if (DataList.ContainsKey(data.ID)) 
                throw new Exception(string.Format("already exist key[{0}]", data.ID));
            DataList.Add(data.ID, data);
        }


        public Dictionary<int, GDS_TutorialBlackcardList> DataList = new Dictionary<int, GDS_TutorialBlackcardList>();



    }
}
