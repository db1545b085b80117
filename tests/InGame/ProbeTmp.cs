using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[Collection("Engine")]
public class ProbeTmp
{
	static UnityEngine.Object Prov(string path, Type type)
	{
		if (type != typeof(GameObject)) return null;
		string name = Path.GetFileName(path);
		var asm = typeof(GameController).Assembly;
		var t = asm.GetType(name) ?? asm.GetType(name.Replace("UIWindow_", "UI_Window_"));
		var go = new GameObject(name);
		go.AddComponent<RectTransform>();
		if (t != null && typeof(Component).IsAssignableFrom(t)) go.AddComponent(t);
		else Console.Error.WriteLine("PROV no class for " + path);
		return go;
	}
	[Fact]
	public void Probe()
	{
		var err = new StringWriter();
		var old = Console.Error; Console.SetError(err);
		var oldo = Console.Out; Console.SetOut(err);
		try
		{
			EngineLoop.Reset();
			EngineLoop.step = 0.05f;
			for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
				if (Directory.Exists(Path.Combine(d.FullName, "Data", "RenneRaRes"))) { Application.dataPath = Path.Combine(d.FullName, "Data"); break; }
			Program.AddScenes(); Resources.provider = Prov;
			SceneSharedData.Instance.MyID = 11;
			SceneSharedData.Instance.GameSrvInfo = null;
			SceneSharedData.Instance.IsTutorial = true;
			SceneSharedData.Instance.TutorialChapter = 1;
			SceneManager.LoadScene("RenneRa_Game");
			EngineLoop.RunFrames(40);
			var tm = AbstractGlobalInstance<TutorialManager>.Get();
			err.WriteLine("TM=" + tm);
			if (tm != null) err.WriteLine("idx=" + typeof(TutorialManager).GetField("StepIndex", System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Instance).GetValue(tm));
		}
		finally { Console.SetError(old); Console.SetOut(oldo); File.WriteAllText("/tmp/probe_ingame.txt", err.ToString()); EngineLoop.Reset(); EngineLoop.step = 0; Resources.provider = null; }
	}
}
