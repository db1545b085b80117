namespace common.net.msg.web.response
{
    /// <summary>
    /// Adds no fields, so this response carries only what header carries.
    /// </summary>
    [uri("api/dice/get_list")]
    [message(message_type.response)]
    public class dice_get_list : header
    {
    }
}
