/*
 * Loads records of a guide type, an image path and a text key into DataList, keyed by ID, from a
 * binary table. LoadDataFile waits for exclusive access to the file through IsFileLocked, polling
 * once per second, then reads it. LoadDataFromMemory reads a byte array with the same steps. Both
 * check the 8-byte header, then call ReadRecode for each record; because two fields are strings,
 * records vary in length.
 */
using System;
using System.Collections.Generic;
using GDS_ClientDefine;


using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    public class GDS_GuideMgr : GDS_ManagerReader
    {
        /// <summary>
        /// Returns true when an exclusive open throws IOException, meaning another handle is open,
        /// and false when the open succeeds.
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
                // Rethrown ahead of the IOException handler, which would otherwise turn a missing
                // path into an endless wait in LoadDataFile.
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

            // Each locked check costs a one-second sleep; there is no retry limit.
            while (true)
            {
                if (IsFileLocked(file))
                {
                    Thread.Sleep(1000);
                }
                else
                {
                    using BinaryReader reader = new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));
                    // The file is opened only for reading; the using declaration frees it if this
                    // check throws.
                    int MagicKey = reader.ReadInt16();
                    if (MagicKey != 5098)
                        throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

                    int Version = reader.ReadInt16();
                    if (Version < 1)
                        throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

                    // A zero count loads nothing; a negative count skips the loop as well.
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
            GDS_Guide data = new GDS_Guide();

            data.ID = Reader.ReadInt32();
            data.GuideType = (GDE_GuideType)Reader.ReadInt16();
            // ReadString reads a 7-bit-encoded length prefix and then that many bytes, UTF-8 by
            // default; for example, a 5-byte string takes 6 bytes, so this record is 6 fixed bytes
            // plus both strings.
            data.IMG_Path = Reader.ReadString();
            data.Localizestr = Reader.ReadString();
            
            // Duplicate IDs throw, keeping whatever rows were added before; earlier loads into
            // this instance count too.
            if (DataList.ContainsKey(data.ID)) 
                throw new Exception(string.Format("already exist key[{0}]", data.ID));
            DataList.Add(data.ID, data);
        }


        public Dictionary<int, GDS_Guide> DataList = new Dictionary<int, GDS_Guide>();



    }
}
