namespace common.net.msg.web.response
{
    /// <summary>
    /// Declares nothing beyond header, so only header fields are sent.
    /// </summary>
    [uri("api/account/logout")]
    [message(message_type.response)]
    public class account_logout : header
    {
    }
}
