#pragma warning disable 1591

namespace common.net.msg.game
{
	public partial class ch2c
	{
		/// <summary>
		/// Server notice pushed on the chat connection: the community notice under the chat server's id.
		/// </summary>
		[message_attribute((ushort)id.ntf_notice, transaction.singular)]
		public class ntf_notice : cm2c.ntf_notice
		{
			public ntf_notice() { }
			public ntf_notice(ntf_notice value) : base(value) { }
		}
	}
}
#pragma warning restore 1591
