namespace common.net.msg.web.response
{
    /// <summary>
    /// Bound to api/mission/completion. It returns a single mission data object.
    /// </summary>
    [uri("api/mission/completion")]
    [message(message_type.response)]
    public class mission_completion : header
    {
        public dto.mission.data mission_datas;
    }
}
