/*
 * Request for api/account/use_office that selects an office by office_id.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/account/use_office")]
	[message(message_type.request)]
	[access(permitted.user)]
	[transaction(trans.singular)]
	public class use_office : header
	{
		public int office_id = 0;
    public use_office() { }
    /// <summary>
    /// Copies office_id; device_uid is not copied.
    /// </summary>
    public use_office(use_office values)
    {
      office_id = values.office_id;
    }
  }
} // namespace common.net.msg.web.request
