using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Tutorial chapter 1: the game scene in tutorial mode makes the TutorialManager, which runs the
// chapter's first steps without a server: the tutor's talk (ended by touch), ready game, the turn
// order choice and the start of the game.
[Collection("Engine")]
public class TutorialTests : IDisposable
{
	public TutorialTests()
	{
		EngineLoop.Reset();
		EngineLoop.step = 0.05f;
		for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
			if (Directory.Exists(Path.Combine(d.FullName, "Data", "RenneRaRes")))
				Application.dataPath = Path.Combine(d.FullName, "Data");
		Program.AddScenes();
		SceneSharedData.Instance.MyID = 11;
		SceneSharedData.Instance.GameSrvInfo = null;
		SceneSharedData.Instance.IsTutorial = true;
		SceneSharedData.Instance.TutorialChapter = 1;
	}

	public void Dispose()
	{
		// The game scene ends first: its OnDestroy reaches NetProcessorManager, which must still be alive.
		UnityEngine.Object.Destroy(AbstractGlobalInstance<GameController>.Get()?.gameObject);
		EngineLoop.RunFrames(1);
		EngineLoop.Reset();
		EngineLoop.step = 0;
		Resources.provider = null;
		SceneSharedData.Instance.IsTutorial = false;
		SceneSharedData.Instance.TutorialChapter = 0;
	}

	[Fact(Skip = "the board and players are not yet built from placeholder prefabs on this path")]
	public void Chapter1_RunsItsFirstSteps_InOrder()
	{
		SceneManager.LoadScene("RenneRa_Game");
		EngineLoop.RunFrames(3);
		TutorialManager tutorial = AbstractGlobalInstance<TutorialManager>.Get();
		Assert.Equal(TutorialManager.Chapter.CHAPTER_1, tutorial.CurrentChapter);
		Assert.True(tutorial.TutorCharacter.gameObject.activeSelf);
		Assert.Equal(GameManager.PlayStep.WAIT_READYGAME, AbstractGlobalInstance<GameManager>.Get().CurStep);

		tutorial.TutorCharacter.OnBtnClick_TouchPanel();
		tutorial.TutorCharacter.OnBtnClick_TouchPanel();

		Assert.True(EngineLoop.RunUntil(() => AbstractGlobalInstance<GameManager>.Get().CurStep == GameManager.PlayStep.RUNNING, 20f));
		Assert.Equal(tutorial.User_ID, tutorial.GameStatus.Global.turn_user_id);
	}
}
