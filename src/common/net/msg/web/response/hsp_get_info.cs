namespace common.net.msg.web.response
{
    /// <summary>
    /// Adds no fields, so this response carries only what header carries.
    /// </summary>
    [uri("api/account/hsp_get_info")]
    [message(message_type.response)]
    public class hsp_get_info : header
    {
    }
}
