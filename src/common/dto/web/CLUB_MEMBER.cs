using System;

namespace common.dto.web
{
    /// <summary>
    /// Club membership record, keyed in the Redis hash by ACCOUNT_UID rather than CLUB_MEMBER_UID.
    /// </summary>
    public class CLUB_MEMBER
    {
        public long CLUB_MEMBER_UID { set; get; }	// 클럽 멤버 고유키
        public long CLUB_UID { set; get; }			// 클럽 고유키
        [redis_hash_field_key]
        public long ACCOUNT_UID { set; get; }		// 유저 고유키
        public string NICKNAME { set; get; }			// 유저 닉네임
        public GDE_UserGrade USER_GRADE_ID { set; get; }		// 유저 그레이드
        public int CURR_RANK { set; get; }				// 현재 랭크
        public int USE_CHARACTER_ID { set; get; }		// USE 캐릭터
        public DateTime LAST_LOGIN_DATE { set; get; }		// 최근 로그인
        public MEMBER_GRADE MEMBER_GRADE { set; get; } 	// 맴버 등급
        public MEMBER_TYPE MEMBER_TYPE { set; get; }		// 0 가입 1 대기 2 승인
        public int SEASON_TROPHY_COUNT { set; get; }		// 시즌 누적 트로피
        public byte SEASON_REWARDED { set; get; }			// 시즌 보상 받았는지 여부
        public byte ATTENDANCE_FLAG { set; get; }			// 출석 체크 여부
        public byte ATTENDANCE_REWARDED { set; get; }		// 출석 체크 보상 여부
        public byte DAILY_TROPHY_REWARDED { set; get; }
        public DateTime CREATE_DATE { set; get; }
    }
}
