using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Tutorial chapters: the game scene in tutorial mode makes the TutorialManager, which runs the
// chapter's first steps without a server: the tutor's talk (ended by touch), ready game, the turn
// order choice (chapter 1), the start of the game and the first turn.
[Collection("Engine")]
public class TutorialTests : IDisposable
{
	public TutorialTests()
	{
		EngineLoop.Reset();
		AbleInstance.isAble = true;
		Singleton.Data.SingletonData.ReleaseSingletons();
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

	// Chapter 1 reaches the game's start through its own turn order step; chapters 2 and 3 go on to their
	// first turn, which starts with the turn number the chapter sets.
	[Theory]
	[InlineData(1, 2, 1)]
	[InlineData(2, 1, 5)]
	[InlineData(3, 1, 10)]
	public void Chapter_RunsItsFirstSteps_InOrder(int _chapter, int _pages, int _turn_no)
	{
		SceneSharedData.Instance.TutorialChapter = _chapter;
		SceneManager.LoadScene("RenneRa_Game");
		EngineLoop.RunFrames(3);
		TutorialManager tutorial = AbstractGlobalInstance<TutorialManager>.Get();
		Assert.Equal((TutorialManager.Chapter)_chapter, tutorial.CurrentChapter);
		Assert.True(tutorial.TutorCharacter.gameObject.activeSelf);
		Assert.Equal(GameManager.PlayStep.WAIT_READYGAME, AbstractGlobalInstance<GameManager>.Get().CurStep);

		for (int i = 0; i < _pages; ++i)
			tutorial.TutorCharacter.OnBtnClick_TouchPanel();

		Assert.True(EngineLoop.RunUntil(() => AbstractGlobalInstance<GameManager>.Get().CurStep == GameManager.PlayStep.RUNNING, 20f));
		Assert.True(EngineLoop.RunUntil(() => tutorial.GameStatus.Global.game_turn_no == _turn_no, 20f));
		Assert.Equal(tutorial.User_ID, tutorial.GameStatus.Global.turn_user_id);
	}

	// The chapter's last step, once its talk is touched to the end, reports the chapter done to the web server.
	[Fact]
	public void ChapterEnd_SendsTutorialUpdate()
	{
		SceneSharedData.Instance.TutorialChapter = 2;
		SceneManager.LoadScene("RenneRa_Game");
		EngineLoop.RunFrames(3);
		TutorialManager tutorial = AbstractGlobalInstance<TutorialManager>.Get();

		new TutorialStep_Ch2_Step12().BeginStep();
		tutorial.TutorCharacter.OnBtnClick_TouchPanel();

		var queue = (System.Collections.Generic.Queue<Network.Web.wrapped_header>)typeof(Network.Web.WebHandler)
			.GetField("m_messege_queue", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
			.GetValue(Singleton.Component.SingletonComponent<Network.Web.WebHandler>.Instance);
		common.net.msg.web.request.tutorial_update sent = null;
		Assert.True(EngineLoop.RunUntil(() => (sent = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<common.net.msg.web.request.tutorial_update>(System.Linq.Enumerable.Select(queue, q => q.m_header)))) != null, 10f));
		Assert.Equal(2, sent.chapter_id);
	}
}
