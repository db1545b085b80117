using System;
using System.Net.Sockets;
using common.data.sql;

namespace common.dto.web
{
    /// <summary>
    /// One row for each collection reward already claimed, keyed by COLLECTION_ID within the
    /// account.
    /// </summary>
    public class COLLECTION_REWARD
    {
        /// <summary>
        /// 계정의 고유번호.
        /// </summary>
        public Int64 ACCOUNT_UID { get; set; }

        /// <summary>
        /// 보상을 받은 컬렉션 아이디
        /// </summary>
        [redis_hash_field_key]
        public Int32 COLLECTION_ID { get; set; }
    }
}
