/*
 * Request for api/account/idp_remapping that carries two member numbers: one to switch on and one
 * to switch off, as the inline comments state.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
    [uri("api/account/idp_remapping")]
    [message(message_type.request)]
    [access(permitted.user)]
    [transaction(trans.singular)]
    public class idp_remapping : header
    {
        /// <summary>
        /// Both default to 0, so a field left unset is sent as 0.
        /// </summary>
        public long active_member_no  = 0;      // IDP연동 활성화 member_no
        public long deactive_member_no  = 0;    // IDP연동 비활성화 member_no
        
        public idp_remapping() { }
        /// <summary>
        /// Copies both member numbers; the new instance's device_uid stays empty.
        /// </summary>
        public idp_remapping(idp_remapping values)
        {
            active_member_no = values.active_member_no;
            deactive_member_no = values.deactive_member_no;
        }
    }
} // namespace common.net.msg.web.request
