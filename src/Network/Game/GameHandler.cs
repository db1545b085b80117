/*
 * Keeps the TLS socket connection to the game server and exchanges protobuf messages wrapped in
 * wheader, a message_id plus a body object. Socket events aren't handled where they arrive:
 * on_connected, on_error and on_closed queue internal notifications on the same receive queue as
 * server data. Update then handles them in arrival order. The connection state is lock-protected
 * because both paths read and write it. AwakeInstance registers the protocol types that encoding
 * and decoding look up, InitInstance builds the client, and connect reports its outcome once
 * through a callback with 1 or -1.
 */
using common.net.msg.game;
using Network.Web;
using System.Security.Authentication;
using Singleton;
using Singleton.Component;
using SuperSocket.ClientEngine;
using SuperSocket.ProtoBase;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using ErrorEventArgs = SuperSocket.ClientEngine.ErrorEventArgs;
using common.def;

namespace Network.Game
{
    public class GameHandler : Singleton.Component.SingletonComponent<GameHandler>
    {
        // 이 변수가 false가 되면 초기화 시점이 아닌데 초기화 시도 한 것이므로
        // 이로 인한 기능 장애는 예상치 못하다.
        bool initialized = false;

        #region Network
        // 소켓 처리할 수단이 나온다.
        EasyClient m_client = null;

        /// <summary>
        /// Moves to connecting in connect and to connected in on_connected. It returns to
        /// disconnected through CloseNow, a handled close notification or an error while
        /// connecting.
        /// </summary>
        connection_state m_connection_state = connection_state.disconnected;

        Queue<wheader> m_send_queue = null;
        Queue<wheader> m_recv_queue = null;

        idispatch_w m_dispatch_handler = null;

        object m_connection_state_lock = new object();
        object m_send_queue_lock = new object();
        object m_recv_queue_lock = new object();


        public string auth_token { get; set; }

        public delegate void ErrorEventHandler(ErrorEventArgs e);

        #endregion

        public GameHandler()
        {
            paused_time = DateTime.MinValue;
        }

        private connection_state connect_state
        {
            get
            {
                lock (m_connection_state_lock)
                {
                    return m_connection_state;
                }
            }
            set
            {
                lock (m_connection_state_lock)
                {
                    m_connection_state = value;
                }
            }
        }
        public bool connected
        {
            get { return connect_state == connection_state.connected; }
        }

        public DateTime paused_time     { get; private set; }

        /// <summary>
        /// Used both to decode received bodies in on_recv and to encode outgoing ones in
        /// completion_send_stream.
        /// </summary>
        public protocol_serializer proto_serializer = new protocol_serializer();

        /// <summary>
        /// Holds the callback of the connect in progress; it is cleared after being called, so
        /// later errors go to the OnError listeners instead.
        /// </summary>
        private CallbackInt _OnConnectResult;
        private ErrorEventHandler _OnError = null;

        #region MonoBehaviour method
        protected override void AwakeInstance() 
        {
            // Registration must happen before any frame is received or sent, since both paths
            // resolve message types through common.protocol.register.
            common.protocol.register.registration();
            UTILS.CheckEventSystem();
        }
        protected override bool InitInstance()
        {
            if( initialized == true )
            {
                return true;
            }
            return initialize();
        }
        protected override void ReleaseInstance()
        {
            close();
        }

        public void Start()
        {
        }

