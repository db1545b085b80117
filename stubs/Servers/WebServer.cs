// Stand-in web API server (not the game's server): HTTP on 127.0.0.1 at the port of the client's web address setting
// (ServerConfig.CurSecondGameServerIP, RENNERA_WEB_SERVER). For each [uri] the message registry knows, a POST is answered
// with the paired response class as JSON: result_code success, or the tester's data from DATA_FOLDER/<uri>.json where that
// file exists. The log-in requests get the "session" cookie that WebHandler reads; without the tester's file, the re-login
// (api/account/relogin) is answered with the account of the last log-in reply. No payment is ever made here: without
// the tester's file, the real-cash purchase requests (check_buy, buy_dia) are refused as unpaid (receipt check failed).
// Received keeps the last request body of each uri, for the tester to read.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using common.net.msg.web;
using request = common.net.msg.web.request;
using Newtonsoft.Json;

namespace Servers
{
    public sealed class WebServer : IDisposable
    {
        readonly manager registry = new manager();
        readonly HttpListener listener = new HttpListener();
        readonly string dataFolder;
        string logIn;
        public readonly ConcurrentDictionary<string, string> Received = new ConcurrentDictionary<string, string>();

        public WebServer(string _data_folder)
        {
            dataFolder = _data_folder;
            registry.initialize(typeof(manager).Assembly);
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", new Uri(ServerConfig.CurSecondGameServerIP()).Port));
        }

        public void Start()
        {
            listener.Start();
            Task.Run(Serve);
        }

        public void Dispose()
        {
            listener.Close();
        }

        async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                try { Answer(context); }
                catch (Exception e) { Console.Error.WriteLine("[web] " + e); context.Response.StatusCode = 500; }
                context.Response.Close();
            }
        }

        void Answer(HttpListenerContext _context)
        {
            string uri = _context.Request.Url.AbsolutePath.TrimStart('/');
            request.header prototype = registry.find_request_message_by_uri(uri);
            if (_context.Request.HttpMethod != "POST" || prototype == null)
            {
                _context.Response.StatusCode = 404;
                return;
            }

            using (var body_in = new StreamReader(_context.Request.InputStream, Encoding.UTF8))
                Received[uri] = body_in.ReadToEnd();
            Type type = registry.find_message_pair(prototype.GetType());
            string file = dataFolder == null ? null : Path.Combine(dataFolder, uri + ".json");
            bool tester = file != null && File.Exists(file);
            string json = tester ? File.ReadAllText(file) : prototype is request.account_relogin ? logIn : null;
            object answer = null != json
                ? JsonConvert.DeserializeObject(json, type)
                : Activator.CreateInstance(type);
            if (!tester && (prototype is request.check_buy || prototype is request.buy_dia))
            {
                ((common.net.msg.web.response.header)answer).result_code = result.failed_to_buy_product_receipt_validation_failure;
            }

            if (prototype is request.account_login || prototype is request.account_login_dev || prototype is request.account_relogin)
            {
                _context.Response.Headers.Add("Set-Cookie", "session=session_id=" + Guid.NewGuid().ToString("N") + "; Path=/");
            }

            string text = JsonConvert.SerializeObject(answer);
            if (prototype is request.account_login || prototype is request.account_login_dev)
                logIn = text;
            byte[] body = Encoding.UTF8.GetBytes(text);
            _context.Response.ContentType = "application/json";
            _context.Response.OutputStream.Write(body, 0, body.Length);
        }
    }
}
