namespace common.net.msg.web.response
{
    /// <summary>
    /// Adds no fields, so this response carries only what header carries.
    /// </summary>
    [uri("api/cheat/dice_level_up")]
    [message(message_type.response)]
    public class cheat_dice_level_up : header
    {
    }
}
