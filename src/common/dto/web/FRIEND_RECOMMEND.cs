using System;
using System.Net.Sockets;
using common.data.sql;

namespace common.dto.web
{
    /// <summary>
    /// Suggestion record. It has no redis_hash_field_key, so it is not stored per field the way
    /// FRIEND is.
    /// </summary>
    public class FRIEND_RECOMMEND
    {
        /// <summary>
        /// 추천할 친구의 고유번호.
        /// </summary>
        public Int64 ACCOUNT_UID { get; set; }

        /// <summary>
        /// 추천할 친구의 닉네임.
        /// </summary>
        public String NICKNAME { get; set; }

        /// <summary>
        /// 추천할 친구의 등급 아이디
        /// </summary>
        public GDE_UserGrade USER_GRADE_ID { get; set; }

        /// <summary>
        /// 사용하는 캐릭터 아이디.
        /// </summary>
        public Int32 USE_CHARACTER_ID { get; set; }

        /// <summary>
        /// 계정 마지막 로그인 날짜
        /// </summary>
        public DateTime LAST_LOGIN_DATE { get; set; }
    }
}
