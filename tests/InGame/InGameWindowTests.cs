using System;
using System.Collections.Generic;
using System.IO;
using common.logic.game;
using RenneRa.Window;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// In-game windows: the game scene's WindowInGameManager creates the registered windows through
// WindowInGameFactory, and DisplayWindowInGame shows and hides one when GameUI asks.
[Collection("Engine")]
public class InGameWindowTests : IDisposable
{
	public InGameWindowTests()
	{
		EngineLoop.Reset();
		AbleInstance.isAble = true;
		SceneSharedData.Instance.CurSceneType = SceneSharedData.SceneType.Game;
		Application.dataPath = TestData.RepoData();
		Program.AddScenes();
		SceneSharedData.Instance.IsTutorial = false;
		SceneSharedData.Instance.GameSrvInfo = null;
	}

	public void Dispose()
	{
		// The game scene ends first: its OnDestroy reaches NetProcessorManager, which must still be alive.
		UnityEngine.Object.Destroy(AbstractGlobalInstance<GameController>.Get()?.gameObject);
		EngineLoop.RunFrames(1);
		EngineLoop.Reset();
		Resources.provider = null;
	}

	[Fact]
	public void GameUI_ShowsAndHidesARegisteredWindow()
	{
		SceneManager.LoadScene("RenneRa_Game");
		EngineLoop.RunFrames(2);
		WindowBase window = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.HUD_BLOCKWARNING);
		Assert.False(window.gameObject.activeSelf);

		AbstractGlobalInstance<GameUI>.Get().ShowHUD_BlockWarning(new List<BlockWarningInfo>());
		Assert.True(window.IsShown && window.gameObject.activeInHierarchy);

		AbstractGlobalInstance<GameUI>.Get().HideHUD_BlockWarning();
		EngineLoop.RunFrames(2);
		Assert.False(window.IsShown || window.gameObject.activeSelf);
	}
}
