/*
 * Parameterless constructor for the partial Dispatcher, which CommunityHandler creates and
 * installs as its handler.
 */
using common.net.msg.game;


namespace Network.Community
{
    public partial class Dispatcher : idispatch
    {
        public Dispatcher()
        {
        }
    }
}
