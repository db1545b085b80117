namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/ranking/get_reward. It returns account and shop state, the rank, and poly.
    /// </summary>
    [uri("api/ranking/get_reward")]
    [message(message_type.response)]
    public class get_ranking_reward : header
    {
        public dto.web.ACCOUNT account_info;
        public dto.web.ACCOUNT_SHOP account_shop_info;
        public int rank;
        public long poly;
    }
}
