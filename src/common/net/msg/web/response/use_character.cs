using System.Collections.Generic;

namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/character/use. It returns a character list that starts empty, never null.
    /// </summary>
    [uri("api/character/use")]
    [message(message_type.response)]
    public class use_character : header
    {
        public List<dto.web.CHARACTER> character_list = new List<dto.web.CHARACTER>();
    }
}
