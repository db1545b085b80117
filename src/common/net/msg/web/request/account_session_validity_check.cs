/*
 * Field-less request for api/account/session_validity_check, limited to permitted.user; its whole
 * body is the device_uid inherited from header.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
    [uri("api/account/session_validity_check")]
    [message(message_type.request)]
    [access(permitted.user)]
    [transaction(trans.singular)]
    public class account_session_validity_check : header
    {
        public account_session_validity_check() { }
    }
} // namespace common.net.msg.web.request
