using System;
using System.Net.Sockets;
using common.data.sql;

namespace common.dto.web
{
    /// <summary>
    /// Star and battle points held by one account.
    /// </summary>
    public class MATCH_POINT
    {
        /// <summary>
        /// 계정의 고유번호.
        /// </summary>
        public Int64 ACCOUNT_UID { get; set; }
        
        /// <summary>
        /// 계정의 별 포인트
        /// </summary>
        public Int32 STAR_POINT { get; set; }

        /// <summary>
        /// 계정의 배틀 포인트
        /// </summary>
        public Int32 BATTLE_POINT { get; set; }
    }
}
