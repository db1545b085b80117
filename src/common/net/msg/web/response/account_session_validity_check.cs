namespace common.net.msg.web.response
{
    /// <summary>
    /// No fields of its own; only the header is carried back.
    /// </summary>
    [uri("api/account/session_validity_check")]
    [message(message_type.response)]
    public class account_session_validity_check : header
    {
    }
}
