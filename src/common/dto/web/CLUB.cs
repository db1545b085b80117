using System;

namespace common.dto.web
{
    /// <summary>
    /// Club record keyed by CLUB_UID. DESTROY set to 1 marks a destroyed club.
    /// </summary>
    public class CLUB
    {
        [redis_hash_field_key]
        public long CLUB_UID { set; get; }			// 클럽 고유키
        public string CLUB_NAME { set; get; }		// 클럽 명
        public string CLUB_INTRO { set; get; }		// 클럽 인사말
        public string CLUB_NOTICE { set; get; }		// 클럽 공지사항
        public int CLUB_MARK_ID { set; get; }		// 클럽 마크 아이디
        public long OWNER_ACCOUNT_UID { set; get; }	// 클럽장 고유번호
        public string OWNER_NICKNAME { set; get; }	// 클럽장 닉네임
        public byte AUTO_JOIN_FLAG { set; get; }		// 자동 가입 여부
        public short CLUB_MCC { set; get; } 			// 클럽 MCC
        public byte MEMBER_COUNT { set; get; }		// 멤버 수
        public byte MAX_MEMBER_COUNT { set; get; }	// 최대 멤버 수 ( 레벨에 따라 )
        public byte WAITING_JOIN_COUNT { set; get; }	// 가입 대기자 수
        public int SEASON { set; get; }		// 시즌 번호
        public GDE_ClubGrade CURR_GRADE_ID { set; get; }	// 현재 등급 번호
        public GDE_ClubGrade BEST_GRADE_ID { set; get; }	// 최고 등급 번호
        public GDE_ClubGrade PREV_GRADE_ID { set; get; }	// 이전 등급 번호
        public int TROPHY { set; get; }   				// 트로피
        public int DAILY_TROPHY_COUNT { set; get; }      // 총 트로피 획득 횟수
        public DateTime LAST_DAILY_TROPHY_UPDATE_DATE { set; get; } // // 트로피값이 리셋된 날 ( 만약 LAST_UPDATE_DATE 이 전일보다 이전이면 리셋 )
        public byte CURR_ATTENDANCE_COUNT { set; get; }  // 출석 횟수
        public byte PREV_ATTENDANCE_COUNT { set; get; }
        public DateTime LAST_ATTENDANCE_UPDATE_DATE { set; get; }
        public byte DESTROY { set; get; }					// 파괴여부( 0 : 정상 1 : 파괴)
        public DateTime CREATE_DATE { set; get; }
    }

    public static class CLUB_extensions
    {
        /// <summary>
        /// Reports whether the club needs a reset: the season is older than the current one, or
        /// either daily date is at or before midnight today in Korea time. Destroyed clubs always
        /// return false. Only checks and does not change anything.
        /// </summary>
        public static bool reset(this CLUB club_info)
        {
            if (club_info.DESTROY == 1) return false;

            var now_dt = util.time.convert_utc_to_timezone(DateTime.UtcNow, "Korea Standard Time");

            // Cuts the Korea-time clock down to the date, giving midnight of the current day.
            var find_dt = DateTime.Parse(now_dt.ToString("yyyy-MM-dd 00:00:00"));

            // The season lookup uses UTC, while the daily checks use Korea time.
            if (club_info.SEASON < util.singleton<GameDB>.instance.GetRankingSeasonNoByDateTime(DateTime.UtcNow) ||
                club_info.LAST_ATTENDANCE_UPDATE_DATE <= find_dt ||
                club_info.LAST_DAILY_TROPHY_UPDATE_DATE <= find_dt)
            {
                return true;
            }

            return false;
        }
    }
}
