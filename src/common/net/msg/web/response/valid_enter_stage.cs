namespace common.net.msg.web.response
{
    /// <summary>
    /// Adds no fields, so this response carries only what header carries.
    /// </summary>
    [uri("api/game/valid_enter_stage")]
    [message(message_type.response)]
    public class valid_enter_stage : header
    {
    }
}
