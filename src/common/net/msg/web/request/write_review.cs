/*
 * Field-less request for api/account/write_review, limited to permitted.user; it sends only
 * device_uid.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
    [uri("api/account/write_review")]
    [message(message_type.request)]
    [access(permitted.user)]
    [transaction(trans.singular)]
    public class write_review : header
    {
        public write_review() { }
        /// <summary>
        /// Copies nothing, since no fields are declared; device_uid stays empty.
        /// </summary>
        public write_review(write_review values) { }
    }
} // namespace common.net.msg.web.request
