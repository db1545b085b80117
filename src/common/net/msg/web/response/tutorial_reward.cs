using System.Collections.Generic;

namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/account/tutorial_reward. It returns account state, a starcard, and the chapter
    /// flags.
    /// </summary>
    [uri("api/account/tutorial_reward")]
    [message(message_type.response)]
    public class tutorial_reward : header
    {
        public dto.web.ACCOUNT account_info;
        public dto.web.STARCARD starcard_info;
        /// <summary>
        /// These are lists of pairs rather than dictionaries, so a chapter key may repeat and the
        /// order is kept. Both start empty.
        /// </summary>
        public List<KeyValuePair<int, bool>> tutorial_chapter_list = new List<KeyValuePair<int, bool>>();
        public List<KeyValuePair<int, bool>> tutorial_chapter_rewarded_list = new List<KeyValuePair<int, bool>>();
    }
}
