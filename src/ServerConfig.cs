using System;
using UnityEngine;

/// <summary>Game server regions.</summary>
public enum GameServerType
{
	Unknown = 0,
	Global,
}

/// <summary>
/// Server addresses of the selected region. Each comes from an environment variable and defaults
/// to this machine: RENNERA_WEB_SERVER (http://127.0.0.1:8080), RENNERA_GAME_SERVER
/// (tcp://127.0.0.1:2012), RENNERA_COMMUNITY_SERVER (tcp://127.0.0.1:2031), RENNERA_CHAT_SERVER
/// (tcp://127.0.0.1:2041); RENNERA_INSPECTION=1 marks the server under maintenance and
/// RENNERA_INSPECTION_URL is the page shown then.
/// </summary>
public static class ServerConfig
{
	const string KEY_LAST_GAME_SERVER = "last_game_server_type";

	static GameServerType _curGameServerType = GameServerType.Unknown;

	/// <summary>The selected region; setting it keeps it as the last used one.</summary>
	public static GameServerType curGameServerType
	{
		get { return _curGameServerType; }
		set
		{
			_curGameServerType = value;
			PlayerPrefs.SetInt(KEY_LAST_GAME_SERVER, (int)value);
		}
	}

	public static GameServerType LoadLastServiceGameServer()
	{
		int value = PlayerPrefs.GetInt(KEY_LAST_GAME_SERVER, (int)GameServerType.Unknown);
		return Enum.IsDefined(typeof(GameServerType), value) ? (GameServerType)value : GameServerType.Unknown;
	}

	static string Setting(string _name, string _default)
	{
		string value = Environment.GetEnvironmentVariable(_name);
		return string.IsNullOrEmpty(value) ? _default : value;
	}

	/// <summary>Match (game) server, "tcp://host:port".</summary>
	public static string CurGameServerIP()
	{
		return Setting("RENNERA_GAME_SERVER", "tcp://127.0.0.1:2012");
	}

	/// <summary>Web server base address; request paths are appended to it.</summary>
	public static string CurSecondGameServerIP()
	{
		return Setting("RENNERA_WEB_SERVER", "http://127.0.0.1:8080/");
	}

	public static string CurCommunityServerIP()
	{
		return Setting("RENNERA_COMMUNITY_SERVER", "tcp://127.0.0.1:2031");
	}

	public static string CurChatServerIP()
	{
		return Setting("RENNERA_CHAT_SERVER", "tcp://127.0.0.1:2041");
	}

	public static bool IsCurrentServerInspection()
	{
		return Setting("RENNERA_INSPECTION", "0") == "1";
	}

	public static string GetCurrentServerInspectionURL()
	{
		return Setting("RENNERA_INSPECTION_URL", string.Empty);
	}
}
