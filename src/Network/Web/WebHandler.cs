/*
 * Sends JSON requests by HTTP POST and routes each reply to a caller's callback, while watching
 * the session cookie. Messenger helpers and other callers hand a request header plus callback to
 * WebHandler.Request. Request rejects nulls, blocks a second singular transaction while one is in
 * progress, stamps the device id and queues the pair. Every Update first advances a small state
 * machine (READY, NORMAL, INVALID_SESSION) that checks the cookie jar and forces logout and
 * restart once the session is no longer alive. It then sends at most one queued request.
 * HttpRequest builds the URI from the server address and a type-to-path map, serializes the
 * header, and maps each outcome to a result code.
 */
using UnityEngine;
using System.Linq;
using System.Text;
using BestHTTP;
using BestHTTP.Cookies;
using Newtonsoft.Json;
using Network.Web.Client;
using common;
using common.net.msg;
using common.net.msg.web;
using common.net.msg.web.request;
using System.Reflection;
using System;
using Network.Game;
using Singleton.Data;
using Singleton.Component;

namespace Network.Web
{
    //---------------------------------------------------------------
    public class Messenger
    {
        /// <summary>
        /// Each Messenger method builds a request and queues it through
        /// WebHandler.Instance.Request; sending happens on a later Update, so cb never runs before
        /// the method returns.
        /// </summary>
        public static void Ping(Callback cb)
        {
            var Req = new common.net.msg.web.request.ping();
            WebHandler.Instance.Request(Req, cb);
        }

        //-----------------------------------------------------------
        public static void Login(string account_id, string password, Callback cb)
        {
            var Req = new common.net.msg.web.request.account_login();
            Req.account_id = account_id;
            Req.password = password;
            WebHandler.Instance.Request(Req, cb);
        }

        //-----------------------------------------------------------
        public static void LoginDev(string account_id, string password, Callback cb)
        {
            // account_login_dev holds no account id or password, so the arguments are not used
            // when building the request.
            var Req = new common.net.msg.web.request.account_login_dev();
            WebHandler.Instance.Request(Req, cb);
        }

        //-----------------------------------------------------------
        public static void NicknameUpdate(string nickname, Callback cb)
        {
            // The nickname goes to the request's constructor rather than being set as a field.
            var Req = new common.net.msg.web.request.account_nickname_update(nickname);
            WebHandler.Instance.Request(Req, cb);
        }
    }

    //---------------------------------------------------------------
    public class wrapped_header
    {
        public header m_header;
        public Callback m_call_back;

        /// <summary>
        /// Keeps a request and its callback together in the queue, so the reply handler knows which
        /// callback belongs to the request.
        /// </summary>
        public wrapped_header(header val, Callback cb)
        {
            m_header = val;
            m_call_back = cb;
        }
    }

    //---------------------------------------------------------------
    public class WebHandler : SingletonComponent<WebHandler>
    {
        /// <summary>
        /// True while a singular transaction is outstanding; Request sets it only for singular
        /// requests, but every completion path in HttpRequest clears it, whatever the request's
        /// kind.
        /// </summary>
        public bool in_progress { get; private set; }
        /// <summary>
        /// Overwritten by ServerIP.GetWebServerIP() at the start of every HttpRequest, so a value
        /// set here or through Address lasts only until the next send.
        /// </summary>
        private string address = "http://192.168.10.80:10424/";
        public string Address
        {
            get { return address; }
            set { address = value; }
        }
        /// <summary>
        /// Maps request types to URI paths and response types; it is filled in AwakeInstance and
        /// must be ready before the first send.
        /// </summary>
        private manager m_messege_manager = new manager();
        private System.Collections.Generic.Queue<wrapped_header> m_messege_queue = new System.Collections.Generic.Queue<wrapped_header>();
        public static bool _bWriteLog = true;
        /// <summary>
        /// Holds only the most recent HTTP status error text, because each failure clears it before
        /// appending.
        /// </summary>
        public static StringBuilder m_latestLog = new StringBuilder();

        //---------------------------------------------------------------
        private FlowController_State<StateID> FlowControl = new FlowController_State<StateID>();
        /// <summary>
        /// Makes the "more than one cookie" report go out at most once per handler instance.
        /// </summary>
        private bool bSentCookieCount = false;
        private enum StateID { NONE, READY, NORMAL, INVALID_SESSION };

