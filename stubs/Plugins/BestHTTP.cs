// Stand-in for the BestHTTP plug-in (patched fork) as the project calls it: real HTTP through HttpClient, cookies kept in a CookieContainer, finished callbacks run on the frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using BestHTTP.Cookies;

namespace BestHTTP
{
    public enum HTTPMethods { Get, Post }

    public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);

    public class HTTPRequest
    {
        static readonly HttpClient client = new HttpClient(new HttpClientHandler { UseCookies = false });
        readonly Uri uri;
        readonly HTTPMethods method;
        readonly OnRequestFinishedDelegate callback;
        public byte[] RawData;

        public HTTPRequest(Uri uri, HTTPMethods method, OnRequestFinishedDelegate callback)
        {
            this.uri = uri; this.method = method; this.callback = callback;
        }

        // A failed exchange (no reply) gives the callback a null response, as the callers expect.
        public async void Send()
        {
            // Send returns nothing here, while the plug-in's Send returns the request itself.
            PluginLoop.Ensure();
            HTTPResponse response = null;
            try
            {
                var msg = new HttpRequestMessage(method == HTTPMethods.Post ? HttpMethod.Post : HttpMethod.Get, uri);
                if (RawData != null) msg.Content = new ByteArrayContent(RawData);
                var cookie = CookieJar.Header(uri);
                if (cookie != "") msg.Headers.Add("Cookie", cookie);
                var res = await client.SendAsync(msg).ConfigureAwait(false);
                if (res.Headers.TryGetValues("Set-Cookie", out var set)) CookieJar.Set(uri, set);
                response = new HTTPResponse((int)res.StatusCode, res.ReasonPhrase, await res.Content.ReadAsByteArrayAsync().ConfigureAwait(false));
            }
            catch (Exception) { }
            PluginLoop.Post(() => callback?.Invoke(this, response));
        }
    }

    public class HTTPResponse
    {
        internal HTTPResponse(int status, string message, byte[] data) { StatusCode = status; Message = message; Data = data; }
        public int StatusCode { get; }
        public string Message { get; }
        public byte[] Data { get; }
        public bool IsSuccess => (StatusCode >= 200 && StatusCode < 300) || StatusCode == 304;
        public string DataAsText => Encoding.UTF8.GetString(Data);
    }
}

namespace BestHTTP.Cookies
{
    public class Cookie
    {
        readonly System.Net.Cookie c;
        internal Cookie(System.Net.Cookie c) { this.c = c; }
        public string Name => c.Name;
        public string Value => c.Value;
        public bool WillExpireInTheFuture() => !c.Expired && (c.Expires == DateTime.MinValue || c.Expires > DateTime.Now);
    }

    public static class CookieJar
    {
        static System.Net.CookieContainer jar = new System.Net.CookieContainer();
        static readonly HashSet<Uri> sites = new HashSet<Uri>();

        internal static string Header(Uri uri) { lock (sites) return jar.GetCookieHeader(uri); }

        internal static void Set(Uri uri, IEnumerable<string> headers)
        {
            lock (sites)
            {
                sites.Add(new Uri(uri, "/"));
                foreach (var h in headers) try { jar.SetCookies(uri, h); } catch (System.Net.CookieException) { }
            }
        }

        public static List<Cookie> GetAll()
        {
            lock (sites) return sites.SelectMany(u => jar.GetCookies(u).Cast<System.Net.Cookie>()).Select(c => new Cookie(c)).ToList();
        }

        public static void Clear() { lock (sites) { jar = new System.Net.CookieContainer(); sites.Clear(); } }
    }
}

namespace BestHTTP.PlatformSupport.TcpClient.General
{
    // The fork's connect hook. HttpClient opens its own connections, so the hook is kept for its subscriber (ServerIP) and not raised.
    public class TcpClient : System.Net.Sockets.TcpClient
    {
        public static event Action<TcpClient, Uri, int> requestCustomConnect;
    }
}

namespace BestHTTP.Extensions
{
    public static class Extensions
    {
        public static int ToInt32(this string str, int defaultValue = 0) => int.TryParse(str, out var v) ? v : defaultValue;
    }
}
