using System;
using System.Collections.Generic;
using common.dto;

namespace common.dto
{
	/// <summary>
	/// 랭킹 스냅샷
	/// </summary>
    public class ranking_user
    {
        /// <summary>
        /// This property is marked with the attribute that labels it as the Redis hash field key
        /// for a user entry.
        /// </summary>
        [redis_hash_field_key]
        public Int64 account_uid { get; set; }
        public Int64 score { get; set; }
        public Int32 rank { get; set; }
        public Int32 pre_rank { get; set; }
        public String nickname { get; set; }
        public Int16 mcc { get; set; }
        public Int32 fluctuation { get; set; }
        public Int64 poly { get; set; }
        /// <summary>
        /// 3자리(일의자리) : 승자(1), 패자(0)
        /// 3자리(십의자리) : 다이아 특별상금 지급 여부(10)
        /// 3자리(백의자리) : 폴리 보상 지급 여부(100)
        /// </summary>
        public Int32 optional { get; set; }
    }

    public class ranking_snapshot
    {
        /// <summary>
        /// The snapshot date is the property labelled as the Redis hash field key.
        /// </summary>
        [redis_hash_field_key]
        public DateTime snapshot_date { get; set; }
        public DateTime end_time { get; set; }
        public List<ranking_user> ranking = new List<ranking_user>();
    }
}
