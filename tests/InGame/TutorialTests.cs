using System;
using System.Collections.Generic;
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
}

// From the program's start: the lobby's tutorial window, shown at a first login, starts the chapter that the ones
// before it (done and rewarded) open; each chapter, played to its end through its windows, reports itself done.
[Collection("Engine")]
public class TutorialWindowTests : WebServerTests
{
	TutorialManager Start(int _chapter)
	{
		var account = Account();
		account.tutorial_chapter_list.Clear();
		account.tutorial_chapter_rewarded_list.Clear();
		for (int chapter = 1; chapter <= 3; ++chapter)
		{
			account.tutorial_chapter_list.Add(new KeyValuePair<int, bool>(chapter, chapter < _chapter));
			account.tutorial_chapter_rewarded_list.Add(new KeyValuePair<int, bool>(chapter, chapter < _chapter));
		}
		LogIn(account, false, () => Window<UI_Window_RelatedWorldTour_TutorialChapter>(WindowID.RELATED_WORLDTOUR_TUTORIAL_CHAPTER)?.IsShown == true
			&& !Singleton.Component.SingletonComponent<LoadTaskMgr>.Instance.IsLoading);
		EngineLoop.step = 0.05f;
		Window<UI_Window_RelatedWorldTour_TutorialChapter>(WindowID.RELATED_WORLDTOUR_TUTORIAL_CHAPTER).OnBtnClick_Start(_chapter);
		// The window loads the game scene and then again through its load task: the chapter runs once that is done.
		Assert.True(EngineLoop.RunUntil(() => !Singleton.Component.SingletonComponent<LoadTaskMgr>.Instance.IsLoading
			&& AbstractGlobalInstance<TutorialManager>.Get()?.TutorCharacter.gameObject.activeSelf == true, 30f));
		return AbstractGlobalInstance<TutorialManager>.Get();
	}

	// The game scene ends before the world is reset (GameServerTests.EndGameScene).
	static void End()
	{
		SceneSharedData.Instance.IsTutorial = false;
		GameServerTests.EndGameScene();
	}

	// The player touches each talk and answers each action the chapter opens: the turn order card, the dice, the
	// concert hall to host or upgrade, the block to select (the chapter's guided block) and the player to target.
	[Theory]
	[InlineData(1, 1020)]
	[InlineData(2, 1009)]
	[InlineData(3, 0)]
	public void Chapter_PlayedToItsEnd_SendsTutorialUpdate(int _chapter, int _block)
	{
		try
		{
			TutorialManager tutorial = Start(_chapter);
			var windows = AbstractGlobalInstance<WindowInGameManager>.Get();
			Func<WindowID, WindowBase> shown = _id => windows.GetWindow(_id)?.IsShown == true ? windows.GetWindow(_id) : null;
			Assert.True(EngineLoop.RunUntil(() =>
			{
				if (tutorial.TutorCharacter.gameObject.activeSelf)
					tutorial.TutorCharacter.OnBtnClick_TouchPanel();
				else if (tutorial.TutorSpeechBubble.gameObject.activeSelf)
					tutorial.TutorSpeechBubble.OnBtnClick_TouchPanel();
				else if (tutorial.TutorImageBox.gameObject.activeSelf)
					tutorial.TutorImageBox.OnBtnClick_TouchPanel();
				else if (shown(WindowID.PLAYERACTION_SELECT_ORDERCARD_2P) is WindowBase cards)
					cards.transform.Find("Card_02").GetComponent<UIComponent_PlayerAction_SelectOrderCard_OrderCard>().OnPointerClick(null);
				else if (shown(WindowID.PLAYERACTION_ROLL_DICE) is UI_Window_PlayerAction_RollDice dice)
				{
					dice.OnPressed_RollButton();
					dice.OnReleased_RollButton();
				}
				else if (shown(WindowID.PLAYERACTION_HOST_CONCERTHALL) is UI_Window_PlayerAction_Host_ConcertHall host)
					host.OnBtnClick_Host();
				else if (shown(WindowID.PLAYERACTION_UPGRADE_CONCERTHALL) is UI_Window_PlayerAction_Upgrade_ConcertHall upgrade)
					upgrade.OnBtnClick_Upgrade();
				else if (null != shown(WindowID.PLAYERACTION_SELECT_BLOCK))
					AbstractGlobalInstance<GameMapManager>.Get().GetBlock(_block).OnPointerClick(null);
				else if (shown(WindowID.PLAYERACTION_SELECT_PLAYER) is UI_Window_PlayerAction_SelectPlayer target)
					target.OnBtnClick_UserSelect((int)AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(tutorial.AI_ID).BoardPos);
				EngineLoop.RunFrames(10);
				return null != Sent<common.net.msg.web.request.tutorial_update>();
			}, 60f));
			Assert.Contains("\"chapter_id\":" + _chapter, Sent<common.net.msg.web.request.tutorial_update>());
		}
		finally
		{
			End();
		}
	}
}
