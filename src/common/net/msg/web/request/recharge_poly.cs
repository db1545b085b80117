/*
 * Field-less request for api/account/recharge_poly, limited to permitted.user; it carries only the
 * inherited device_uid.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
    [uri("api/account/recharge_poly")]
    [message(message_type.request)]
    [access(permitted.user)]
    [transaction(trans.singular)]
    public class recharge_poly : header
    {
        public recharge_poly() { }
    }
} // namespace common.net.msg.web.request
