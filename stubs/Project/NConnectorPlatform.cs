// Stand-ins for the native (Android / iOS) plug-in bridges and OS functions. This host is a PC:
// every permission is held, no launch intent is passed, toasts go to the log, and DNS is
// resolved by .NET.
using System.Linq;
using System.Net;
using System.Net.Sockets;
using UnityEngine;

public class NConnectorAndroid : Singleton.Component.SingletonComponent<NConnectorAndroid>
{
	public void Initialize() { }
	public void ShowToast(string _msg, int _duration) { Debug.Log("Toast: " + _msg); }
	public void RequestIntentParam() { }
	public string GetPersistenceDataPath() { return Application.persistentDataPath; }
	public bool HasPermission(int _permission) { return true; }
	public bool ReqGetShouldShowPermission(int _permission) { return false; }
	public bool ReqPermission(int _permission, string _name, string _msg, string _positive) { return false; }
	public void ShowDetailSetting(int _permission, string _name, string _msg, string _positive) { }

	public string GetIpAddressByDNS(string _host_name_or_url)
	{
		try
		{
			IPAddress address = Dns.GetHostAddresses(_host_name_or_url).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
			return (null != address) ? address.ToString() : string.Empty;
		}
		catch (SocketException)
		{
			return string.Empty;
		}
	}
}

public class NConnectorIOS : Singleton.Component.SingletonComponent<NConnectorIOS>
{
}

public class OSFunctions : Singleton.Component.SingletonComponent<OSFunctions>
{
}
