using System;
using common.data.sql;

namespace common.dto.web
{
    /// <summary>
    /// One owned die, stored as a redis hash field under DICE_UID.
    /// </summary>
    public class DICE
    {                         /////////////////////////////////////////// 주사위 기본 ///////////////////////////////////////////

        /// <summary>
        /// 주사위 고유 번호.
        /// </summary>
        [redis_hash_field_key]
        public Int64 DICE_UID { get; set; }

        /// <summary>
        /// 주사위 설정 아이디. for GDS-DB
        /// </summary>
        public int DICE_ID { get; set; }

        /// <summary>
        /// 레벨.
        /// </summary>
        public byte LEV { get; set; }

        /// <summary>
        /// 유효기간
        /// </summary>
        public int EXPIRE_TIME { get; set; }

        /// <summary>
        /// 사용 여부
        /// </summary>
        public byte ISUSE_DICE { get; set; }

        /// <summary>
        /// 생성시간.
        /// </summary>
        public DateTime CREATE_DATE { get; set; }
    }
}
