namespace common.net.msg.web.response
{
    /// <summary>
    /// Adds no fields, so this response carries only what header carries.
    /// </summary>
    [uri("api/account/office_get_list")]
    [message(message_type.response)]
    public class office_get_list : header
    {
    }
}
