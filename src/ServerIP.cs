/*
 * Chooses and resolves server endpoints. The game-server choice falls back to a default when none
 * was saved, and each Get...ServerIP method asks ServerConfig for a host and resolves it through
 * NetAddressInfo. A static hook makes BestHTTP's TcpClient connect to every DNS address of a host,
 * not just one.
 */
using UnityEngine;
using System.Net;
using System.Net.Sockets;
using System;
using System.Collections.Generic;
using BestHTTP.PlatformSupport.TcpClient.General;

public class ServerIP
{
    public enum ServiceType
    {
        // 비어있는 상태
        NONE,

        // 로컬 
        LOCAL,
        // 개발서버 
        DEV,
        // 라이브서버 
        PUBLIC,
        // 개인서버 테스트
        DRABEBEX,
        TORLAVEX,
        DEV_QA,

        VALDEVEL,

        CLUB,
    }

    private static List<IPAddress> customAddrList = new List<IPAddress>();
    private static ServiceType _forceServiceTypeInEditor = ServiceType.NONE;

    /// <summary>
    /// Runs once, before the type is first used, so the connect hook is only in place after some
    /// ServerIP member has been touched.
    /// </summary>
    static ServerIP()
    {
        BestHTTP.PlatformSupport.TcpClient.General.TcpClient.requestCustomConnect += OnRequestCustomConnect;
    }

    ~ServerIP()
    {
        BestHTTP.PlatformSupport.TcpClient.General.TcpClient.requestCustomConnect -= OnRequestCustomConnect;
    }

    /// <summary>
    /// Dns.GetHostAddresses resolves the host name to all of its addresses, and Connect receives
    /// the whole array with the given port; a failed lookup throws before Connect is reached.
    /// </summary>
    private static void OnRequestCustomConnect(BestHTTP.PlatformSupport.TcpClient.General.TcpClient _tcp_instance, Uri _uri, int _port)
    {
        IPAddress[] addrList = Dns.GetHostAddresses(_uri.Host);
        _tcp_instance.Connect(addrList, _port);
    }

    public static void SetEditorServerIP(ServiceType _new_service_type)
    {
        _forceServiceTypeInEditor = _new_service_type;
    }

    public static GameServerType GetSelectedGameServer()
    {
        GameServerType last_used_game_server_type = ServerConfig.LoadLastServiceGameServer();

        // Unknown means nothing was saved, so the default, Global, is used instead.
        if (last_used_game_server_type == GameServerType.Unknown)
        {
            last_used_game_server_type = GetDefaultGameServer();
        }

        return last_used_game_server_type;
    }

    private static GameServerType GetDefaultGameServer()
    {
        return GameServerType.Global;
    }

    public static void ShowAddress()
    {
    }

    public static bool IsPrivateService()
    {
        return false;
    }
    
    public static IPAddress GetMatchServerIP(out string _ip, out ushort _port)
    {
        _ip = "192.168.10.86";
        _port = 2012;

        // ResolveDNS takes the out arguments as out too, so the preset values above are replaced
        // by whatever it assigns; the same holds for the community and chat lookups below.
        return NetAddressInfo.ResolveDNS(ServerConfig.CurGameServerIP(), out _ip, out _port);
    }

    public static string GetWebServerIP()
    {
        return ServerConfig.CurSecondGameServerIP();
    }

    public static IPAddress GetCommunityServerIP(out string _ip, out ushort _port)
    {
        _ip = "192.168.10.86";
        _port = 2031;

        return NetAddressInfo.ResolveDNS(ServerConfig.CurCommunityServerIP(), out _ip, out _port);
    }

    public static IPAddress GetChatServerIP(out string _ip, out ushort _port)
    {
        _ip = "192.168.10.86";
        _port = 2041;

        return NetAddressInfo.ResolveDNS(ServerConfig.CurChatServerIP(), out _ip, out _port);
    }
}
