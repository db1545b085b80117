namespace common.net.msg.web.response
{
    /// <summary>
    /// Adds no fields, so this response carries only what header carries.
    /// </summary>
    [uri("api/account/equip_set_buff")]
    [message(message_type.response)]
    public class equip_set_buff : header
    {
    }
}
