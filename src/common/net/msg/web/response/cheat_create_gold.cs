namespace common.net.msg.web.response
{
    /// <summary>
    /// Adds no fields, so this response carries only what header carries.
    /// </summary>
    [uri("api/cheat/create_gold")]
    [message(message_type.response)]
    public class cheat_create_gold : header
    {
    }
}
