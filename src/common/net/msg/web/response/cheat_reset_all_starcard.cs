namespace common.net.msg.web.response
{
    /// <summary>
    /// Adds no fields, so this response carries only what header carries.
    /// </summary>
    [uri("api/cheat/reset_all_starcard")]
    [message(message_type.response)]
    public class cheat_reset_all_starcard : header
    {
    }
}
