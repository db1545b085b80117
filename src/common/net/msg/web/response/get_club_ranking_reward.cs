namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/ranking/get_club_ranking_reward. Rank and trophy default to 0 on a fresh
    /// instance.
    /// </summary>
    [uri("api/ranking/get_club_ranking_reward")]
    [message(message_type.response)]
    public class get_club_ranking_reward : header
    {
        public dto.web.ACCOUNT account_info;
        public GDE_ClubGrade club_grade_id;
        public int rank;
        public long trophy;
    }
}
