/*
 * Response message bound to the api/cheat/reset_mission route, carrying a list of item entries.
 */
using common.dto.mission;
using System.Collections.Generic;

namespace common.net.msg.web.response
{
    [uri("api/cheat/reset_mission")]
    [message(message_type.response)]
    public class cheat_reset_mission : header
    {
        public List<item> items = new List<item>();
        public cheat_reset_mission()
        {
        }   
        public cheat_reset_mission(cheat_reset_mission value)
        {
            // Assigns the reference, so both messages share one list, and changes through either
            // show in the other.
            this.items = value.items;
        }
    }
}
