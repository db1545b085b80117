/*
 * Opens the escape-way selection window without reading any server parameters. The player's choice
 * goes back to the server as a plain user selection, and ending the action closes the window.
 */
using System.Collections.Generic;
using common.logic;
using common.logic.game;

public class ClientGamePlayerAction_SELECT_ESCAPEWAY : ClientGamePlayerActionBase
{
	private UI_Window_PlayerAction_SelectEscapeWay action_ui;

    public ClientGamePlayerAction_SELECT_ESCAPEWAY() : base(PlayerActionID.ESCAPE_WAY_SELECT)
	{

	}

	protected override void Handle_OnStartAction(List<long> Params)
	{
		action_ui = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(RenneRa.Window.WindowID.PLAYERACTION_SELECT_ESCAPE_WAY) as UI_Window_PlayerAction_SelectEscapeWay;
		action_ui.SetUserChoiceHandler(this.Handle_OnUserChoice);
		action_ui.StartAction();
	}

	protected override void Handle_OnEndAction()
	{
		action_ui.EndAction();
	}

	/// <summary>
	/// Uses the generic selection encoder, the same one the USE_SMCARD yes/no action uses.
	/// </summary>
	protected void Handle_OnUserChoice(UserSelectionID selection)
	{
		SendPlayerActionResult(UserSelectionParam.MakeParam_UserSelection(selection));
	}
}
