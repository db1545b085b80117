/*
 * Contract for building a chat message string from a type, a nickname and an object id.
 */
using common.net.msg.game;

namespace common.module
{
    public interface imake_chat_msg
    {
        string     make_all_send_msg (chat_data_type.id chat_data_type, string nickname, int object_id);
    }
}
