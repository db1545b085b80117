/*
 * Message types with client-internal ids and no body. GameHandler queues them for socket events,
 * and process_receive tells them apart from server messages by id alone.
 */
using common.net.msg.game;
using common.protocol;

namespace Network.Game
{
    public class ntf_client_internal : common.net.msg.game.wheader
    {
        public ntf_client_internal(message_id id)
        {
            base.id = id;
            base.data = null;
        }
    }

    public class ntf_connect : ntf_client_internal
    {
        public ntf_connect() : base(message_id.client_internal_ntf_connect)
        {
        }
    }

    public class ntf_connected : ntf_client_internal
    {
        public ntf_connected() : base(message_id.client_internal_ntf_connected)
        {
        }
    }

    public class ntf_disconnected : ntf_client_internal
    {
        public ntf_disconnected() : base(message_id.client_internal_ntf_disconnected)
        {
        }
    }

    public class ntf_error : ntf_client_internal
    {
        /// <summary>
        /// Kept as object; GameHandler casts it back to ErrorEventArgs when it handles the error.
        /// </summary>
        public object error_event_args;

        public ntf_error(object error_event_args) : base(message_id.client_internal_ntf_error)
        {
            this.error_event_args = error_event_args;
        }
    }
}
