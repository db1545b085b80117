namespace common.net.msg.web.response
{
    /// <summary>
    /// Adds no fields, so this response carries only what header carries.
    /// </summary>
    [uri("api/account/withdrawal")]
    [message(message_type.response)]
    public class withdrawal : header
    {
    }
}
