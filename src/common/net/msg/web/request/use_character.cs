/*
 * Request for api/character/use that carries the current and the previous CHARACTER, each a new
 * default instance until it is replaced.
 */
using UnityEngine;
using common;
using common.data;

namespace common.net.msg.web.request
{
	[uri("api/character/use")]
	[message(message_type.request)]
	[access(permitted.user)]
	[transaction(trans.singular)]
	public class use_character : header
	{
		public common.dto.web.CHARACTER curr_char = new common.dto.web.CHARACTER();
		public common.dto.web.CHARACTER prev_char = new common.dto.web.CHARACTER();
    public use_character() { }
    /// <summary>
    /// Assigns both CHARACTER values from value as they are, with no new instances created.
    /// </summary>
    public use_character(use_character value)
    {
      curr_char = value.curr_char;
      prev_char = value.prev_char;
    }

  }
} // namespace common.net.msg.web.request
