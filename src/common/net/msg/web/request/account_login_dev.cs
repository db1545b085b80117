/*
 * Reduced login request for api/account/login_dev, tagged permitted.anybody, that carries only mcc
 * and the os type, with no account id or password.
 */
using UnityEngine;
using common;
using common.data;
using common.dto.web;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
    [uri("api/account/login_dev")]
    [message(message_type.request)]
    [access(permitted.anybody)]
    [transaction(trans.singular)]
    public class account_login_dev : header
    {
        public short mcc = 0;
        public os_type m_os_type = os_type.none;
        public account_login_dev() { }
        /// <summary>
        /// Copies mcc and m_os_type only; device_uid on the new instance stays empty.
        /// </summary>
        public account_login_dev(account_login_dev value)
        {
            mcc = value.mcc;
            m_os_type = value.m_os_type;
        }
    }
} // namespace common.net.msg.web.request
