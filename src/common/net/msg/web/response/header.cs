namespace common.net.msg.web.response
{
	/// <summary>
	/// Base of every response; the client passes result_code to the caller's callback.
	/// </summary>
	public class header
	{
		public result result_code = result.success;
	}
} // namespace common.net.msg.web.response
