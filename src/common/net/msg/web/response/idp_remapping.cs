namespace common.net.msg.web.response
{
    /// <summary>
    /// Adds no fields, so this response carries only what header carries.
    /// </summary>
    [uri("api/account/idp_remapping")]
    [message(message_type.response)]
    public class idp_remapping : header
    {
    }
}
