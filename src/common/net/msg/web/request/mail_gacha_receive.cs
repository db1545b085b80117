/*
 * Request for api/mail/mail_gacha_receive that names one mail by its long mail_uid.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/mail/mail_gacha_receive")]
	[message(message_type.request)]
	[access(permitted.user)]
	[transaction(trans.singular)]
	public class mail_gacha_receive : header
	{
		public long mail_uid = 0;
    public mail_gacha_receive() { }
    /// <summary>
    /// Sets mail_uid; the parameterless form leaves it at 0.
    /// </summary>
    public mail_gacha_receive(long mail_uid)
    {
      this.mail_uid = mail_uid;
    }
  }
} // namespace common.net.msg.web.request
