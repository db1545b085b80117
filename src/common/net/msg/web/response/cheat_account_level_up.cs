namespace common.net.msg.web.response
{
    /// <summary>
    /// Adds no fields, so this response carries only what header carries.
    /// </summary>
    [uri("api/cheat/account_level_up")]
    [message(message_type.response)]
    public class cheat_account_level_up : header
    {
    }
}
