/*
 * Web message direction: request is 0, response is 1, and eof becomes 2.
 */
namespace common.net.msg.web
{
    public enum message_type
    {
        request     = 0,
        response    = 1,
        eof,
    }
}
