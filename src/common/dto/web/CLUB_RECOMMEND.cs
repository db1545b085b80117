namespace common.dto.web
{
    /// <summary>
    /// Summary fields of a club shown in recommendations, a subset of CLUB.
    /// </summary>
    public class CLUB_RECOMMEND
    {
        public long CLUB_UID { set; get; }			// 클럽 고유키
        public string CLUB_NAME { set; get; }         // 클럽명
        public int CLUB_MARK_ID { set; get; }			// 마크
        public GDE_ClubGrade CURR_GRADE_ID { set; get; } // 현재 등급
        public GDE_ClubGrade BEST_GRADE_ID { set; get; } // 최고 등급
        public GDE_ClubGrade PREV_GRADE_ID { set; get; } // 전 등급
        public byte MEMBER_COUNT { set; get; }		// 멤버수
        public byte MAX_MEMBER_COUNT { set; get; }	// 최대 인원
        public byte WAITING_JOIN_COUNT { set; get; }	// 대기 가입자 수
        public int TROPHY { set; get; }
    }
}
