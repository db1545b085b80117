/*
 * Opens the mini-game window, where the player picks rock, paper or scissors, and sends that pick
 * back tagged with this client's own account id. No server parameters are read, and ending the
 * action closes the window.
 */
using System.Collections.Generic;
using common.logic;
using common.logic.game;

public class ClientGamePlayerAction_SELECT_MINIGAME : ClientGamePlayerActionBase
{
	private UI_Window_PlayerAction_SelectMiniGame action_ui;

	public ClientGamePlayerAction_SELECT_MINIGAME() : base(PlayerActionID.MINIGAME_SELECT)
	{

	}

	protected override void Handle_OnStartAction(List<long> Params)
	{
		action_ui = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(RenneRa.Window.WindowID.PLAYERACTION_SELECT_MINIGAME) as UI_Window_PlayerAction_SelectMiniGame;
		action_ui.SetUserChoiceHandler(this.Handle_OnUserChoice);
		action_ui.StartAction();
	}

	protected override void Handle_OnEndAction()
	{
		action_ui.EndAction();
	}

	protected void Handle_OnUserChoice(MiniGame_RockPaperScissor rock_or_paper_or_scissor)
	{
		// The sender id is always the local account taken from GamePlayerManager, never a value
		// from the window.
		SendPlayerActionResult(UserSelectionParam.MakeParam_MiniGame(AbstractGlobalInstance<GamePlayerManager>.Get().MyAccountID, rock_or_paper_or_scissor));
	}
}