        //---------------------------------------------------------------
        protected override void AwakeInstance()
        {
            // Registers message types from this assembly so that find_uri_by_type and
            // get_response_type can resolve them later.
            m_messege_manager.initialize(Assembly.GetExecutingAssembly());
            in_progress = false;
            // With an empty cookie jar no session carries over, and the state machine sees no
            // cookie until a response sets one.
            CookieJar.Clear();

            if( Debug.isDebugBuild )
            {
                WebHandler._bWriteLog = true;
            }

            MakeFlowContol();
        }

        //---------------------------------------------------------------
        protected override bool InitInstance()
        {
            return true;
        }

        //---------------------------------------------------------------
        protected override void ReleaseInstance()
        {
            // The whole shutdown is inside try, so a failure here is logged and reported instead
            // of propagating.
            try
            {
                SingletonData<SceneSharedData>.Instance.IsConnected = false;

                // CommunityHandler is closed only while that singleton is not already quitting.
                if (false == Singleton.Component.SingletonComponent<CommunityHandler>.IsQuitting())
                {
                    SingletonComponent<CommunityHandler>.Instance.close();
                }

                BestHTTP.Cookies.CookieJar.Clear();
                m_messege_queue.Clear();
            }
            catch (Exception e)
            {
                string sz = string.Format("WebHandler::ReleaseInstance() err = {0}", e);

                Debug.LogError(sz);
                ExceptionHandler.Instance.SendLog(sz);
            }
        }

        //---------------------------------------------------------------
        public bool IsAliveSession()
        {
            // Returns true only when a non-empty cookie named session exists and the first cookie
            // in the jar has not expired; on true it also marks the shared scene data as
            // connected.
            var lst = CookieJar.GetAll();

            if (lst.Count == 0)
            {
                return false;
            }

            if (lst.Where(e => { return e.Name == "session" && e.Value != string.Empty; }).Count() == 0)
            {
                return false;
            }

            // More than one cookie is reported once and does not change the result.
            if (lst.Count > 1 && bSentCookieCount == false)
            {
                bSentCookieCount = true;

                ExceptionHandler.Instance.SendLog("[WebHandler] Cookie Count is over 1");
            }

            if (lst[0].WillExpireInTheFuture() == false)
            {
                return false;
            }

            // NORMAL state and WillRestart both call this method, so IsConnected is set to true
            // whenever they find a live session.
            SingletonData<SceneSharedData>.Instance.IsConnected = true;

            return true;
        }

        //---------------------------------------------------------------
        public bool HasCookie()
        {
            // Counts any cookie, whatever its name, so READY moves to NORMAL as soon as the jar is
            // non-empty.
            var lst = CookieJar.GetAll();

            if (lst.Count > 0)
            {
                return true;
            }

            return false;
        }

        //---------------------------------------------------------------
        public void WebLogout()
        {
            // Logs out locally only: no request is sent; the method drops the connected flag,
            // closes the community connection and empties the cookie jar.
            SingletonData<SceneSharedData>.Instance.IsConnected = false;
            SingletonComponent<CommunityHandler>.Instance.close();
            CookieJar.Clear();
        }

        //---------------------------------------------------------------
        public void OnLogout()
        {
            var Req = new common.net.msg.web.request.account_logout();
            // Unlike WebLogout, this asks the server to end the session, through
            // HttpProtocolManager rather than this handler's queue, and with no error callback.
            HttpProtocolManager.GetInstance().Request(Req, OnSuccess_Logout, null, true);
        }

        //---------------------------------------------------------------
        void OnSuccess_Logout(common.net.msg.web.response.header response)
        {
            var result = response as common.net.msg.web.response.account_logout;
        }

        //---------------------------------------------------------------
        public void Update()
        {
            // Session state is advanced first, then at most one queued request is sent per frame;
            // three queued requests go out over three frames.
            FlowControl.UpdateState();

            MessageProcessing();
        }

        //---------------------------------------------------------------
        public bool Request(header val, Callback cb)
        {
            // Returns false only for a null header or a null callback; both cases are reported and
            // nothing is queued.
            if (val == null)
            {
                Debug.LogError("request header is not nullable");

                ExceptionHandler.Instance.SendLog("[WebHandler] request header is not nullable");

                return false;
            }

            if (cb == null)
            {
                Debug.LogError("callback is not nullable");

                var Msg = string.Format("[WebHandler] callback is not nullable. uri = '{0}'", val.get_uri_path());

                ExceptionHandler.Instance.SendLog(Msg);

                return false;
            }

            // A second singular request while one is outstanding is not queued and its callback
            // never runs, yet true is returned, so the return value does not show it was dropped.
            if (val.get_transaction_type() == trans.singular)
            {
                if (in_progress)
                {
                    Debug.Log("the message is working on it");
                    var Msg = string.Format("[WebHandler] the message is working on it. uri = '{0}'", val.get_uri_path());

                    ExceptionHandler.Instance.SendLog(Msg);

                    return true;
                }
                // Set at enqueue time, not at send time, so the flag also covers the time spent
                // waiting in the queue.
                in_progress = true;
            }

            // Every queued request carries the current device id, overwriting any value the caller
            // set.
            val.device_uid = SingletonData<SceneSharedData>.Instance.DeviceID;

            m_messege_queue.Enqueue(new wrapped_header(val, cb));

            return true;
        }

