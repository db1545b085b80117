/*
 * Parses "host:port" text, resolves host names to a single IPAddress, and keeps a list of such
 * endpoints to pick from by first entry, random choice or shard key. ResolveDNS uses two separate
 * paths on the same string. ParseAddressInfo takes the port from after the last colon, while
 * GetURI and ResolvedIPAddress turn the string into a Uri and resolve its Host, so the input must
 * work both as "host:port" and as an absolute URI. Literal IPs come back without any lookup.
 * NetAddressInfoList.Init keeps only the entries that both parse and resolve.
 */
using System.Net;
using System.Net.Sockets;
using UnityEngine;

public class NetAddressInfo
{
    public string address;
    public int port;

    public NetAddressInfo()
    {
    }

    public override string ToString()
    {
        return string.Format( "{0}:{1}", address, port);
    }

    /// <summary>
    /// Reading Socket.OSSupportsIPv6 is wrapped so that any exception on the platform gives false
    /// instead of propagating.
    /// </summary>
    public static bool IsSupportsIPv6()
    {
        try
        {
            return Socket.OSSupportsIPv6;
        }
        catch (System.Exception )
        {
        }

        return false;
    }

    public static System.Net.IPAddress ResolveDNS(string _url, out string _ip, out ushort _port)
    {
        _ip = string.Empty;
        _port = 0;
        Debug.LogFormat("NetAddressInfo::ResolveDNS() Start");

        NetAddressInfo result = NetAddressInfo.ParseAddressInfo(_url);
        if (null == result)
        {
            Debug.LogErrorFormat("Invalid host. used = '{0}'", _url);
            return null;
        }

        System.Net.IPAddress iPAddress = NetAddressInfo.ResolvedIPAddress(_url);
        if (null == iPAddress)
        {
            Debug.LogErrorFormat("Failed resolve ip address. used = '{0}'", _url);
            return null;
        }

        _ip = iPAddress.ToString();
        _port = (ushort)result.port;

        Debug.LogFormat("NetAddressInfo::ResolveDNS() End\n url = {0}\n IPAddress = {1}\n ip = {2}\n port = {3}", _url, iPAddress, _ip, _port);

        return iPAddress;
    }

    /// <summary>
    /// Splits at the last colon, so only the final colon separates host from port; the host is
    /// trimmed and must not be empty. Text after a '/' in the port part is dropped, so
    /// "chat.example.com:7000/lobby" gives host "chat.example.com" and port 7000. Null or empty
    /// input, no colon, a colon at index 0 or a non-numeric port all give null.
    /// </summary>
    public static NetAddressInfo ParseAddressInfo(string address)
    {
        Debug.LogFormat("NetAddressInfo::ParseAddressInfo() url = '{0}'", address);

        if (string.IsNullOrEmpty(address))
        {
            return null;
        }

        // ':' 문자의 index 를 찾습니다.
        int findPortTokenIndex = address.LastIndexOf(':');
        if (findPortTokenIndex <= 0 || findPortTokenIndex >= address.Length)
        {
            return null;
        }

        string host = address.Substring(0, findPortTokenIndex).Trim();
        if (string.IsNullOrEmpty(host))
        {
            return null;
        }

        int port;
        string portStr = address.Substring(findPortTokenIndex + 1);
        int findPortNameSeperatorIndex = portStr.IndexOf('/');
        if (findPortNameSeperatorIndex > 0)
        {
            portStr = portStr.Substring(0, findPortNameSeperatorIndex); // 이름을 입력한 경우 Port만 얻기위해 Seperator 뒷부문 제거
        }
        if (false == int.TryParse(portStr, out port))
        {
            return null;
        }

        var result = new NetAddressInfo { address = host, port = port };
        return result;
    }

    public static System.Net.IPAddress ResolvedIPAddress(string _server_url)
    {
        System.Uri uri = GetURI(_server_url);
        return ResolvedIPAddress(uri);
    }

    /// <summary>
    /// A literal IPv4 or IPv6 host is returned as parsed, with no DNS query. Any other host goes to
    /// NativeDNSResolvedIPAddress first, and to the managed lookup only when that gives null. A
    /// null Uri, an empty Host or any exception during lookup (logged as a warning) gives null.
    /// </summary>
    public static System.Net.IPAddress ResolvedIPAddress(System.Uri _uri)
    {
        Debug.LogFormat("NetAddressInfo::ResolvedIPAddress() url = '{0}'", null == _uri ? "null" : _uri.Host);

        if (null == _uri)
        {
            Debug.LogError("NetAddressInfo::ResolvedIPAddress() Uri is null.");
            return null;
        }

        if (string.IsNullOrEmpty(_uri.Host))
        {
            return null;
        }

        try
        {
            System.Net.IPAddress address = null;
            if (System.Net.IPAddress.TryParse(_uri.Host, out address))
            {
                return address;
            }

            address = NativeDNSResolvedIPAddress(_uri.Host);
            if (null == address)
            {
                address = ManagedDNSResolvedIPAddress(_uri.Host);
            }
            return address;
        }
        catch (System.Exception ex)
        {
            Debug.LogWarning("NetAddressInfo::ResolvedIPAddress() error = " + ex);
        }

        return null;
    }

