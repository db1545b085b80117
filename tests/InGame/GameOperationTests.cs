using System;
using System.Collections.Generic;
using System.Linq;
using common.logic.game;
using UnityEngine;
using Xunit;

// Apply game operations: the stand-in game server's ntf_game_operation messages reach
// ClientGameOperationController through the dispatcher, GameManager and NetCommandManager, each
// updates ClientGameStatus as it says and ends so the next one runs.
[Collection("Engine")]
public class GameOperationTests : GameServerTests
{
	/// <summary>
	/// The list holds one entry. The tests expect the player's money to end equal to the money
	/// value sent (2300000), not to a sum.
	/// </summary>
	static List<TakeGiveMoneyInfo> Money(long who, long amount, long money) => new List<TakeGiveMoneyInfo> { new TakeGiveMoneyInfo(who, amount, money, money) };

	/// <summary>
	/// This is read on each use, so it always reflects the current GameManager.
	/// </summary>
	static ClientGameStatus Status => AbstractGlobalInstance<GameManager>.Get().GameStatus;

	[Fact]
	public void ScriptedMatch_EachOpUpdatesTheStatus_AndEndsForTheNext()
	{
		// The operations are applied in order. ENDGAME_RESULT is last, so its result window being
		// shown, with nothing running, means every earlier operation has ended.
		Assert.True(Play(new[]
		{
			Op(GameOperationID.PLAYER_TURN_START, GameOperationParam.MakeParam_PLAYER_TURN_START(ME, 3)),
			Op(GameOperationID.ROLLING_DICE, GameOperationParam.MakeParam_ROLLING_DICE(ME, 1, 0, false, false, 1)),
			Op(GameOperationID.MOVEPLAYER, GameOperationParam.MakeParam_MOVEPLAYER(WhyMove.ROLLING_DICE, ME, 1001, new List<MovePassEvent>())),
			Op(GameOperationID.GIVE_MONEY, GameOperationParam.MakeParam_GIVE_MONEY(WhatMoney.START_MONEY, Money(ME, 300000, 2300000))),
			Op(GameOperationID.TAKE_MONEY, GameOperationParam.MakeParam_TAKE_MONEY(WhatMoney.TAX, Money(OTHER, 100000, 1900000))),
			Op(GameOperationID.BUILD_RESORT, GameOperationParam.MakeParam_BUILD_RESORT(ME, 1007)),
			Op(GameOperationID.GET_STARTCARD, GameOperationParam.MakeParam_GET_STARTCARD(ME, new List<long> { 1103 })),
			Op(GameOperationID.REMOVE_STARCARD, GameOperationParam.MakeParam_REMOVE_STARCARD(ME, new List<long> { 1102 })),
			Op(GameOperationID.STORE_SMCARD, GameOperationParam.MakeParam_STORE_SMCARD(OTHER, 1002)),
			Op(GameOperationID.GET_SMCARD, GameOperationParam.MakeParam_GET_SMCARD(ME, 1002)),
			Op(GameOperationID.STORE_SMCARD, GameOperationParam.MakeParam_STORE_SMCARD(ME, 1002)),
			Op(GameOperationID.REMOVE_SMCARD, GameOperationParam.MakeParam_REMOVE_SMCARD(ME, 1002)),
			Op(GameOperationID.APPLY_BUFF_TO_PLAYER, GameOperationParam.MakeParam_APPLY_BUFF_TO_PLAYER(OTHER, ME, 1, 1, 0, 2)),
			Op(GameOperationID.USE_ACTIVE_SKILL, GameOperationParam.MakeParam_USE_ACTIVE_SKILL(ME, 1001, 1101)),
			Op(GameOperationID.HOST_CONCERTHALL, GameOperationParam.MakeParam_HOST_CONCERTHALL(ME, 1003, 1102, GDE_ConcertHallGrade.GDE_CHG_OnAir)),
			Op(GameOperationID.TAKEOVER_CONCERTHALL, GameOperationParam.MakeParam_TAKEOVER_CONCERTHALL(OTHER, 1003, 1201, GDE_ConcertHallGrade.GDE_CHG_Concert)),
			Op(GameOperationID.UGRADE_CONCERTHALL, GameOperationParam.MakeParam_UGRADE_CONCERTHALL(ME, 1004, GDE_ConcertHallGrade.GDE_CHG_SMnation)),
			Op(GameOperationID.GAME_INFO_MINIGAME, GameOperationParam.MakeParam_GAME_INFO_MINIGAME(ME, new List<long> { OTHER })),
			Op(GameOperationID.OPEN_START_MINIGAME, GameOperationParam.MakeParam_OPEN_START_MINIGAME(ME, OTHER)),
			Op(GameOperationID.END_MINIGAME, GameOperationParam.MakeParam_END_MINIGAME(MiniGame_RockPaperScissor.Rock, MiniGame_RockPaperScissor.Scissor)),
			Op(GameOperationID.CLOSE_MINGAME, GameOperationParam.MakeParam_CLOSE_MINGAME()),
			Op(GameOperationID.OPEN_TAX_FREE_CHANCE, GameOperationParam.MakeParam_OPEN_TAX_FREE_CHANCE(7, 50000)),
			Op(GameOperationID.CLOSE_TAX_FREE_CHANCE, GameOperationParam.MakeParam_CLOSE_TAX_FREE_CHANCE(ME, true)),
			Op(GameOperationID.ENDGAME_RESULT, GameOperationParam.MakeParam_ENDGAME_RESULT(new List<long> { ME }, new List<long> { 2300000, 1900000 }, new List<int> { 1, 1 })),
		}, () => AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(RenneRa.Window.WindowID.GAMESTEP_ENDGAME_SHOW_RESULT)?.IsShown == true
			&& !AbstractGlobalInstance<ClientGameOperationController>.Get().HasRunningOperations()));

		Assert.Equal(ME, Status.Global.turn_user_id);
		Assert.Equal(3, Status.Global.game_turn_no);
		Assert.Equal(1001, Status.GetPlayerStatus(ME).current_block_id);
		Assert.Equal(2300000, Status.GetPlayerStatus(ME).money);
		Assert.Equal(1900000, Status.GetPlayerStatus(OTHER).money);
		Assert.Equal(ME, Status.GetBlockStatus(1007).owner_user_id);
		// Block 1003 is hosted by ME and then taken over, so the take-over's owner and grade
		// replace the host's.
		Assert.Equal(OTHER, Status.GetBlockStatus(1003).owner_user_id);
		Assert.Equal(GDE_ConcertHallGrade.GDE_CHG_Concert, Status.GetBlockStatus(1003).current_grade);
		Assert.Equal(GDE_ConcertHallGrade.GDE_CHG_SMnation, Status.GetBlockStatus(1004).current_grade);
		// The end set {1101, 1103} means 1102 was held at the start, 1103 was added and 1102 was
		// removed.
		Assert.Equal(new long[] { 1101, 1103 }, Status.GetPlayerStatus(ME).hold_star_card.OrderBy(c => c));
		Assert.Equal(0, Status.GetPlayerStatus(ME).hold_sm_card);
		Assert.Equal(1002, Status.GetPlayerStatus(OTHER).hold_sm_card);
		Assert.Equal(1, Status.GetPlayerStatus(OTHER).current_buff.buff_id);
		// Closing the tax-free chance resets the stage dice number that the open set to 7.
		Assert.Equal(0, Status.Global.tax_free_chance_stage_dice_no);
		Assert.True(AbstractGlobalInstance<GameManager>.Get().IsGameEnd);
	}

