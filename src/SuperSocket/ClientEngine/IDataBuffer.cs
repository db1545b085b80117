/*
 * Callback signature for socket connects, and a proxy connector that reports back through its
 * Completed event.
 */
namespace SuperSocket.ClientEngine
{
    public delegate void ConnectedCallback(System.Net.Sockets.Socket socket, object state, System.Net.Sockets.SocketAsyncEventArgs e);
    public interface IProxyConnector
    {
        void Connect(System.Net.EndPoint remoteEndPoint);
        event System.EventHandler<ProxyEventArgs> Completed;
    }
}
