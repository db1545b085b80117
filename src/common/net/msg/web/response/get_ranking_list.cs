namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/ranking/get_list. It returns the current and previous snapshots for each
    /// ranking scope.
    /// </summary>
    [uri("api/ranking/get_list")]
    [message(message_type.response)]
    public class get_ranking_list : header
    {
        public dto.ranking_snapshot snapshot;
        public dto.ranking_snapshot prev_snapshot;
        public dto.ranking_snapshot club_snapshot;
        public dto.ranking_snapshot club_prev_snapshot;
        public dto.ranking_snapshot friend_snapshot;
        /// <summary>
        /// Both ranks are ints and default to 0 on a fresh instance.
        /// </summary>
        public int curr_rank;
        public int club_curr_rank;
        /// <summary>
        /// These scores are longs, so they can hold values beyond the int range.
        /// </summary>
        public long accum_poly_score;
        public long club_trophy_score;
    }
}
