/*
 * Reads records with an internal name, an office type, a price type and amount, and an image
 * string from a binary table into DataList, keyed by ID. LoadDataFile holds off while IsFileLocked
 * reports another open handle, retrying each second, then parses. LoadDataFromMemory parses a byte
 * array in the same way. Both paths share the header checks and the per-record ReadRecode, whose
 * field order has to match the data exactly.
 */
using System;
using System.Collections.Generic;
using GDS_ClientDefine;


using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    public class GDS_OfficeMgr : GDS_ManagerReader
    {
        /// <summary>
        /// Exclusive access (FileShare.None) is requested only as a test; an IOException from it
        /// means the file is in use.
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
                // Both not-found types would otherwise fall into the IOException catch, since they
                // derive from it, and be treated as a lock that never clears.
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

            // Sleeps 1000 ms per attempt until the probe succeeds; only the break or an exception
            // ends the loop.
            while (true)
            {
                if (IsFileLocked(file))
                {
                    Thread.Sleep(1000);
                }
                else
                {
                    using BinaryReader reader = new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));
                    // The header is an Int16 marker, an Int16 version and an Int32 count, read
                    // little-endian; the marker must be 5098 and the version at least 1.
                    int MagicKey = reader.ReadInt16();
                    if (MagicKey != 5098)
                        throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

                    int Version = reader.ReadInt16();
                    if (Version < 1)
                        throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

                    // Too small a data size for this count throws EndOfStreamException; extra
                    // trailing bytes are never read.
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
            GDS_Office data = new GDS_Office();

            data.ID = Reader.ReadInt32();
            // Strings are length-prefixed, so the fields after InName start at varying offsets: 4
            // ID, the name, 2 office type, 2 price type, 4 price, then the image string.
            data.InName = Reader.ReadString();
            data.OfficeType = (GDE_OfficeType)Reader.ReadInt16();
            data.PriceType = (GDE_PriceType)Reader.ReadInt16();
            data.Price = Reader.ReadInt32();
	    	data.Office_Img = Reader.ReadString();
            
            // The duplicate check covers rows from every earlier load, since DataList is not
            // reset.
            if (DataList.ContainsKey(data.ID)) 
                throw new Exception(string.Format("already exist key[{0}]", data.ID));
            DataList.Add(data.ID, data);
        }


        public Dictionary<int, GDS_Office> DataList = new Dictionary<int, GDS_Office>();



    }
}
