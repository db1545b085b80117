/*
 * Request for api/mail/receive that names a mail by mail_uid and adds a second long, optional;
 * both are auto-properties that start at 0.
 */
namespace common.net.msg.web.request
{
	[uri("api/mail/receive")]
	[message(message_type.request)]
	[access(permitted.user)]
	[transaction(trans.singular)]
	public class mail_receive : header
	{
		/// <summary>
		/// 메일 DPK
		/// </summary>
		public long mail_uid { get; set; }

    /// <summary>
    /// A second long sent alongside mail_uid; it is 0 unless set.
    /// </summary>
    public long optional { get; set; }

    public mail_receive() { }
    /// <summary>
    /// Copies both properties; device_uid is not copied.
    /// </summary>
    public mail_receive(mail_receive value)
    {
      mail_uid = value.mail_uid;
      optional = value.optional;
    }
  }
} // namespace common.net.msg.web.request