        //---------------------------------------------------------------
        public void MessageProcessing()
        {
            if (m_messege_queue.Count == 0) { return; }

            var data = m_messege_queue.Dequeue();

            HttpRequest(data);
        }

        //---------------------------------------------------------------
        void HttpRequest(wrapped_header val)
        {
            // The address is read again for every request, so a server change takes effect on the
            // next send.
            address = ServerIP.GetWebServerIP();

            if( string.IsNullOrEmpty(address) )
            {
                string sz = string.Format("invalid address | type[{0}]", val.m_header.GetType());

                // Each early exit clears in_progress before calling back so the next singular
                // request is not blocked; the callback gets a null response.
                in_progress = false;
                val.m_call_back(result.address_error, null);
                return;
            }

            // A request type the manager does not know yields an empty path and the uri_path_error
            // result.
            var path = m_messege_manager.find_uri_by_type(val.m_header.GetType());
            if (string.IsNullOrEmpty(path))
            {
                string sz = string.Format("path not found | type[{0}]", val.m_header.GetType());

                in_progress = false;
                val.m_call_back(result.uri_path_error, null);
                return;
            }

            // Plain concatenation adds no separator: address "host/" with path "login" gives
            // "host/login", so the slash must come from one side.
            string uri = address + path;

            if (Debug.isDebugBuild)
            {
                Debug.LogFormat("WebHandler::HttpRequest() uri = {0}", uri);
            }


            // The lambda runs when BestHTTP finishes the request, after HttpRequest has returned,
            // and by then the body set below is already attached.
            HTTPRequest request = new HTTPRequest(new Uri(uri), HTTPMethods.Post, (originalRequest, response) =>
            {
                // gets the response corresponding to the request
                WriteLog("--net : recv : " + val.m_header.ToString());

                if (response == null)
                {
                    // no response was received

                    in_progress = false;
                    val.m_call_back(result.network_error, null);
                    return;
                }

                // BestHTTP's IsSuccess is false for error statuses, which fall through to the else
                // branch and report httpstatus_error.
                if (response.IsSuccess)
                {
                    // HTTP response is successfully parsed
                    string ID = string.Empty;
                    {
                        string unpacked_json = response.DataAsText;

                        // Each request class names its own response class through the manager, and
                        // the JSON is read into that class.
                        var type = val.m_header.get_response_type(m_messege_manager);
                        ID = type.ToString();

                        common.net.msg.web.response.header obj = null;

                        bool success = false;
                        try
                        {
                            // The as cast yields null when the result is not a response header; a
                            // body of JSON null also gives null, and both cases become
                            // internal_logic_error below.
                            obj = JsonConvert.DeserializeObject(unpacked_json, type) as common.net.msg.web.response.header;
                            success = true;
                        }
                        catch (System.Exception e)
                        {
                            var sz = string.Format("exception occurred while recieve data proto_id[{0}] | exeption[{1}] inner[{2}] | {3} | {4}"
                                , ID, e.Message, (e.InnerException == null) ? "null" : e.InnerException.Message, e.Source, e.StackTrace
                                );
                            Debug.LogError(sz);
                            ExceptionHandler.Instance.SendLog(sz);

                            // A parse failure shows a restart message box that uses the same
                            // localized text as title and body.
                            string msg = Localization.Instance.GetLocalizeStr("KEY_NETWORK_ERROR_EXCEPTION_RESTART");
                            string title = msg;
                            {
                                Helper_Msgbox.Show_Restart(msg: msg, title: title);
                            }
                        }

                        // Cleared before the callback runs, so the callback itself may start
                        // another singular request.
                        in_progress = false;
                        // When deserialization threw, only a log is sent and the callback is not
                        // invoked for this request.
                        if (success)
                        {
                            if (obj == null)
                            {
                                val.m_call_back(result.internal_logic_error, obj);
                            }
                            else
                            {
                                // The callback receives the server's own result_code, so a parsed
                                // reply can still carry a failure code.
                                val.m_call_back(obj.result_code, obj);
                            }
                        }
                        else
                        {
                            // 언팩에러 !! 처리
                            ExceptionHandler.Instance.SendLog("[WebHandler] failed unpack..");
                        }
                    }
                }
                else
                {
                    // 응답받지 못한 요청에 대한 처리
                    var sz = string.Format("error occurred while http request | status[{0}] message[{1}]", response.StatusCode, response.Message);
                    // A failed status is logged, kept in m_latestLog and passed on as
                    // httpstatus_error with no response object.
                    common.log.error(sz);
                    WebHandler.m_latestLog.Length = 0;
                    WebHandler.m_latestLog.Append(sz);

                    in_progress = false;
                    val.m_call_back(result.httpstatus_error, null);
                }
            });

            // The header is serialized to JSON and attached as UTF-8 bytes for the POST body; this
            // has to happen before Send.
            request.RawData = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(val.m_header));
            request.Send();
            WriteLog("--net : send : " + val.m_header.ToString());
        }

