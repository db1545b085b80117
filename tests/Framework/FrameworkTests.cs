using System;
using System.IO;
using UnityEngine;
using Xunit;

// The client's start and the framework services it rests on, run on the engine stand-in.
[Collection("Engine")]
public class FrameworkTests
{
	static void UseData(string _data_path)
	{
		EngineLoop.Reset();
		AbleInstance.isAble = true;
		Application.dataPath = _data_path;
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "rennera-tests-" + Guid.NewGuid().ToString("N"));
		BundleMgr.UnloadUnusedAssetBundles();
	}

	// Start: boot singletons, patch step, lobby scene with its managers and windows, up to the login window
	// with no exception logged; game tables come from the data folder.
	[Fact]
	public void Start_PassesPatchStep_AndReachesLobby()
	{
		UseData(TestData.RepoData());
		Program.AddScenes();
		Application.LoadLevel(0);
		TextWriter err = Console.Error;
		var log = new StringWriter();
		Console.SetError(log);
		float step = EngineLoop.step;
		EngineLoop.step = 0.02f;
		bool reached;
		try
		{
			reached = EngineLoop.RunUntil(() => true == UnityEngine.Object.FindObjectOfType<UI_Window_Main_Login>()?.IsShown, 60f);
		}
		finally { Console.SetError(err); EngineLoop.step = step; }

		Assert.True(reached);
		Assert.DoesNotContain("Exception:", log.ToString());
		Assert.True(SceneSharedData.Instance.IsLobbyScene);
		Assert.True(Singleton.Component.SingletonComponent<Network.Web.WebHandler>.IsValid());
		Assert.True(common.util.singleton<common.GameDB>.instance.initialized);
		Assert.NotNull(ResourceMgr.Instance.Load<TextAsset>(ResourceMgr.ResType.GAMEDB, "Block"));
		Assert.Null(ResourceMgr.Instance.Load<TextAsset>(ResourceMgr.ResType.GAMEDB, "NoSuchTable"));
	}

	// Localized text: the current language's table, arguments formatted in, a missing key shown as itself.
	[Theory]
	[InlineData("HELLO", new object[] { "Kim" }, "Hi Kim")]
	[InlineData("NOT_THERE", new object[0], "NOT_THERE")]
	public void Localization_GetLocalizeStr(string _key, object[] _args, string _expected)
	{
		string dir = Path.Combine(Path.GetTempPath(), "rennera-loc-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Path.Combine(dir, "RenneRaRes", "Localization"));
		File.WriteAllText(Path.Combine(dir, "RenneRaRes", "Localization", "ENGLISH.json"), "{\"HELLO\":\"Hi {0}\"}");
		UseData(dir);

		Localization.Instance.SetLanguage(Language.ENGLISH);

		Assert.Equal(_expected, Localization.Instance.GetLocalizeStr(_key, _args));
	}
}