        // 업데이트는 MonoBehaviour 에서 던지기
        public void Update()
        {
            // Received messages, including internal notifications, are processed even while not
            // connected, so connect, error and close events still get handled; only sending waits
            // for the connected state.
            process_receive();

            if (connect_state != connection_state.connected)
            {
                return;
            }

            process_send();
        }
        /// <summary>
        /// Pausing notifies the NetProcessorManager and closes at once, so no traffic flows while
        /// in the background. Resuming asks the manager to force a reconnect and clears
        /// paused_time.
        /// </summary>
        public void OnApplicationPause(bool pause)
        {
            if (pause)
            {
                paused_time = DateTime.UtcNow;
                if (SingletonComponent<NetProcessorManager>.IsValid())
                {
                    SingletonComponent<NetProcessorManager>.Instance.SendEvent(NetProcessor_Game.MSG_PAUSE);
                }

                CloseNow();
            }
            else
            {
                if (SingletonComponent<NetProcessorManager>.IsValid())
                {
                    SingletonComponent<NetProcessorManager>.Instance.SendEvent(NetProcessor_Game.MSG_FORCE_CONNECT);
                }

                paused_time = DateTime.MinValue;
            }
        }

        public void OnApplicationQuit()
        {
            this.CloseNow();
        }
        #endregion

        #region Event.MonoBehaviour method

        #endregion

        bool initialize()
        {
            if( initialized == true )
            {
                common.log.info("GameHandler already initialized");
                return true;
            }

            m_connection_state = connection_state.disconnected;
            m_send_queue = new Queue<wheader>();
            m_recv_queue = new Queue<wheader>();
            auth_token = string.Empty;

            SecurityOption tlsOption = new SecurityOption(SslProtocols.Tls);
            tlsOption.AllowNameMismatchCertificate = false;
            tlsOption.AllowUnstrustedCertificate = false;

            m_client = new EasyClient();
            m_client.Initialize<BufferedPackageInfo<ushort>>(
                new receive_filter(), (on_recv));
            m_client.Security = tlsOption;
            m_client.NoDelay = true;
            m_client.Connected += on_connected;
            m_client.Error += on_error;
            m_client.Closed += on_closed;

            return initialized = true;
        }
        /// <summary>
        /// From disconnected, stale messages are flushed and an asynchronous connect begins, and
        /// its result reaches OnConnectResult on a later Update. While already connecting, the call
        /// is only logged and this OnConnectResult is never called. When connected, the connection
        /// is closed and -1 is reported at once.
        /// </summary>
        public void connect(string ip, ushort port, CallbackInt OnConnectResult)
        {
            if (connect_state == connection_state.connecting)
            {
                common.log.error("Connecting...");
            }
            else if (connect_state == connection_state.disconnected)
            {
                flush_data();
                connect_state = connection_state.connecting;
                _OnConnectResult = OnConnectResult;
                m_client.BeginConnect(new System.Net.IPEndPoint(
                    System.Net.IPAddress.Parse(ip), port));
            }
            else
            {
                CloseNow();
                OnConnectResult(-1);
            }
        }



        /// <summary>
        /// Runs from the client's event; it only updates the state and queues ntf_connected, so the
        /// connect callback runs from Update.
        /// </summary>
        void on_connected(object sender, EventArgs e)
        {
            connect_state = connection_state.connected;
            var data = new ntf_connected();
            lock(m_recv_queue_lock)
                m_recv_queue.Enqueue(data);
        }

        void on_internal_connected()
        {
            _OnConnectResult(1);
            _OnConnectResult = null;
        }

        void on_error(object sender, ErrorEventArgs e)
        {
            var data = new ntf_error(e);
            lock (m_recv_queue_lock)
                m_recv_queue.Enqueue(data);
        }

        /// <summary>
        /// An error while connecting returns the state to disconnected. A pending connect callback
        /// receives -1 and the error goes no further; otherwise the registered OnError listeners
        /// get the event.
        /// </summary>
        void on_internal_error( ErrorEventArgs errorevt)
        {
            var e = errorevt;
            common.log.error("on error occurred | {0}", e.Exception.Message);

            if (connect_state == connection_state.connecting)
            {
                connect_state = connection_state.disconnected;
            }

            if (_OnConnectResult != null)
            {
                _OnConnectResult(-1);
                _OnConnectResult = null;
                return;
            }

            if (_OnError != null)
            {
                _OnError.Invoke(e);
            }
        }


