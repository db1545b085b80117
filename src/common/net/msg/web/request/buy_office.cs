/*
 * Request for api/account/buy_office that identifies the office by office_id.
 */
using UnityEngine;
using common;
using common.data;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/account/buy_office")]
	[message(message_type.request)]
	[access(permitted.user)]
	[transaction(trans.singular)]
	public class buy_office : header
	{
		public int office_id = 0;
    public buy_office() { }
    /// <summary>
    /// Copies office_id from values; the new instance's device_uid stays empty.
    /// </summary>
    public buy_office(buy_office values)
    {
      office_id = values.office_id;
    }
  }
} // namespace common.net.msg.web.request
