using System.Collections;
using UnityEngine;
using RenneRa.Window;

/// <summary>
/// Root of the lobby scene. LoadTask_WaitInLobby waits for it and runs InitializeAsync: game
/// data, the lobby managers and windows, then the login window on the first entry, or the lobby
/// itself, with the account sent again (account_relogin), when coming back from a game.
/// </summary>
public class LobbyController : MonoBehaviour
{
	public static LobbyController Instance { get; private set; }

	/// <summary>Loading text of the lobby scene, when it has one.</summary>
	public UIWindow_Patch patchWindow = null;

	void Awake()
	{
		Instance = this;
	}

	void OnDestroy()
	{
		if (this == Instance)
			Instance = null;
	}

	public void SetPatchMessage(UIWindow_Patch.DoingTxt _doing, string _param)
	{
		if (null != patchWindow)
			patchWindow.SetDoingText(_doing, _param);
	}

	public IEnumerator InitializeAsync()
	{
		SetPatchMessage(UIWindow_Patch.DoingTxt.GAMEINIT, "GameDB");
		if (!common.util.singleton<common.GameDB>.instance.initialized)
			common.util.singleton<common.GameDB>.instance.initialize(new GameDB_Loader());
		yield return null;

		LobbyCamera.CreateInstance();
		LobbyRTMgr.CreateInstance();
		GameDiceManager.CreateInstance();
		MostTopWindowRoot.CreateMostTopWindows_ForLobby();

		WindowOutGameManager.CreateInstance();
		WindowOutGameManager windows = AbstractGlobalInstance<WindowOutGameManager>.Get();
		yield return windows.IEnumInitializeAsync();
		// The windows' own code reads LobbyUI only once the lobby windows exist (or not at all).
		LobbyUI.CreateInstance();
		yield return windows.IEnumInitialize_AfterAwake_Async();

		if (Singleton.Component.SingletonComponent<LoadTaskMgr>.Instance.isFirstLobby)
		{
			windows.ShowWindowLobby(WindowID.MAIN_WINDOW_LOGIN, false);
			UI_Window_Main_Login login = windows.GetWindow(WindowID.MAIN_WINDOW_LOGIN) as UI_Window_Main_Login;
			if (null != login)
			{
				login.SetWindowData();
				Debug.LogFormat("Login window shown: {0}", login.IsShown);
			}
		}
		else
		{
			// Back from a game: the account as the server holds it now, then the lobby.
			Network.Web.Client.HttpProtocolManager.GetInstance().Request(new common.net.msg.web.request.account_relogin(), _response =>
			{
				AbstractGlobalInstance<LobbyManager>.Get().SetAccountData(_response as common.net.msg.web.response.account_relogin);
				AbstractGlobalInstance<LobbyManager>.Get().EntryToTheLobby();
			});
		}
	}
}
