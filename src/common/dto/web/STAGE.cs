using System;
using common.data.sql;

namespace common.dto.web
{
    /// <summary>
    /// One match stage with the address of its game server, stored under STAGE_UID.
    /// </summary>
    public class STAGE
    {
                 /////////////////////////////////////////// 이벤트 기본 ///////////////////////////////////////////
            
        /// <summary>
        /// 이벤트 고유 번호.
        /// </summary>
        [redis_hash_field_key]
        public Int64 STAGE_UID { get; set; }

        /// <summary>
        /// 이벤트 설정 아이디. for GAME-DB
        /// </summary>
        public int GAMEINFO_ID { get; set; }

        /// <summary>
        /// 서버 정보 - IP
        /// </summary>
        public string IP { get; set; }

        /// <summary>
        /// 서버 정보 - PORT
        /// </summary>
        public ushort PORT { get; set; }

        /// <summary>
        /// 서버 정보 - USER_JSON
        /// </summary>
        public string USER_JSON { get; set; }

        /// <summary>
        /// 시작 날짜
        /// </summary>
        public DateTime START_DATE { get; set; }

        /// <summary>
        /// 종료 날짜
        /// </summary>
        public DateTime END_DATE { get; set; }

        /// <summary>
        /// 결과 정보 (JSON)
        /// </summary>
        public string RESULT_JSON { get; set; }

        /// <summary>
        /// 게임 종료 흐름 처리시에 사용됨.
        /// </summary>
        public bool END_GAME_FLAG { get; set; }
    }
}
