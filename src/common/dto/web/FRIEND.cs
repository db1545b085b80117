using System;
using System.Net.Sockets;
using common.data.sql;

namespace common.dto.web
{
    /// <summary>
    /// A friend entry as seen by the owning account, stored in a redis hash under
    /// FRIEND_ACCOUNT_UID.
    /// </summary>
    public class FRIEND
    {
        /// <summary>
        /// 친구의 고유번호.
        /// </summary>
        [redis_hash_field_key]
        public Int64 FRIEND_ACCOUNT_UID { get; set; }

        /// <summary>
        /// 친구의 닉네임.
        /// </summary>
        public String NICKNAME { get; set; }

        /// <summary>
        /// 사용하는 캐릭터 아이디.
        /// </summary>
        public Int32 USE_CHARACTER_ID { get; set; }

        /// <summary>
        /// 등급 아이디
        /// </summary>
        public GDE_UserGrade USER_GRADE_ID { get; set; }

        /// <summary>
        /// 지정한 마지막 통합콘 이벤트 기준날짜
        /// </summary>
        public short MCC { get; set; }

        /// <summary>
        /// 연합 레벨
        /// </summary>
        public Int64 POLY { get; set; }

        /// <summary>
        /// 친구 타입
        /// </summary>
        public byte FRIEND_TYPE { get; set; }

        /// <summary>
        /// 당일 선물 횟수
        /// </summary>
        public byte PRESENT_COUNT { get; set; }

        /// <summary>
        /// 마지막 선물주기 날짜 (카운팅 남에 따른 처리용)
        /// </summary>
        public DateTime LAST_PRESENT_DATE { get; set; }

        /// <summary>
        /// 파괴됨 여부 ( 확인한 유저가 0으로 초기화함 )
        /// </summary>
        public byte DESTROY { get; set; }

        /// <summary>
        /// 파괴된 날짜
        /// </summary>
        public DateTime DESTROY_DATE { get; set; }

        /// <summary>
        /// 가장 최근에 접속한 날짜
        /// </summary>
        public DateTime LAST_LOGIN_DATE { get; set; }
    }
}
