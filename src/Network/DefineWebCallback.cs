/*
 * Callback signature receiving a web result code and the response header.
 */
namespace Network
{
	namespace Web
	{
		public delegate void Callback(common.net.msg.web.result code, common.net.msg.web.response.header resp);
	}
}
