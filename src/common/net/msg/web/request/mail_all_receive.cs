/*
 * Field-less request for api/mail/all_receive; unlike mail_receive it names no mail, and it sends
 * only device_uid.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/mail/all_receive")]
	[message(message_type.request)]
	[access(permitted.user)]
	[transaction(trans.singular)]
	public class mail_all_receive : header
	{
    public mail_all_receive() { }
  }
} // namespace common.net.msg.web.request
