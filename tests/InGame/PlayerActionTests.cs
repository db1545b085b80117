using System;
using System.Linq;
using common.logic.game;
using RenneRa.Window;
using UnityEngine;
using Xunit;

// Answer a player action: the stand-in game server's req_player_action in a running match opens the
// action's window, and the choice made through the window's own handler goes back as
// rep_player_action; an action left until it expires closes without an answer.
[Collection("Engine")]
public class PlayerActionTests : GameServerTests
{
	// Plays the match up to the request; the action's window once it is shown.
	UI_Window_PlayerAction Request(PlayerActionID action, WindowID window, double expire_seconds, string choices = "")
	{
		UI_Window_PlayerAction shown = null;
		Assert.True(Play(new[] { "{\"msg\":\"req_player_action\",\"action_id\":" + (int)action + ",\"action_expired_time_utc\":" + DateTime.UtcNow.AddSeconds(expire_seconds).Ticks + ",\"user_choice_list\":[" + choices + "]}" },
			() => (shown = AbstractGlobalInstance<WindowInGameManager>.Get()?.GetWindow(window) as UI_Window_PlayerAction)?.IsShown == true, 30f));
		return shown;
	}

	// The choice's buttons, pressed in order, and the reply's selection (-1: any value).
	[Theory]
	[InlineData(PlayerActionID.ROLLING_DICE, WindowID.PLAYERACTION_ROLL_DICE, "OnPressed_RollButton,OnReleased_RollButton", new long[] { -1, 0 })]
	[InlineData(PlayerActionID.MINIGAME_SELECT, WindowID.PLAYERACTION_SELECT_MINIGAME, "OnBtnClick_Rock", new long[] { ME, (long)MiniGame_RockPaperScissor.Rock })]
	[InlineData(PlayerActionID.ESCAPE_WAY_SELECT, WindowID.PLAYERACTION_SELECT_ESCAPE_WAY, "OnBtnClick_Payment", new long[] { (long)UserSelectionID.ESCAPE_WAY_PAY })]
	public void Request_OpensItsWindow_AndTheChoiceIsSentBack(PlayerActionID action, WindowID window, string buttons, long[] selection)
	{
		UI_Window_PlayerAction shown = Request(action, window, 300);

		foreach (string button in buttons.Split(','))
			shown.GetType().GetMethod(button).Invoke(shown, null);

		Assert.True(EngineLoop.RunUntil(() => server.ReceivedOf<common.protocol.c2g.rep_player_action>().Count > 0, 10f));
		var reply = server.ReceivedOf<common.protocol.c2g.rep_player_action>().Single();
		Assert.Equal((int)action, reply.action_id);
		Assert.Equal(selection.Length, reply.user_selection_list.Count);
		Assert.All(selection.Zip(reply.user_selection_list), p => Assert.True(p.First == -1 || p.First == p.Second));
		Assert.True(EngineLoop.RunUntil(() => !shown.IsShown, 5f));
	}

	// A block pick (the concert hall to upgrade, among those the server lists): the touched block goes back once the
	// window's end animation is over.
	[Fact]
	public void SelectBlock_TouchedBlock_IsSentBack()
	{
		UI_Window_PlayerAction shown = Request(PlayerActionID.UPGRADE_CONCERT_HALL_BLOCK_SELECT, WindowID.PLAYERACTION_SELECT_BLOCK, 300, "1005");

		AbstractGlobalInstance<GameMapManager>.Get().GetBlock(1005).OnPointerClick(null);

		Assert.True(EngineLoop.RunUntil(() => server.ReceivedOf<common.protocol.c2g.rep_player_action>().Count > 0, 10f));
		Assert.Equal(new long[] { ME, 1005 }, server.ReceivedOf<common.protocol.c2g.rep_player_action>().Single().user_selection_list);
		Assert.True(EngineLoop.RunUntil(() => !shown.IsShown, 5f));
	}

	[Fact]
	public void ExpiredAction_ClosesItsWindow_WithoutAnAnswer()
	{
		UI_Window_PlayerAction shown = Request(PlayerActionID.ESCAPE_WAY_SELECT, WindowID.PLAYERACTION_SELECT_ESCAPE_WAY, 3);

		Assert.True(EngineLoop.RunUntil(() => !shown.IsShown, 15f));
		Assert.Empty(server.ReceivedOf<common.protocol.c2g.rep_player_action>());
	}
}
