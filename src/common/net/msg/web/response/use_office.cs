namespace common.net.msg.web.response
{
    /// <summary>
    /// Adds no fields, so this response carries only what header carries.
    /// </summary>
    [uri("api/account/use_office")]
    [message(message_type.response)]
    public class use_office : header
    {
    }
}
