using System;
using RenneRa.Window;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Tutorial chapters: the game scene in tutorial mode makes the TutorialManager, which runs the
// chapter's first steps without a server: the tutor's talk (ended by touch), ready game, the turn
// order choice (chapter 1), the start of the game and the first turn.
[Collection("Engine")]
public class TutorialTests : GameServerTests
{
	public TutorialTests()
	{
		SceneSharedData.Instance.GameSrvInfo = null;
		SceneSharedData.Instance.IsTutorial = true;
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
		// Chapter 1's turn order step goes on once a card is touched, before its 8 s fallback pick.
		float start = Time.time;
		var cards = new Func<WindowBase>(() => AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.PLAYERACTION_SELECT_ORDERCARD_2P));
		Assert.True(_chapter > 1 || EngineLoop.RunUntil(() => cards().IsShown, 10f));
		if (_chapter == 1)
			cards().transform.Find("Card_02").GetComponent<UIComponent_PlayerAction_SelectOrderCard_OrderCard>().OnPointerClick(null);

		Assert.True(EngineLoop.RunUntil(() => AbstractGlobalInstance<GameManager>.Get().CurStep == GameManager.PlayStep.RUNNING, 20f));
		Assert.True(Time.time - start < 8f);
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
