using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using common.net.msg.web;
using Newtonsoft.Json;
using UnityEngine;
using response = common.net.msg.web.response;

// The stand-in web server on a free port, set as the client's web address; it answers each uri with the data
// the test writes for it.
public abstract class WebServerTests : IDisposable
{
	protected readonly string data = Path.Combine(Path.GetTempPath(), "rennera-web-" + Guid.NewGuid().ToString("N"));
	protected readonly Servers.WebServer server;

	protected WebServerTests()
	{
		var free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		Environment.SetEnvironmentVariable("RENNERA_WEB_SERVER", "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/");
		free.Stop();
		server = new Servers.WebServer(data);
		server.Start();
	}

	public void Dispose()
	{
		server.Dispose();
		EngineLoop.Reset();
		AbleInstance.isAble = true;
		EngineLoop.step = 0;
	}

	// The stand-in answers the uri of T with _answer.
	protected void Answer<T>(object _answer) where T : response.header
	{
		var uri = (uriAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(uriAttribute));
		string file = Path.Combine(data, uri.path + ".json");
		Directory.CreateDirectory(Path.GetDirectoryName(file));
		File.WriteAllText(file, JsonConvert.SerializeObject(_answer));
	}

	protected static string RepoData()
	{
		for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
			if (Directory.Exists(Path.Combine(d.FullName, "Data", "RenneRaRes")))
				return Path.Combine(d.FullName, "Data");
		throw new DirectoryNotFoundException("Data");
	}
}
