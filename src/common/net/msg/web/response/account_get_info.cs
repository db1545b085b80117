namespace common.net.msg.web.response
{
    /// <summary>
    /// No fields of its own; the reply carries only the header.
    /// </summary>
    [uri("api/account/get_info")]
    [message(message_type.response)]
    public class account_get_info : header
    {
    }
}
