using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

// What every fixture looks up: the repository's Data folder (the shipped game data) and a free local port.
public static class TestData
{
	public static string RepoData()
	{
		for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
			if (Directory.Exists(Path.Combine(d.FullName, "Data", "RenneRaRes")))
				return Path.Combine(d.FullName, "Data");
		throw new DirectoryNotFoundException("Data");
	}

	public static int FreePort()
	{
		var free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		return port;
	}
}
