namespace common.net.msg.web.response
{
    /// <summary>
    /// Adds no fields, so this response carries only what header carries.
    /// </summary>
    [uri("api/account/tutorial_update")]
    [message(message_type.response)]
    public class tutorial_update : header
    {
    }
}
