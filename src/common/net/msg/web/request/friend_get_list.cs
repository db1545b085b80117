/*
 * Request for api/friend/get_list that carries a single is_new flag, which is false by default.
 */
using common;
using common.data;
using common.dto.web;

namespace common.net.msg.web.request
{
	[uri("api/friend/get_list")]
	[message(message_type.request)]
	[access(permitted.user)]
	[transaction(trans.singular)]
	public class friend_get_list : header
	{
    public bool is_new = false;
    public friend_get_list() { }
    /// <summary>
    /// Sets is_new; the parameterless form sends false.
    /// </summary>
    public friend_get_list(bool is_new)
    {
      this.is_new = is_new;
    }
  }
} // namespace common.net.msg.web.request
