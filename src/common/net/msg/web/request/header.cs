/*
 * Base class that every request in this namespace derives from, holding the device_uid string each
 * message carries.
 */
namespace common.net.msg.web.request
{
	public class header
	{
		public string device_uid
		{
			get { return m_device_uid; }
			set { m_device_uid = value; }
		}
		/// <summary>
		/// Starts empty rather than null.
		/// </summary>
		private string m_device_uid = string.Empty;

	}
} // namespace common.net.msg.web.request