    public static System.Uri GetURI(string _url)
    {
        if (string.IsNullOrEmpty(_url))
        {
            return null;
        }

        System.Uri uri = null;

        // ':' 문자의 index 를 찾습니다.
        string strUrlTemp = _url;
        int findPortTokenIndex = _url.LastIndexOf(':');
        if (findPortTokenIndex > 10)
        {
            // dns 포트제거 http://dns:8080 -> http://dns
            strUrlTemp = strUrlTemp.Substring(0, findPortTokenIndex);
        }

        try
        {
            uri = new System.Uri(strUrlTemp);
        }
        catch (System.Exception ex)
        {
            UnityEngine.Debug.LogErrorFormat("ServerIP::GetURI() invliad dns. try = '{0}'\n error : {1}", _url, ex);
            return null;
        }

        return uri;
    }


    static System.Net.IPAddress NativeDNSResolvedIPAddress(string serverNameOrURL)
    {
        Debug.LogFormat("NetAddressInfo::NativeDNSResolvedIPAddress() url = {0}", serverNameOrURL);

        return null;
    }

    /// <summary>
    /// A single address is returned whatever its family. With several, the wildcard addresses are
    /// skipped and the first IPv4 or IPv6 entry in DNS order wins. Lookup exceptions propagate to
    /// ResolvedIPAddress, which catches them.
    /// </summary>
    static System.Net.IPAddress ManagedDNSResolvedIPAddress(string serverNameOrURL)
    {
        System.Net.IPAddress[] ipAddresses = System.Net.Dns.GetHostAddresses(serverNameOrURL);
        if (null != (ipAddresses) && (ipAddresses.Length > 0))
        {
            if (ipAddresses.Length == 1)
            {
                return ipAddresses[0];
            }

            foreach (System.Net.IPAddress adr in ipAddresses)
            {
                if ((adr.Equals(System.Net.IPAddress.Any)) || (adr.Equals(System.Net.IPAddress.IPv6Any)))
                {
                    continue;
                }

                if ((adr.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    || (adr.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6))
                {
                    return adr;
                }
            }
        }

        return null;
    }
}

public class NetAddressInfoList
{
    private System.Collections.Generic.List<NetAddressInfo> _address =
        new System.Collections.Generic.List<NetAddressInfo>();

    public NetAddressInfoList()
    {
    }

    /// <summary>
    /// Returns the live internal list, so a caller's changes affect later picks.
    /// </summary>
    public System.Collections.Generic.List<NetAddressInfo> GetAddressList()
    {
        return _address;
    }

    public NetAddressInfo GetAddressFirst()
    {
        if (_address.Count <= 0)
        {
            return null;
        }

        return _address[0];
    }

    public NetAddressInfo GetAddressRandom()
    {
        if (_address.Count <= 0)
        {
            return null;
        }

        // Random.Next() is never negative, so the modulo stays in range; a new Random is created
        // on each call.
        int index = new System.Random().Next() % _address.Count;
        return _address[index];
    }

    public NetAddressInfo GetAddressShard(ulong shardKey)
    {
        if (_address.Count <= 0)
        {
            return null;
        }

        // Only the low 16 bits of the key count: with three entries, key 0x10005 masks to 5 and
        // picks index 5 % 3 = 2.
        int index = (int)(shardKey & 0xFFFF) % _address.Count;
        return _address[index];
    }

    /// <summary>
    /// The list is cleared first, so a false result always leaves it empty. Input is
    /// comma-separated, as in "a.example.com:7000,b.example.com:7001". Any entry that fails to
    /// parse, or whose host ResolvedIPAddress cannot resolve, is skipped without notice. The method
    /// returns true only if at least one entry remains.
    /// </summary>
    public bool Init(string addressList)
    {
        UnityEngine.Debug.LogFormat("NetAddressInfoList::Init() url = '{0}'", addressList);

        _address.Clear();

        if (string.IsNullOrEmpty(addressList))
        {
            return false;
        }

        string[] addresses = addressList.Split(',');
        foreach (var address in addresses)
        {
            var info = NetAddressInfo.ParseAddressInfo(address);
            if (null != info && null != NetAddressInfo.ResolvedIPAddress(info.address))
            {
                _address.Add(info);
            }
        }

        if (_address.Count <= 0)
        {
            return false;
        }

        return true;
    }
}
