/*
 * Describes the game server to join (host, port, stage id and a reenter flag) and turns the host
 * into an IP string for connecting.
 */
using System;
using System.Linq;

namespace Network.Game
{
    public class ConnectionInfo
    {
        /// <summary>
        /// 접속할 서버의 IP 혹은 DNS Server 입니다. (http://~ 는 포함되지 않음)
        /// </summary>
        public string IP_or_DNS = string.Empty;

        /// <summary>
        /// 접속할 서버의 PORT 입니다.
        /// </summary>
        public ushort PORT;

        /// <summary>
        /// 접속할 게임서버ID입니다. ( anon 즉, uid 값이며 1 보다 큰수 )
        /// </summary>
        public long StageUID = -1;

        public bool Reenter;

        public ConnectionInfo(string IP, ushort PORT, long StageUID)
        {
            this.IP_or_DNS = IP;
            this.PORT = PORT;
            this.StageUID = StageUID;
        }

        public string GetIPAddress()
        {
            UnityEngine.Debug.LogFormat("ConnectionInfo::GetIPAddress() request IP_or_DNS = '{0}'", IP_or_DNS);
            if ( string.IsNullOrEmpty(IP_or_DNS))
            {
                UnityEngine.Debug.LogErrorFormat("Failed resolve IP_or_DNS is invalid. IP_or_DNS = '{0}'", IP_or_DNS);
                return null;
            }

            if (ServerIP.IsPrivateService())
            {
                return IP_or_DNS;
            }

            string url = IP_or_DNS;
            if (!url.ToLower().Contains("http://"))
            {
                url = string.Format("http://{0}:{1}",IP_or_DNS, PORT);
            }

            System.Net.IPAddress iPAddress = NetAddressInfo.ResolvedIPAddress(url);
            if (null == iPAddress)
            {
                UnityEngine.Debug.LogErrorFormat("Failed resolve ip address. used = '{0}'", url);
                return null;
            }

            return iPAddress.ToString();
        }

        public void Reset()
        {
            this.IP_or_DNS = string.Empty;
            this.PORT = 0;
            this.StageUID = -1;
            this.Reenter = false;
        }

        /// <summary>
        /// Only the host and a non-zero port are checked; StageUID and Reenter don't affect the
        /// result.
        /// </summary>
        public bool ValidateConnectionInfo()
        {
            if( this.IP_or_DNS == string.Empty )
                return false;

            if( this.PORT == 0 )
                return false;

            return true;
        }
    }
}
