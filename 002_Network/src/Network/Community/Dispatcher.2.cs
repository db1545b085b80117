using common.net.msg.game;


namespace Network.Community
{
    public class Dispatcher : idispatch
    {
        public Dispatcher()
        {
        }

        public bool dispatch(header data)
        {
            ushort msg_id = extentions.get_message_id(data);

            common.log.error("invalid message | id[{0}]", msg_id);
            return false;
        }
    }
}
