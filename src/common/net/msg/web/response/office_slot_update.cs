using System.Collections.Generic;

namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/account/office_slot_update. It returns offices and per-slot flags.
    /// </summary>
    [uri("api/account/office_slot_update")]
    [message(message_type.response)]
    public class office_slot_update : header
    {
        public List<dto.web.OFFICE> office_list = new List<dto.web.OFFICE>();
        /// <summary>
        /// A dictionary, so each slot key can appear at most once, unlike the pair lists used
        /// elsewhere.
        /// </summary>
        public Dictionary<int, bool> renew_slot = new Dictionary<int, bool>();
    }
}
