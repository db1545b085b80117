/*
 * Keeps a TLS socket connection to the community server open while the web session is alive, and
 * exchanges JSON-encoded header messages over it. Socket callbacks arrive apart from Update:
 * on_recv decodes each frame and queues it. Update, driven from a MonoBehaviour, reconnects when
 * needed, sends one queued message and dispatches every received one to the idispatch handler. The
 * two queues are shared between these paths and are touched only under their own lock objects.
 * InitInstance must run first, since it creates the queues and the EasyClient, and the queue work
 * skips while they are null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using SuperSocket.ClientEngine;
using SuperSocket.ProtoBase;
using UnityEngine;
using System.Security.Authentication;
using common.net.msg.game;
using common.constant;
using ErrorEventArgs = SuperSocket.ClientEngine.ErrorEventArgs;

namespace Network.Game
{
    // GameServer 하고 context 가 다른 서버로 쓰고 있다.
    public class CommunityHandler : Singleton.Component.SingletonComponent<Network.Game.CommunityHandler>
    {
        // 이 변수가 false가 되면 초기화 시점이 아닌데 초기화 시도 한 것이므로
        // 이로 인한 기능 장애는 예상치 못하다.
        bool initialized = false;

        #region Network

        // 소켓 처리할 수단이 나온다.
        EasyClient m_client = null;

        /// <summary>
        /// Outgoing messages wait here until process_send takes one per Update; incoming messages
        /// are added by on_recv from the client's receive callback.
        /// </summary>
        Queue<common.net.msg.game.header> m_send_queue = null;
        Queue<common.net.msg.game.header> m_recv_queue = null;

        idispatch m_dispatch_handler = null;

        /// <summary>
        /// Set by try_send and cleared whenever on_recv recognises an incoming message of any type;
        /// it does not track which request was answered.
        /// </summary>
        private bool _isWaitingResponse = false;
        public bool IsWaitingResponse
        {
            get { return _isWaitingResponse; }
            set { _isWaitingResponse = value; }
        }

        /// <summary>
        /// Seconds left before the next reconnect attempt. It starts at 0, so the first
        /// disconnected Update tries at once, and each attempt resets it to 2.
        /// </summary>
        float _waittime_try_next_connect = 0f;

        public delegate void ErrorEventHandler(ErrorEventArgs e);

        #endregion

        public CommunityHandler()
        {
            paused_time = DateTime.MinValue;
        }

        /// <summary>
        /// Reads the client's live state rather than a cached flag, so it turns false as soon as
        /// the socket drops.
        /// </summary>
        public bool connected
        {
            get
            {
                if (null == m_client) return false;
                return m_client.IsConnected;
            }
        }

        /// <summary>
        /// True from BeginConnect until on_connected or on_error clears it; it stops Update and
        /// connect from starting a second attempt.
        /// </summary>
        private bool connecting { get; set; }

        private ErrorEventHandler _OnError = null;

        object m_send_queue_lock = new object();
        object m_recv_queue_lock = new object();


        #region MonoBehaviour method
        protected override void AwakeInstance() 
        {
        }
        protected override bool InitInstance()
        {
            if (initialized)
            {
                return true;
            }
            return initialize();
        }
        /// <summary>
        /// The client is dropped after closing, so a later connect only logs an error.
        /// </summary>
        protected override void ReleaseInstance()
        {
            close();
            m_client = null;
        }

        public DateTime paused_time     { get; private set; }

        public void Start()
        {
        }

        // 업데이트는 MonoBehaviour 에서 던지기
        public void Update()
        {
            // Reconnects only while the web session is alive. This branch always returns, so
            // queued sends and received messages wait until the connection is back.
            if (connected == false && Singleton.Component.SingletonComponent<Network.Web.WebHandler>.Instance.IsAliveSession() == true)
            {
                if (this.connecting)
                    return;

                _waittime_try_next_connect -= Time.deltaTime;
                if (_waittime_try_next_connect > 0f)
                    return;

                if( null == m_dispatch_handler )
                    SetDispatchHandler(new Network.Community.Dispatcher());

                string ip;
                ushort port;
                var ipaddress = ServerIP.GetCommunityServerIP(out ip, out port);
                // When no community server address is available the timer is not reset, so the
                // lookup is retried on the next frame.
                if (ipaddress == null)
                    return;

                
                this.connect(ip, port);
                _waittime_try_next_connect = 2f;
                return;
            }
            else if (paused_time != DateTime.MinValue)
            {
                // Thirty seconds after paused_time was recorded, the connection is closed;
                // clearing the timestamp first makes this run only once.
                if ((DateTime.UtcNow - paused_time).TotalSeconds >= 30)
                {
                    common.log.debug("paused timeout");

                    paused_time = DateTime.MinValue;
                    close();
                    return;
                }
            }
           
            process_send();
            process_receive();
        }

        public void OnApplicationQuit()
        {
            this.close();
        }
        #endregion

        #region Event.MonoBehaviour method

        #endregion

        /// <summary>
        /// Builds both queues, the default Dispatcher and a fresh EasyClient. The client requires
        /// TLS with a certificate that matches the host name and is trusted. NoDelay turns off
        /// Nagle batching, so small messages go out at once. The event handlers are attached before
        /// any connect, so no connection event is missed.
        /// </summary>
        bool initialize()
        {
            if( initialized == true )
            {
                common.log.info("GameHandler already initialized");
                return true;
            }

            m_send_queue = new Queue<common.net.msg.game.header>();
            m_recv_queue = new Queue<common.net.msg.game.header>();

            SetDispatchHandler(new Network.Community.Dispatcher());

            if (m_client != null)
            {
                m_client = null;
            }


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
        /// IPAddress.Parse requires ip to be a literal address; a host name throws here. The
        /// attempt is asynchronous, and its outcome arrives through on_connected or on_error, which
        /// clear connecting. If the client is already connected, the call closes it instead.
        /// </summary>
        public void connect(string ip, ushort port)
        {
            if (m_client == null)
            {
                common.log.error("CommunityHandler::connect() EasyClient is null.");
                return;
            }

            if (connecting == true)
            {
                common.log.error("Connecting...");
            }
            else if (m_client.IsConnected == false)
            {
                connecting = true;
                m_client.BeginConnect(new System.Net.IPEndPoint(
                    System.Net.IPAddress.Parse(ip), port));
            }
            else
            {
                // 흔히 볼수 없음.
                close();
                common.log.error("??????????????????");
            }
        }

        void on_connected(object sender, EventArgs e)
        {
            var session = (EasyClient)sender;

            connecting = false;
        }

        /// <summary>
        /// Listeners are invoked directly from the client's error event, not through the receive
        /// queue.
        /// </summary>
        void on_error(object sender, ErrorEventArgs e)
        {
            if (connecting == true)
            {
                connecting = false;
            }
            if (_OnError != null)
            {
                _OnError.Invoke(e);
            }
        }

        /// <summary>
        /// Each frame's body, the single segment built by receive_filter, is decoded as UTF-8 JSON
        /// into the type registered for the frame's key, then queued for process_receive. Unknown
        /// keys and empty packages are logged and dropped. Any exception is logged, reported
        /// through ExceptionHandler and shows a restart message box.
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
                var type = common.net.msg.game.extentions.get_message_type(package.Key);
                if (type == null)
                {
                    common.log.error("cannot find message type by key | key[{0}]", package.Key);
                    return;
                }
                proto_id = type.ToString();

                _isWaitingResponse = false;

                // The whole backing array can be decoded because receive_filter allocates it at
                // exactly the body length.
                var json = Encoding.UTF8.GetString(packageData.Array);

                common.net.msg.game.header header = JsonConvert.DeserializeObject(json, type) as common.net.msg.game.header;
                lock (m_recv_queue_lock)
                    m_recv_queue.Enqueue(header);
            }
            catch (Exception err)
            {
                // 패킷 처리 도중 에러 
                var msg = string.Format("exception occurred while recieve data | exeption[{0}] inner[{1}] | {2} | {3}",
                    err.Message,
                    err.InnerException == null ? "null" : err.InnerException.Message,
                    err.Source,
                    err.StackTrace);

                common.log.error(msg);
                UnityEngine.Debug.LogError(msg);
                ExceptionHandler.Instance.SendLog(msg);

                string strContext = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("KEY_NETWORK_ERROR_EXCEPTION_RESTART");

                string strMessage = strContext;
                Helper_Msgbox.Show_Restart("CommunityHandler", strMessage);
            }
        }

        /// <summary>
        /// Closes only a connected client, but resets the chat channel state on every call;
        /// failures are logged and reported, not thrown.
        /// </summary>
        public void close()
        {
            try
            {
                if (null != m_client && m_client.IsConnected)
                {
                    m_client.Close();
                }
                ChatDataMgr.ResetChannel();
            }
            catch (Exception ex)
            {
                var msg = string.Format("CommunityHandler::close() err = {0}", ex);
                UnityEngine.Debug.LogError(msg);
                ExceptionHandler.Instance.SendLog(msg);
            }
        }

        /// <summary>
        /// Pending messages in both directions are discarded when the session closes, so nothing
        /// queued before a disconnect is sent or dispatched afterwards.
        /// </summary>
        void on_closed(object sender, EventArgs e)
        {
            common.log.info("session on closed");
            flush_data();
        }
        #region Sends
        /// <summary>
        /// Rejects null data and queues only while connected. The message is copied through
        /// Activator.CreateInstance(type, data), so its concrete type needs a constructor that
        /// accepts an instance of itself. Because of the copy, later changes by the caller don't
        /// alter what is sent.
        /// </summary>
        public bool try_send(common.net.msg.game.header data)
        {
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

            _isWaitingResponse = true;

            lock (m_send_queue_lock)
            {
                var clone = Activator.CreateInstance(data.GetType(), data) as common.net.msg.game.header;
                m_send_queue.Enqueue(clone);
            }

            return true;
        }

        /// <summary>
        /// The frame holds the first common.constant.header.body_size bytes of the body length,
        /// then the BitConverter bytes of the message id, then the UTF-8 JSON body. It has to match
        /// receive_filter, which reads the length and id as little-endian UInt16 values.
        /// </summary>
        byte[] completion_send_stream(common.net.msg.game.header data)
        {
            var mem = new MemoryStream();
            var memBody = new MemoryStream(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(data)));

            mem.Write(BitConverter.GetBytes(memBody.Length), 0, common.constant.header.body_size);
            var bytes_msg_id = BitConverter.GetBytes(extentions.get_message_id(data));
            mem.Write(bytes_msg_id, 0, bytes_msg_id.Length);
            mem.Write(memBody.ToArray(), 0, memBody.ToArray().Length);

            return mem.ToArray();
        }

        void send(common.net.msg.game.header data)
        {
            if (m_client == null)
            {
                common.log.error("CommunityHandler::send() EasyClient is null.");
                return;
            }
            var send_data = completion_send_stream(data);
            m_client.Send(send_data);
        }

    
        /// <summary>
        /// Sends at most one message per Update call, and holds the lock during Send, so try_send
        /// waits meanwhile.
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
        #endregion

        #region Process Logic....
        /// <summary>
        /// Dispatches every queued message in one call while holding the receive lock, so on_recv
        /// blocks until dispatching ends.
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

                do
                {
                    var data = m_recv_queue.Dequeue();

                    if (m_dispatch_handler == null)
                    {
                        common.log.error("net dispatch handler is null");
                    }
                    else
                    {
                        m_dispatch_handler.dispatch(data);
                    }
                } while (m_recv_queue.Count > 0);
            }
        }
        #endregion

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

        /// <summary>
        /// Replaces the handler used by process_receive; Update installs a new Dispatcher whenever
        /// it is null.
        /// </summary>
        public void SetDispatchHandler(idispatch handler)
        {
            m_dispatch_handler = handler;
        }
    }
}