	// Touched on the board, my card holder's star card bundle and SM card slot open the windows of what I hold.
	[Fact]
	public void HeldCards_OpenTheirWindows_FromMyCardHolder()
	{
		Assert.True(Play(new[] { Op(GameOperationID.STORE_SMCARD, GameOperationParam.MakeParam_STORE_SMCARD(ME, 1002)) },
			() => 1002 == Status.GetPlayerStatus(ME).hold_sm_card && !AbstractGlobalInstance<ClientGameOperationController>.Get().HasRunningOperations()));
		var holder = AbstractGlobalInstance<GameMapManager>.Get().GetMapObject_PlayerCard(AbstractGlobalInstance<GamePlayerManager>.Get().GetMe().BoardPos);
		var windows = AbstractGlobalInstance<WindowInGameManager>.Get();

		holder.GetComponentInChildren<MapObject_StarCardBundle>().OnPointerClick(null);
		holder.GetComponentInChildren<MapObject_SMCard>().OnPointerClick(null);

		Assert.True(windows.GetWindow(RenneRa.Window.WindowID.INFORMATION_HOLD_STARCARD).IsShown);
		Assert.True(windows.GetWindow(RenneRa.Window.WindowID.INFORMATION_HOLD_SMCARD).IsShown);
	}

	// A take-over sent while the one before is still animating after applying its status starts over and ends.
	[Fact]
	public void TakeOvers_BackToBack_BothEnd()
	{
		// The second take-over arrives while the first is still animating.
		Assert.True(Play(new[]
		{
			Op(GameOperationID.HOST_CONCERTHALL, GameOperationParam.MakeParam_HOST_CONCERTHALL(ME, 1003, 1102, GDE_ConcertHallGrade.GDE_CHG_OnAir)),
			Op(GameOperationID.HOST_CONCERTHALL, GameOperationParam.MakeParam_HOST_CONCERTHALL(ME, 1004, 1101, GDE_ConcertHallGrade.GDE_CHG_OnAir)),
			Op(GameOperationID.TAKEOVER_CONCERTHALL, GameOperationParam.MakeParam_TAKEOVER_CONCERTHALL(OTHER, 1003, 1201, GDE_ConcertHallGrade.GDE_CHG_Concert)),
			Op(GameOperationID.TAKEOVER_CONCERTHALL, GameOperationParam.MakeParam_TAKEOVER_CONCERTHALL(OTHER, 1004, 1202, GDE_ConcertHallGrade.GDE_CHG_Concert)),
		}, () => OTHER == Status.GetBlockStatus(1004).owner_user_id && !AbstractGlobalInstance<ClientGameOperationController>.Get().HasRunningOperations()));

		Assert.Equal(OTHER, Status.GetBlockStatus(1003).owner_user_id);
	}

