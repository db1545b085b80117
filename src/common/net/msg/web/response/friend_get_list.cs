using System.Collections.Generic;

namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/friend/get_list. It returns four separate friend lists plus account state.
    /// </summary>
    [uri("api/friend/get_list")]
    [message(message_type.response)]
    public class friend_get_list : header
    {
        public dto.web.ACCOUNT account_info;
        /// <summary>
        /// All four lists start empty, so a fresh instance never holds null in any of them.
        /// </summary>
        public List<dto.web.FRIEND> friend_list = new List<dto.web.FRIEND>();
        public List<dto.web.FRIEND> request_list = new List<dto.web.FRIEND>();
        public List<dto.web.FRIEND> response_list = new List<dto.web.FRIEND>();
        public List<dto.web.FRIEND> delete_list = new List<dto.web.FRIEND>();
    }
}
