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
	// The tester's account with the chapters up to _done done and those up to _rewarded rewarded.
	static common.net.msg.web.response.account_login_dev Chapters(int _done, int _rewarded)
	{
		var account = Account();
		account.tutorial_chapter_list.Clear();
		account.tutorial_chapter_rewarded_list.Clear();
		for (int chapter = 1; chapter <= 3; ++chapter)
		{
			account.tutorial_chapter_list.Add(new KeyValuePair<int, bool>(chapter, chapter <= _done));
			account.tutorial_chapter_rewarded_list.Add(new KeyValuePair<int, bool>(chapter, chapter <= _rewarded));
		}
		return account;
	}

	TutorialManager Start(int _chapter)
	{
		LogIn(Chapters(_chapter - 1, _chapter - 1), false, () => Window<UI_Window_RelatedWorldTour_TutorialChapter>(WindowID.RELATED_WORLDTOUR_TUTORIAL_CHAPTER)?.IsShown == true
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
	// Back in the lobby, which learns the account from the server (account_relogin), the chapter's reward is open;
	// taken in the window, it opens the next chapter.
	[Theory]
	[InlineData(1, 1020)]
	[InlineData(2, 1009)]
	[InlineData(3, 0)]
	public void Chapter_PlayedToItsEnd_SendsTutorialUpdate(int _chapter, int _block)
	{
		try
		{
			var done = Chapters(_chapter, _chapter);
			Answer<common.net.msg.web.response.account_relogin>(Chapters(_chapter, _chapter - 1));
			Answer<common.net.msg.web.response.tutorial_reward>(new common.net.msg.web.response.tutorial_reward
				{ account_info = done.account_info, tutorial_chapter_list = done.tutorial_chapter_list, tutorial_chapter_rewarded_list = done.tutorial_chapter_rewarded_list,
				  starcard_info = _chapter < 3 ? null : new common.dto.web.STARCARD { STARCARD_UID = 9, STARCARD_ID = 602 } });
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

			Assert.True(Idle(() => Lobby?.IsEntryLobby == true));
			Window<UI_Window_Main_Controller>(WindowID.MAIN_WINDOW_CONTROLLER).OnBtnClick_Option();
			Window<UI_PopupWindow_Option>(WindowID.POPUP_WINDOW_OPTION).accountPage.OnBtnClicked_Tutorial();
			var window = Window<UI_Window_RelatedWorldTour_TutorialChapter>(WindowID.RELATED_WORLDTOUR_TUTORIAL_CHAPTER);
			Assert.True(window.GetComponent<UILinker>().CheckToggleObject("Reward0" + _chapter, "Active"));
			if (_chapter < 3)
			{
				window.GetType().GetMethod("OnBtnClick_CH" + _chapter + "_Reward").Invoke(window, null);
				Window<UI_Window_PopUp_MessageBox>(WindowID.POPUP_WINDOW_MESSAGEBOX).OnBtnClick_Confirm();
				Assert.True(Idle(() => window.GetComponent<UILinker>().CheckToggleObject("Start0" + (_chapter + 1), "Active")));
			}
			else
			{
				// Chapter 3's reward is a card, chosen in the R card window (the tutorial's cards).
				window.OnBtnClick_CH3_Reward();
				var cards = Window<UI_Window_RelatedWorldTour_RCardOption>(WindowID.RELATED_WORLDTOUR_R_CARD_OPTION);
				cards.OnBtnClick_Select();
				cards.GetComponentInChildren<UI_SubWindow_SelectBlackCard>().OnBtnClick_Confirm();
				Assert.True(Idle(() => !cards.IsShown));
				Assert.Contains("\"starcard_id\":602", Sent<common.net.msg.web.request.tutorial_reward>());
				Assert.True(Lobby.LobbyStatus.IsTutorialComplete());
			}
		}
		finally
		{
			End();
		}
	}
}