        //---------------------------------------------------------------
        void WriteLog(string sz)
        {
            // _bWriteLog starts true, so send and receive lines are logged unless something turns
            // it off.
            if (true == _bWriteLog)
            {
                Debug.Log(sz);
            }
        }

        //---------------------------------------------------------------
        void MakeFlowContol()
        {
            // READY and NORMAL register their OnUpdate methods and INVALID_SESSION its OnEnter
            // method; NONE has no handlers.
            FlowControl.AddState(StateID.READY, null, this.STATE_READY_OnUpdate, null);
            FlowControl.AddState(StateID.NORMAL, null, this.STATE_NORMAL_OnUpdate, null);
            FlowControl.AddState(StateID.INVALID_SESSION, this.STATE_INVALID_SESSION_OnEnter, null, null);
        }
        #region FlowControl

        //---------------------------------------------------------------
        void STATE_READY_OnUpdate()
        {
            if (HasCookie())
            {
                FlowControl.ChangeState(StateID.NORMAL);
            }
        }
        //---------------------------------------------------------------
        void STATE_NORMAL_OnUpdate()
        {
            // Checked every frame while in NORMAL; a missing, empty or expired session moves the
            // machine to INVALID_SESSION.
            if (IsAliveSession() == false)
            {
                FlowControl.ChangeState(StateID.INVALID_SESSION);
            }
        }

        //---------------------------------------------------------------
        void STATE_INVALID_SESSION_OnEnter()
        {
            // The local session is cleared before LoadTaskMgr.Restart is called, so the restart
            // begins with an empty cookie jar.
            WebLogout();
            LoadTaskMgr.Restart();
        }
        #endregion


        //---------------------------------------------------------------
        public static bool WillRestart()
        {
            // True only when the handler exists and is not quitting, a cookie is present, and the
            // session is not alive; an expired session cookie gives true, an empty jar gives
            // false.
            if (!SingletonComponent<WebHandler>.IsQuitting() 
                && SingletonComponent<WebHandler>.IsValid() 
                && SingletonComponent<WebHandler>.Instance.HasCookie() 
                && !SingletonComponent<WebHandler>.Instance.IsAliveSession()
            )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the session_id value from the session cookie, or an empty string when there is
        /// none. Each part of the value split on '&amp;' that contains "session_id=" keeps the text
        /// after its first '=': "a=1&amp;session_id=xyz" gives "xyz". Later matches overwrite
        /// earlier ones.
        /// </summary>
        public string session_id()
        {
            var lst = CookieJar.GetAll();

            if( lst.Count == 0 )
            {
                return string.Empty;
            }

            if( lst.Where(e=> { return e.Name == "session" && e.Value != string.Empty; }).Count() == 0 )
            {
                return string.Empty;
            }

            var session_id = string.Empty;

            foreach( var it in lst )
            {
                if( it.Name != "session" )
                {
                    continue;
                }
                it.Value.Split('&').ToList().ForEach(f=> {
                    if (f.IndexOf("session_id=") != -1)
                    {
                        session_id = f.Split('=')[1];
                    }
                });
            }


            return session_id;
        }

        /// <summary>
        /// Runs the same presence test as IsAliveSession and session_id, but without the expiry
        /// check or the IsConnected side effect.
        /// </summary>
        public bool session_exists()
        {
            var lst = CookieJar.GetAll();

            if( lst.Count == 0 )
            {
                return false;
            }

            if( lst.Where( e=> {  return e.Name == "session" && e.Value != string.Empty; }).Count() == 0 )
            {
                return false;
            }

            return true;
        }
    }
}
