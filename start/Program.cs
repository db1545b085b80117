// Start program: plays the Unity player's part and no more. The scenes are not in the sources, so
// it says which root components each scene holds, in build order; then it loads the first scene
// and runs the engine stand-in's frame loop until the program quits. The boot scene creates the
// component singletons each time it loads (also after a restart, which reloads scene 0).
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
	public static void AddScenes()
	{
		Resources.provider = PlaceholderPrefabs.Provide;
		SceneManager.AddScene("RenneRa_Patch", () =>
		{
			ComponentSingletons.CreateInstances();
			new GameObject("PatchUI").AddComponent<PatchUI>();
			BundleDownloader.CreateInstance();
		});
		SceneManager.AddScene("RenneRa_Lobby", () =>
		{
			GameObject lobby = new GameObject("Lobby");
			lobby.AddComponent<LobbyController>();
			lobby.AddComponent<LobbyManager>();
		});
		SceneManager.AddScene("RenneRa_Game", () => new GameObject("GameController").AddComponent<GameController>());
		SceneManager.AddScene("RenneRa_Restart", () => new GameObject("RestartApp").AddComponent<RestartApp>());
	}

	public static void Main()
	{
		AddScenes();
		Application.LoadLevel(0);
		EngineLoop.RunFrames(int.MaxValue);
	}
}
