using System.Collections.Generic;

namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/mail/get_list. It returns only the mail list.
    /// </summary>
    [uri("api/mail/get_list")]
    [message(message_type.response)]
    public class mail_get_list : header
    {
        /// <summary>
        /// Starts empty, so an empty mailbox gives an empty list, not null.
        /// </summary>
        public List<dto.web.MAIL> mail_list = new List<dto.web.MAIL>();
    }
}
