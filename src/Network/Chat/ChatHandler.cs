/*
 * Keeps a TLS socket link to the chat server and moves JSON messages between it and a dispatcher.
 * Update runs each frame while the community connection is up. When this link is down it
 * reconnects, at most once per 20 seconds. Once paused_time is set, it closes the link after 30
 * seconds. Otherwise it sends one queued message and dispatches every received one. try_send fills
 * the send queue and the client's receive callback fills the receive queue, each under its own
 * lock, and the close callback empties both. initialize must run first, as it creates the client
 * and both queues that connect, process_send and process_receive depend on.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using UnityEngine;
using MsgPack.Serialization;
using System.Collections;
using System.IO;
using System.Linq;
using State;
using Newtonsoft.Json;

namespace Network.Chat
{
    /**
     * 응답, 요청 메시지 발신 및 처리를 위한 클래스
     */

    public class ChatHandler : Singleton.Component.SingletonComponent<ChatHandler>
    {
        /// <summary>
        /// Set once initialize has built the client and queues, so a second InitInstance returns
        /// true without rebuilding them.
        /// </summary>
        private bool initialized = false;

        public delegate void ErrorEventHandler(SuperSocket.ClientEngine.ErrorEventArgs e);

        private SuperSocket.ClientEngine.EasyClient m_client = null;

        public bool connected { get { return (m_client == null) ? false : m_client.IsConnected; } }
        /// <summary>
        /// True from BeginConnect until the connected or error callback clears it; while it is set,
        /// Update and connect start no new attempt.
        /// </summary>
        private bool connecting { get; set; }
        private object m_send_queue_lock = new object();
        private Queue<common.net.msg.game.header> m_send_queue = null;
        private object m_recv_queue_lock = new object();
        private Queue<common.net.msg.game.header> m_recv_queue = null;

        private common.net.msg.game.idispatch m_dispatch_handler = null;

        /// <summary>
        /// Set by try_send and cleared by on_recv once a message type is resolved, whether or not
        /// that message answers the request.
        /// </summary>
        private bool _isWaitingResponse = false;
        /// <summary>
        /// Seconds left before Update may start another connect attempt; it drops by frame time
        /// only while no attempt is in progress and is reset to 20 after each attempt.
        /// </summary>
        private float _waittime_try_next_connect = 0f;

        /// <summary>
        /// Multicast listeners added and removed through AddListener_OnError and
        /// RemoveListener_OnError, called from on_error with the client's error arguments.
        /// </summary>
        private ErrorEventHandler _OnError = null;

        /// <summary>
        /// Awake()에서 호출
        /// 
        /// 임시로 초기화되는 클래스를 초기화한다. 데이터 로드, 메모리 할당 같은 처리는 여기서 하지 않는다.
        /// 
        /// 다른 객체를 참조하는 처리는 여기서 하지 않는다. InitInstance(), Start()에서 수행함.
        /// </summary>
        /// 
        protected override void AwakeInstance()
        {
        }

        /// <summary>
        /// 데이터 설정, 초기화
        /// </summary>
        /// <remarks>Awake() -> InitInstance() -> Start() 순으로 콜된다.</remarks>
        /// <returns>초기화 성공 여부</returns>
        protected override bool InitInstance()
        {
            if (initialized) { return true; }

            return this.initialize();
        }


        protected override void ReleaseInstance()
        {
            // Closing first also resets the chat channel; dropping the client afterwards means
            // later connect and send calls log an error and return.
            this.close();
            m_client = null;
        }

        public bool IsWaitingResponse
        {
            get { return _isWaitingResponse; }
            set { _isWaitingResponse = value; }
        }

        /// <summary>
        /// MinValue means not paused; any other UTC time starts the 30-second timeout that Update
        /// checks.
        /// </summary>
        public System.DateTime paused_time { get; private set; }

        public ChatHandler()
        {
            paused_time = System.DateTime.MinValue;
        }

        public void Start()
        {
        }

        /// <summary>
        /// game socket 프로시져 입니다.
        /// </summary>
        public void Update()
        {
            // The chat link is only driven while the community connection is up; otherwise nothing
            // is connected, sent or received here.
            if(false == Network.Game.CommunityHandler.Instance.connected)
                return;

            // Reconnect branch, entered only with a live web session; without one the frame falls
            // through to the timeout and queue steps.
            if (false == this.connected && Network.Web.WebHandler.Instance.IsAliveSession())
            {
                if (connecting)
                    return;

                // Example: after an attempt the wait is 20; at 60 frames per second about 1200
                // frames pass before the next try.
                _waittime_try_next_connect -= Time.deltaTime;
                if (_waittime_try_next_connect > 0f)
                    return;

                // A handler set earlier through SetDispatchHandler is kept; only a missing one is
                // replaced with the chat Dispatcher.
                if (null == m_dispatch_handler)
                {
                    this.SetDispatchHandler(new Dispatcher());
                }

                string ip;
                ushort port;
                System.Net.IPAddress address = ServerIP.GetChatServerIP(out ip, out port);
                // With no address the wait is not reset, so the lookup repeats on the next frame.
                if (address == null)
                {
                    return;
                }

                this.connect(ip, port);

                _waittime_try_next_connect = 20f;
                return;
            }

            // Example: paused_time 10:00:00 UTC and now 10:00:30 gives 30 seconds, so the link
            // closes and paused_time returns to MinValue; the reconnect branch can open it again
            // on a later frame.
            if (this.paused_time != System.DateTime.MinValue)
            {
                var diff = System.DateTime.UtcNow - this.paused_time;
                if (diff.TotalSeconds >= 30.0f)
                {
                    common.log.debug("paused timeout");
                    this.paused_time = System.DateTime.MinValue;
                    this.close();
                    return;
                }
            }

            // Sending comes before receiving; only one message leaves per frame, while every
            // queued received message is dispatched.
            process_send();
            process_receive();
        }

        public void OnApplicationQuit()
        {
            this.close();
        }

        #region Socket Operation

        /// <summary>
        /// Creates both queues, the dispatcher and the EasyClient with its frame filter and event
        /// hooks; the true it returns is also stored in initialized.
        /// </summary>
        private bool initialize()
        {
            if (initialized)
            {
                common.log.info("GameHandler already initialized");
                return true;
            }

            m_send_queue = new Queue<common.net.msg.game.header>();
            m_recv_queue = new Queue<common.net.msg.game.header>();

            this.SetDispatchHandler(new Dispatcher());

            if (m_client != null)
                m_client = null;

            // TLS with name-mismatch and untrusted certificates both refused, so a server
            // certificate failing either check makes the connection fail.
            SuperSocket.ClientEngine.SecurityOption option = new SuperSocket.ClientEngine.SecurityOption(System.Security.Authentication.SslProtocols.Tls);
            option.AllowNameMismatchCertificate = false;
            option.AllowUnstrustedCertificate = false;

            m_client = new SuperSocket.ClientEngine.EasyClient();
            // receive_filter cuts the stream into packages keyed by a ushort message key, and
            // on_recv receives each one.
            m_client.Initialize<SuperSocket.ProtoBase.BufferedPackageInfo<UInt16>>(new Game.receive_filter(), on_recv);
            m_client.Security = option;
            // NoDelay turns off Nagle batching so small chat frames go out without waiting for
            // more data.
            m_client.NoDelay = true;
            m_client.Connected += on_connected;
            m_client.Error += on_error;
            m_client.Closed += on_closed;
            return initialized = true;
        }
        /// <summary>
        /// Only an idle, disconnected client starts a connect; a call while already connected
        /// closes the link instead. IPAddress.Parse throws on text that is not an IP address.
        /// </summary>
        public void connect(string ip, UInt16 port)
        {
            if (m_client == null)
            {
                common.log.error("CommunityHandler::connect() EasyClient is null.");
                return;
            }

            if (connecting)
                common.log.error("Connecting...");
            else if (false == m_client.IsConnected)
            {
                connecting = true;
                // Asynchronous: the result arrives later through on_connected or on_error, which
                // clear connecting.
                m_client.BeginConnect(new System.Net.IPEndPoint(System.Net.IPAddress.Parse(ip), port));
            }
            else
            {
                close();
                common.log.error("이상한 통신 중지");
            }
        }
        private void on_connected(object sender, System.EventArgs e)
        {
            var client = (SuperSocket.ClientEngine.EasyClient)sender;

            this.connecting = false;
        }
        private void on_error(object sender, SuperSocket.ClientEngine.ErrorEventArgs e)
        {
            // Clearing connecting lets Update try again once its wait runs out.
            if (this.connecting)
            {
                this.connecting = false;
            }

            if(null != _OnError)
            { _OnError(e); }
        }
        /// <summary>
        /// Resolves the message type from the package key, reads the data as UTF-8 JSON of that
        /// type and queues the result for process_receive on a later Update.
        /// </summary>
        private void on_recv(SuperSocket.ProtoBase.BufferedPackageInfo<ushort> package)
        {
            string msgTypeName = string.Empty;
            try
            {
                if (package.Data.Count() <= 0)
                {
                    common.log.error("data count is zero");
                    return;
                }

                // Only the first data segment is read; any further segments are ignored.
                System.ArraySegment<byte> msg_data = package.Data.FirstOrDefault();

                System.Type ty = common.net.msg.game.extentions.get_message_type(package.Key);

                // An unknown key is logged and the package dropped, leaving the wait flag
                // unchanged.
                if (null == ty)
                {
                    common.log.error("cannot find message type by key | key[{0}]", package.Key);
                    return;
                }

                msgTypeName = ty.ToString();

                _isWaitingResponse = false;
                // If the JSON yields an object that is not a header, as gives null and that null
                // is queued.
                common.net.msg.game.header response = JsonConvert.DeserializeObject(Encoding.UTF8.GetString(msg_data.Array), ty) as common.net.msg.game.header;

                lock (m_recv_queue_lock)
                {
                    m_recv_queue.Enqueue(response);
                }
            }
            catch (Exception e)
            {
                // Any decoding failure is logged, reported through ExceptionHandler and shown to
                // the player as a restart message box.
                string str = string.Format("exception occurred while recieve data | exeption[{0}] inner[{1}] | {2} | {3}", e.Message, (null == e.InnerException) ? "null" : e.InnerException.Message, e.Source, e.StackTrace);
                common.log.error(str);
                UnityEngine.Debug.LogError(str);
                ExceptionHandler.Instance.SendLog(str);

                string localize_str = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("KEY_NETWORK_ERROR_EXCEPTION_RESTART");
                string localize_str_returntolobby = localize_str;

                Helper_Msgbox.Show_Restart("CommunityHandler", localize_str_returntolobby);
            }
        }

        /// <summary>
        /// Closes the socket only when connected, but resets the chat channel on every call; errors
        /// are logged and reported rather than thrown.
        /// </summary>
        public void close()
        {
            try
            {
                if (m_client != null && m_client.IsConnected)
                {
                    m_client.Close();
                }

                ChatDataMgr.ResetChannel();                
            }
            catch (Exception e)
            {
                var str = string.Format("CommunityHandler::close() err = {0}", e);
                UnityEngine.Debug.LogError(str);
                ExceptionHandler.Instance.SendLog(str);
            }
        }
        private void on_closed(object sender, System.EventArgs e)
        {
            // Pending sends and unread replies are dropped here, so nothing queued before the drop
            // is sent after a reconnect.
            common.log.info("session on closed");
            flush_data();
        }
        #endregion

        #region Communication

        /// <summary>
        /// 게임 서버에 비동기 메세지를 전송합니다.
        /// </summary>
        /// <param name="data">전송 할 메세지 dto</param>
        public bool try_send(common.net.msg.game.header data)
        {
            // Returns false for null data or no connection; true means queued, not sent, as
            // process_send writes it on a later Update.
            if (null == data)
            {
                common.log.error("data is null");
                return false;
            }

            if (false == connected)
            {
                common.log.error("not connected");
                return false;
            }

            _isWaitingResponse = true;

            lock (m_send_queue_lock)
            {
                // Builds the queued instance through the message type's constructor that takes one
                // message argument; a type without such a constructor makes CreateInstance throw.
                common.net.msg.game.header copy = System.Activator.CreateInstance(data.GetType(), data) as common.net.msg.game.header;
                m_send_queue.Enqueue(copy);
            }
            return true;
        }
        /// <summary>
        /// Frame layout: body length, message id, then the UTF-8 JSON body. BitConverter writes in
        /// the machine's byte order; for a 300-byte body on a little-endian machine the length
        /// bytes start 0x2C, 0x01.
        /// </summary>
        private byte[] completion_send_stream(common.net.msg.game.header data)
        {
            System.IO.MemoryStream sendstream = new System.IO.MemoryStream();

            var json_string = JsonConvert.SerializeObject(data);
            var mem = new System.IO.MemoryStream(Encoding.UTF8.GetBytes(json_string));

            // body size
            sendstream.Write(BitConverter.GetBytes(mem.Length), 0, common.constant.header.body_size);

            var message_id = common.net.msg.game.extentions.get_message_id(data);
            // message id
            var messageId_bytes = System.BitConverter.GetBytes(message_id);
            sendstream.Write(messageId_bytes, 0, messageId_bytes.Length);

            // body data
            sendstream.Write(mem.ToArray(), 0, mem.ToArray().Length);

            return sendstream.ToArray();
        }
        private void send(common.net.msg.game.header data)
        {
            if (null == m_client)
            {
                common.log.error("CommunityHandler::send() EasyClient is null.");
                return;
            }

            var stream_data = completion_send_stream(data);
            m_client.Send(stream_data);
        }

        private void process_send()
        {
            if (null == m_send_queue)
            {
                return;
            }
            // The send lock is held during the socket write, so a concurrent try_send waits until
            // it ends.
            lock (m_send_queue_lock)
            {
                if (0 == m_send_queue.Count)
                {
                    return;
                }
                var data = m_send_queue.Dequeue();
                send(data);
            }
        }

        /// <summary>
        /// Drains the whole queue under the lock and dispatches each message; on_recv waits for the
        /// lock meanwhile. With no handler each message is logged and dropped.
        /// </summary>
        private void process_receive()
        {
            if (null == m_recv_queue)
            {
                return;
            }
            lock (m_recv_queue_lock)
            {
                if (0 == m_recv_queue.Count)
                {
                    return;
                }

                do
                {
                    var message = m_recv_queue.Dequeue();

                    if (null == m_dispatch_handler)
                    {
                        common.log.error("net dispatch handler is null");
                    }
                    else
                    {
                        m_dispatch_handler.dispatch(message);
                    }
                } while (m_recv_queue.Count > 0);
            }
        }

        /// <summary>
        /// Empties the receive queue, then the send queue, taking one lock at a time so the two are
        /// never held together.
        /// </summary>
        private void flush_data()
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
        #endregion


        public void AddListener_OnError(ErrorEventHandler OnError)
        { _OnError += OnError; }
        public void RemoveListener_OnError(ErrorEventHandler OnError)
        { _OnError -= OnError; }

        /// <summary>
        /// Replaces the handler used by process_receive; initialize always sets the chat
        /// Dispatcher, and Update sets it only when none is present.
        /// </summary>
        public void SetDispatchHandler(common.net.msg.game.idispatch handler)
        {
            m_dispatch_handler = handler;
        }
    }
}