        /// <summary>
        /// Looks up the protobuf type for the frame's key and reads the body, which carries a fixed
        /// 32-bit length prefix, from the single segment receive_filter built. It then queues the
        /// body as a wheader with the same id. Unknown keys and empty packages are logged and
        /// dropped; exceptions are logged, reported and show a restart message box.
        /// </summary>
        void on_recv(BufferedPackageInfo<ushort> package)
        {
            string proto_id = string.Empty;
            try
            {
                if( package.Data.Count <= 0 )
                {
                    common.log.error("data count is zero");
                    return;
                }
                var packageData = package.Data.FirstOrDefault();
                var type = common.protocol.register.find((common.protocol.message_id)(int)package.Key);
                if (type == null)
                {
                    common.log.error("cannot find message type by key | key[{0}]", package.Key);
                    return;
                }
                proto_id = type.ToString();

                var stream = new MemoryStream(packageData.Array);
                var body = this.proto_serializer.DeserializeWithLengthPrefix(stream, null, type, ProtoBuf.PrefixStyle.Fixed32, 0);

                lock (m_recv_queue_lock)
                {
                    var data = new wheader()
                    {
                        id = (common.protocol.message_id)(int)package.Key,
                        data = body,
                    };
                    m_recv_queue.Enqueue(data);
                }
            }
            catch (Exception err)
            {
                // 패킷 처리 도중 에러 
                var msg = string.Format("exception occurred while recieve data proto_id[{0}] | exeption[{1}] inner[{2}] | {3} | {4}"
                    , proto_id
                    , err.Message
                    , err.InnerException == null ? "null" : err.InnerException.Message
                    , err.Source
                    , err.StackTrace
                );

                Debug.LogError(msg);
                ExceptionHandler.Instance.SendLog(msg);
                string strContext = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("KEY_NETWORK_ERROR_EXCEPTION_RESTART");
                string strMessage = strContext;
                Helper_Msgbox.Show_Restart("GameHandler", strMessage);
            }
        }


        /// <summary>
        /// Closes the client only while connected or connecting and leaves connect_state unchanged;
        /// the state change follows through the queued close notification. Exceptions are logged
        /// and reported, not thrown.
        /// </summary>
        void close()
        {
            try
            {
                if (connect_state == connection_state.connected ||
                    connect_state == connection_state.connecting)
                {
                    UnityEngine.Debug.Log("GameHandler ==> Closed ..");
                    m_client.Close();
                }
                else
                {
                    UnityEngine.Debug.Log("GameHandler.close() ===> ???????????");
                }
            }
            catch( Exception ex )
            {
                var msg = string.Format("WebHandler::close() err = {0}", ex);
                UnityEngine.Debug.LogError(msg);
                ExceptionHandler.Instance.SendLog(msg);
            }
        }
        /// <summary>
        /// Sets disconnected at once instead of waiting for the close notification, so connected
        /// turns false and sending stops immediately.
        /// </summary>
        public void CloseNow()
        {
            close();
            connect_state = connection_state.disconnected;
        }


        void on_closed(object sender, EventArgs e)
        {
            var data = new ntf_disconnected();
            lock (m_recv_queue_lock)
                m_recv_queue.Enqueue(data);
        }

        /// <summary>
        /// Called from process_receive while it holds the receive lock. Monitor locks are reentrant
        /// on one thread, so flush_data taking that lock again does not block.
        /// </summary>
        void on_internal_closed()
        {
            common.log.info("session on closed");
            flush_data();
            connect_state = connection_state.disconnected;
        }

