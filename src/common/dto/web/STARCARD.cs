using System;
using System.Net.Sockets;
using common.data.sql;


namespace common.dto.web
{
    /// <summary>
    /// One owned card type; STACK_COUNT is how many copies are held. Stored as a redis hash field
    /// under STARCARD_UID.
    /// </summary>
    public class STARCARD
    { 
                 /////////////////////////////////////////// 스타카드 기본 ///////////////////////////////////////////
            
        /// <summary>
        /// 스타카드 고유 번호.
        /// </summary>
        [redis_hash_field_key]
        public Int64 STARCARD_UID { get; set; }

        /// <summary>
        /// 스타카드 설정 아이디. for GDS-DB
        /// </summary>
        public int STARCARD_ID { get; set; }

        /// <summary>
        /// 레벨.
        /// </summary>
        public byte GRADE { get; set; }

        /// <summary>
        /// 보유 장수
        /// </summary>
        public int STACK_COUNT { get; set; }

        /// <summary>
        /// 유효기간
        /// </summary>
        public int EXPIRE_TIME { get; set; }

        /// <summary>
        /// 파괴됨 여부 ( 확인한 유저가 0으로 초기화함 )
        /// </summary>
        public byte DESTROY { get; set; }

        /// <summary>
        /// 생성시간.
        /// </summary>
        public DateTime CREATE_DATE { get; set; }


        /// 시리얼라이즈 된 그레이드 구하는 함수 for client
        public int get_serialized_grade()
        { 
            // NORMAL cards send GRADE as it is, and other types are shifted by 7 so the two ranges
            // do not overlap. Example: GRADE 1 on a non-NORMAL card is sent as 8.
            int max_grade = 7; //초인은 등급을 항상 8고정 나머지들은 Serialize이 된값을 돌려줌
            int grade = 0;
            // FindStarCard is dereferenced directly, so an id missing from game data throws here.
            if(common.util.singleton<common.GameDB>.instance.FindStarCard(STARCARD_ID).CardType == GDE_StarCardType.GDE_SCT_StarCard)
                grade = GRADE;
            else
                grade = GRADE + max_grade;
            return grade;
        }

        /// 시리얼라이즈 된 그레이드 구하는 함수 for client
        public int get_serialized_grade(int grade)
        {
            // Same mapping applied to a given grade, for example one before or after an upgrade,
            // while still using this card's type.
            int max_grade = 7; //초인은 등급을 항상 8고정 나머지들은 Serialize이 된값을 돌려줌
            int g = 0;
            if (common.util.singleton<common.GameDB>.instance.FindStarCard(STARCARD_ID).CardType == GDE_StarCardType.GDE_SCT_StarCard)
                g = grade;
            else
                g = grade + max_grade;
            return g;
        }
    }
}
