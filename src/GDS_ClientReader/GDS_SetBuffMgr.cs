/*
 * Loads set-bonus records into DataList, keyed by ID, from a binary table; each record holds a
 * group ID, a grade, two text fields, group and card-type conditions, three counts, a bonus type
 * and a parameter. The file path waits on IsFileLocked, retrying each second, before reading. The
 * memory path reads a byte array. Both validate the 8-byte header and call ReadRecode once per
 * record.
 */
using System;
using System.Collections.Generic;
using GDS_ClientDefine;


using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    public class GDS_SetBuffMgr : GDS_ManagerReader
    {
        /// <summary>
        /// Returns true if an exclusive open throws IOException, that is, another handle is open,
        /// and false after a successful open.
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
                // Rethrowing these IOException subclasses before the general catch keeps a missing
                // path from being polled forever.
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

            // Each locked result costs a one-second sleep; there is no limit on attempts.
            while (true)
            {
                if (IsFileLocked(file))
                {
                    Thread.Sleep(1000);
                }
                else
                {
                    using BinaryReader reader = new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));
                    // This header check runs inside the using block, so a mismatch still releases
                    // the file.
                    int MagicKey = reader.ReadInt16();
                    if (MagicKey != 5098)
                        throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");

                    int Version = reader.ReadInt16();
                    if (Version < 1)
                        throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

                    // A count of zero or less yields no records.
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
            // Parsing here is identical to the file path, minus the wait; Close also closes this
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
            GDS_SetBuff data = new GDS_SetBuff();

            data.ID = Reader.ReadInt32();
            data.GroupID = Reader.ReadInt32();
            data.SetBuff_Grade = Reader.ReadInt32();
            // Two length-prefixed strings sit between the three leading Int32s and the rest, so a
            // record is 34 fixed bytes plus both strings.
            data.InName = Reader.ReadString();
            data.Title = Reader.ReadString();
            // The 16-bit casts accept any value, including ones with no named enum member.
            data.Group = (GDE_StarGroup)Reader.ReadInt16();
            data.CardType = (GDE_StarCardType)Reader.ReadInt16();
            data.CardCount = Reader.ReadInt32();
            data.MaleCount = Reader.ReadInt32();
            data.FemaleCount = Reader.ReadInt32();
            data.SetBuffType = (GDE_SetBuffType)Reader.ReadInt16();
            data.Param = Reader.ReadInt32();
            
            // A duplicate ID throws, leaving rows added before it; DataList is not reset between
            // loads.
            if (DataList.ContainsKey(data.ID)) 
                throw new Exception(string.Format("already exist key[{0}]", data.ID));
            DataList.Add(data.ID, data);
        }


        public Dictionary<int, GDS_SetBuff> DataList = new Dictionary<int, GDS_SetBuff>();



    }
}
