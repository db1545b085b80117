using System.Collections.Generic;

namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/dice/use. It returns a dice list that starts empty, never null.
    /// </summary>
    [uri("api/dice/use")]
    [message(message_type.response)]
    public class use_dice : header
    {
        public List<dto.web.DICE> dice_list = new List<dto.web.DICE>();
    }
}
