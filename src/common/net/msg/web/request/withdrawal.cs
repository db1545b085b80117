/*
 * Field-less request for api/account/withdrawal, limited to permitted.user; it carries only the
 * inherited device_uid.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
    [uri("api/account/withdrawal")]
    [message(message_type.request)]
    [access(permitted.user)]
    [transaction(trans.singular)]
    public class withdrawal : header
    {
        public withdrawal() { }
        /// <summary>
        /// Copies nothing, since the class declares no fields; device_uid on the new instance stays
        /// empty.
        /// </summary>
        public withdrawal(withdrawal values) { }
    }
} // namespace common.net.msg.web.request
