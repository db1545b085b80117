using System;
using System.Net.Sockets;
using common.data.sql;

namespace common.dto.web
{
    /// <summary>
    /// One owned card back, stored as a redis hash field under STARCARD_BACK_UID.
    /// </summary>
    public class STARCARD_BACK
    {
        /// <summary>
        /// 스타카드 백 고유 번호.
        /// </summary>
        [redis_hash_field_key]
        public Int64 STARCARD_BACK_UID { get; set; }

        /// <summary>
        /// 스타카드 백 설정 아이디. for GDS-DB
        /// </summary>
        public int STARCARD_BACK_ID { get; set; }

        /// <summary>
        /// 사용 여부
        /// </summary>
        public byte ISUSE_STARCARD_BACK { get; set; }

        /// <summary>
        /// 유효기간
        /// </summary>
        public int EXPIRE_TIME { get; set; }

        /// <summary>
        /// 생성시간.
        /// </summary>
        public DateTime CREATE_DATE { get; set; }
    }
}
