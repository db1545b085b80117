/*
 * Field-less request for api/shop/get_list; the inherited device_uid is its only data.
 */
using common;
using common.data;
using common.dto.web;

namespace common.net.msg.web.request
{
	[uri("api/shop/get_list")]
	[message(message_type.request)]
	[access(permitted.user)]
	[transaction(trans.singular)]
	public class shop_get_list : header
	{
    public shop_get_list() { }
  }
} // namespace common.net.msg.web.request
