/*
 * Loads GDS_Shop records from a binary file or a byte array into DataList, keyed by ID. Both
 * loaders check an Int16 type tag and an Int16 version, read an Int32 count, and call ReadRecode
 * once per record. ReadRecode reads fixed-width numbers, enums, a float, a bool and three
 * length-prefixed strings in a set order, so each record's size varies. LoadDataFile waits for
 * IsFileLocked to clear, checking once a second, and repeated loads add to the same DataList.
 */
using System;
using System.Collections.Generic;
using GDS_ClientDefine;
using System.IO;
using System.Threading;

namespace GDS_ClientReader
{
    /// <summary>
    /// GDS_Shop정보를 가지고 있는 매니저
    /// </summary>
    public class GDS_ShopMgr : GDS_ManagerReader
    {
        public Dictionary<int, GDS_Shop> DataList = new Dictionary<int, GDS_Shop>();

        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                // This open fails with IOException whenever another handle is open on the file,
                // and that failure is reported as locked.
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (DirectoryNotFoundException dnfe)
            {
                // Because these derive from IOException, they are caught first and rethrown so
                // that a missing path fails fast.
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
                    // Pauses one second between exclusive-open attempts.
                    Thread.Sleep(1000);
                    continue;
                }

                break;
            }

            using BinaryReader Reader = new BinaryReader(File.Open(DataFilePath, FileMode.Open, FileAccess.Read));
            // The 8-byte header holds the Int16 type tag, the Int16 version and the Int32 count.
            int DataType = Reader.ReadInt16();

            if (DataType != 5098) throw new NotMatchedDataTypeException("데이터 타입이 맞지 않습니다.");
            int Version = Reader.ReadInt16();
            // Versions 1 and higher pass; 0 or negative throws.
            if (Version < 1) throw new NotMatchedVersionException("데이터 버젼이 낮습니다");

            // A count of 0 or less reads no records. Each record has 63 fixed bytes plus the three
            // strings InName, BillingCode and Icon.
            int Count = Reader.ReadInt32();
            for (int i = 0; i < Count; i++)
            {
                ReadRecode(Reader);
            }

            Reader.Close();
        }

        /// <summary>
        /// Uses the same header checks and loop as LoadDataFile, reading from a MemoryStream over
        /// the bytes.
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
            // Field order and widths must match the stored layout exactly; one shifted field
            // misreads this record and every later one.
            GDS_Shop Data = new GDS_Shop();
 			Data.ID 	= Reader.ReadInt32();
			// Each ReadString reads a 7-bit-encoded length prefix and then that many bytes,
			// decoded as UTF-8 by default.
			Data.InName 	= Reader.ReadString();
			Data.MainCategoryType 	= (GDE_ShopMainCategoryType)Reader.ReadInt16();
			Data.SubCategoryType 	= (GDE_ShopSubCategoryType)Reader.ReadInt16();
			Data.PriceType 	= (GDE_PriceType)Reader.ReadInt16();
			Data.Price 	= Reader.ReadInt64();
			// ReadSingle reads a 4-byte IEEE float, unlike the Int64 Price just before it.
			Data.Price_USD 	= Reader.ReadSingle();
			Data.BillingCode 	= Reader.ReadString();
			Data.GoodsType 	= (GDE_GoodsType)Reader.ReadInt16();
			Data.GoodsValue 	= Reader.ReadInt32();
			Data.GoodsBonusValue 	= Reader.ReadInt32();
			Data.DailyLimit 	= Reader.ReadInt32();
			Data.WeeklyLimit 	= Reader.ReadInt32();
			Data.MonthlyLimit 	= Reader.ReadInt32();
			Data.EventLimit 	= Reader.ReadInt32();
			Data.AccountLimit 	= Reader.ReadInt32();
			Data.FreeCycle 	= Reader.ReadInt32();
			Data.RotationLimit 	= Reader.ReadInt32();
			// ReadBoolean consumes one byte; any nonzero byte gives true.
			Data.Disable 	= Reader.ReadBoolean();
			Data.Icon 	= Reader.ReadString();
			Data.SaleType 	= (GDE_SaleType)Reader.ReadInt16();

            // A duplicate ID throws and stops the load, and the earlier shop records remain in
            // DataList.
            if (this.DataList.ContainsKey(Data.ID))
                throw new Exception(string.Format("already exist key[{0}]", Data.ID));

            this.DataList.Add(Data.ID, Data);


        }
    }
}
