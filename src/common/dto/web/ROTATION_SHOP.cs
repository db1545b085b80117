using System;
using System.Net.Sockets;
using common.data.sql;


namespace common.dto.web
{
    /// <summary>
    /// Rotating shop slot. The meaning of each GOODS_VALUE depends on the goods type.
    /// </summary>
    public class ROTATION_SHOP
    {
        /// <summary>
        /// 상품 고유번호.
        /// </summary>
        public Int64 ROTATION_UID { get; set; }

        /// <summary>
        /// 상품 타입에 따른 아이디 값.
        /// </summary>
        public Int32 GOODS_VALUE_1 { get; set; }

        /// <summary>
        /// 상품 타입에 따른 아이디 값.
        /// </summary>
        public Int32 GOODS_VALUE_2 { get; set; }

        /// <summary>
        /// 상품 타입에 따른 아이디 값.
        /// </summary>
        public Int32 GOODS_VALUE_3 { get; set; }

    }
}
