// Stand-in servers: starts the servers named on the command line (e.g. "web" or "web=DATA_FOLDER") and runs until killed.
using System.Threading;

namespace Servers
{
    static class Program
    {
        static void Main(string[] args)
        {
            foreach (string arg in args)
            {
                string[] part = arg.Split('=', 2);
                string value = part.Length > 1 ? part[1] : null;
                switch (part[0])
                {
                    case "web": new WebServer(value).Start(); break;
                    case "community": JsonServer.Run(new CommunityServer(), ServerConfig.CurCommunityServerIP(), value); break;
                    case "chat": JsonServer.Run(new ChatServer(), ServerConfig.CurChatServerIP(), value); break;
                    case "game": GameServer.Run(value); break;
                }
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
