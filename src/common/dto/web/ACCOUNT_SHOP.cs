using System;

namespace common.dto.web
{
    /// <summary>
    /// Shop state for one account, stored in a Redis hash keyed by ACCOUNT_UID.
    /// </summary>
    public class ACCOUNT_SHOP
    {
        [redis_hash_field_key]
        public long ACCOUNT_UID { get; set; }

        public int STARCARD_SLOT_1 { set; get; } // 상점 슬롯
        public int STARCARD_SLOT_2 { set; get; } // 상점 슬롯
        public int STARCARD_SLOT_3 { set; get; } // 상점 슬롯

        /// <summary>
        /// Time of the most recent star card slot refresh, used to decide when the three slots are
        /// refreshed again.
        /// </summary>
        public DateTime LAST_STARCARD_UPDATE_DATE { set; get; } // 최근 상점 갱신일
    }
}