        /// <summary>
        /// Queues only while connected. The body object is stored by reference, not copied, so
        /// changes made before Update sends it go out with it.
        /// </summary>
        public bool try_send(common.protocol.message_id msg_id, object d)
        {
            var data = new wheader() { id = msg_id, data = d };
            if (data == null)
            {
                common.log.error("data is null");
                return false;
            }
            if (this.connected == false)
            {
                common.log.error("not connected");
                return false;
            }

            lock (m_send_queue_lock)
            {
                m_send_queue.Enqueue(data);
            }

            return true;
        }

        /// <summary>
        /// The frame holds the first common.constant.header.body_size bytes of the serialized body
        /// length, then the id as a two-byte ushort, then the body, which begins with its own
        /// 4-byte protobuf length prefix. BitConverter byte order applies, and receive_filter reads
        /// it back as little-endian; id 0x0105 is written as 05 01 on a little-endian machine.
        /// </summary>
        byte[] completion_send_stream(wheader data)
        {
            var mem = new MemoryStream(6);
            var memBody = new MemoryStream();
            var type = common.protocol.register.find(data.id);
            this.proto_serializer.SerializeWithLengthPrefix(memBody, data.data
                , type, ProtoBuf.PrefixStyle.Fixed32, 0);

            mem.Write(BitConverter.GetBytes(memBody.Length), 0, common.constant.header.body_size);
            var bytes_msg_id = BitConverter.GetBytes((ushort)data.id);
            mem.Write(bytes_msg_id, 0, bytes_msg_id.Length);
            mem.Write(memBody.ToArray(), 0, memBody.ToArray().Length);

            var bytes = mem.ToArray();
            mem.Close();
            memBody.Close();
            return bytes;
        }

        void send(wheader data)
        {
            var send_data = completion_send_stream(data);
            m_client.Send(send_data);
        }

        /// <summary>
        /// At most one message is sent per Update call.
        /// </summary>
        void process_send()
        {
            if (m_send_queue == null)
                return;

            lock (m_send_queue_lock)
            {
                if (m_send_queue.Count == 0)
                {
                    return;
                }

                var data = m_send_queue.Dequeue();
                send(data);
            }
        }
        #region Process Logic....
        /// <summary>
        /// Handles exactly one message per Update call, so a burst of messages takes one frame
        /// each. The three internal ids are consumed here, and every other id goes to the
        /// dispatcher.
        /// </summary>
        void process_receive()
        {
            if( m_recv_queue == null )
                return;

            lock (m_recv_queue_lock)
            {
                if (m_recv_queue.Count == 0)
                {
                    return;
                }

                var data = m_recv_queue.Dequeue();

                switch (data.id)
                {
                    case common.protocol.message_id.client_internal_ntf_connected:
                        on_internal_connected();
                        break;
                    case common.protocol.message_id.client_internal_ntf_disconnected:
                        on_internal_closed();
                        break;
                    case common.protocol.message_id.client_internal_ntf_error:
                        ntf_error error_data = data as ntf_error;
                        on_internal_error((ErrorEventArgs)error_data.error_event_args);
                        break;
                    default:
                        if (m_dispatch_handler == null)
                        {
                            common.log.error("net dispatch handler is null, Ignored msg.. msg_id = {0}", data.id);
                        }
                        else
                        {
                            m_dispatch_handler.dispatch(data);
                        }
                        break;
                }
            }
        }
        #endregion


        /// <summary>
        /// Drops everything pending in both directions, including internal notifications that
        /// haven't been handled yet.
        /// </summary>
        void flush_data()
        {
            lock (m_recv_queue_lock)
            {
                m_recv_queue.Clear();
            }
            lock (m_send_queue_lock)
            {
                m_send_queue.Clear();
            }
            common.log.info("all send, receive data was flushed");
        }

        public void AddListener_OnError(ErrorEventHandler OnError)
        {
            _OnError += OnError;
        }
        public void RemoveListener_OnError(ErrorEventHandler OnError)
        {
            _OnError -= OnError;
        }

        public void SetDispatchHandler(idispatch_w handler)
        {
            m_dispatch_handler = handler;
        }
    }
}