	// Emoticon, auto play, a system message and the end-of-game reward reach GameManager and GameUI.
	[Fact]
	public void Notices_ReachGameManager_AndGameUI()
	{
		// The manager is fetched anew on each call, at the moment a condition or assertion runs.
		var windows = new Func<WindowInGameManager>(AbstractGlobalInstance<WindowInGameManager>.Get);
		Assert.True(Play(new[]
		{
			"{\"msg\":\"ntf_emoticon\",\"user_id\":" + OTHER + ",\"emoticon_id\":1}",
			"{\"msg\":\"ntf_auto_play\",\"user_id\":" + OTHER + ",\"bAuto\":true}",
			"{\"msg\":\"ntf_system_message\",\"player_id\":" + ME + ",\"system_message_id\":" + (int)SystemMessageID.CANT_HOST_NO_STARCARD + "}",
			"{\"msg\":\"ntf_game_reward\",\"endgametype\":3,\"WinnerList\":[" + ME + "],\"MoneyList\":[1],\"ConcertList\":[1]}",
		}, () => ((UI_SubWindow_EndGameResult_Victory)typeof(UI_Window_GameStep_EndGame_ShowResult).GetField("SubWindow_Victory", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
			.GetValue(windows().GetWindow(RenneRa.Window.WindowID.GAMESTEP_ENDGAME_SHOW_RESULT))).VICTORY_TYPE == UI_SubWindow_EndGameResult_Victory.WinType.WINRULE_DOME_6));

		Assert.True(Status.GetUserInfo(OTHER).is_auto_play);
		Assert.True(windows().GetWindow(RenneRa.Window.WindowID.INFORMATION_SYSTEM_MESSAGE).IsShown);
		// The true argument includes inactive components. The emoticon counts as shown when its
		// "Root" child is active.
		Assert.Contains(windows().GetWindow(RenneRa.Window.WindowID.MAIN_WINDOW_UNIT_FRAME).GetComponentsInChildren<UIComponent_Main_UnitFrameWindow_PlayerStatus_Emoticon>(true),
			e => e.transform.Find("Root").gameObject.activeSelf);
	}
}
