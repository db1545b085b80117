using UnityEngine;
using RenneRa.Window;

/// <summary>
/// Data kept across scene loads: who this client is, which scene is current and the game
/// server to enter (set from the lobby, read by the game scene).
/// </summary>
public class SceneSharedData : Singleton.Data.SingletonData<SceneSharedData>
{
	public enum SceneType
	{
		None,
		Lobby,
		Game,
	}

	const string KEY_DEVICE_ID = "device_id";

	public SceneType CurSceneType = SceneType.None;
	public bool IsLobbyScene { get { return CurSceneType == SceneType.Lobby; } }
	public bool IsGameScene { get { return CurSceneType == SceneType.Game; } }

	public long MyID = 0;
	public bool IsConnected = false;
	public bool IsClub = false;

	public Network.Game.ConnectionInfo GameSrvInfo = null;
	public int GameInfoID = 0;

	public bool IsTutorial = false;
	public int TutorialChapter = 0;

	string _deviceID = null;

	/// <summary>An id made once for this device and kept in PlayerPrefs.</summary>
	public string DeviceID
	{
		get
		{
			if (string.IsNullOrEmpty(_deviceID))
			{
				_deviceID = PlayerPrefs.GetString(KEY_DEVICE_ID);
				if (string.IsNullOrEmpty(_deviceID))
				{
					_deviceID = System.Guid.NewGuid().ToString("N");
					PlayerPrefs.SetString(KEY_DEVICE_ID, _deviceID);
					PlayerPrefs.Save();
				}
			}
			return _deviceID;
		}
	}

	/// <summary>Shows a server notice for _sec seconds in the notice window of the current scene.</summary>
	public void SetNotify(string _msg, float _sec)
	{
		if (IsLobbyScene)
		{
			WindowOutGameManager mgr = AbstractGlobalInstance<WindowOutGameManager>.Get();
			UI_PopUpWindow_Notice wnd = (null != mgr) ? mgr.GetWindow(WindowID.POPUP_WINDOW_OUTGAME_NOTICE) as UI_PopUpWindow_Notice : null;
			if (null != wnd)
			{
				mgr.ShowWindowLobby(wnd.WndID, false);
				wnd.Init(_msg, _sec);
			}
		}
		else if (IsGameScene)
		{
			WindowInGameManager mgr = AbstractGlobalInstance<WindowInGameManager>.Get();
			UI_PopupWindow_InGame_Notice wnd = (null != mgr) ? mgr.GetWindow(WindowID.POPUP_WINDOW_INGAME_NOTICE) as UI_PopupWindow_InGame_Notice : null;
			if (null != wnd)
			{
				mgr.ShowWindowInGame(wnd.WndID, false);
				wnd.Init(_msg, _sec);
			}
		}
	}
}
