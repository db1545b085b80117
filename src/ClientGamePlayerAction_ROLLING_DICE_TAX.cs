/*
 * Opens the tax dice-roll window without reading any server parameters and sends the player's
 * chosen dice number back as a tax dice result; ending the action closes the window.
 */
using System.Collections.Generic;
using common;
using common.logic;
using common.logic.game;

public class ClientGamePlayerAction_ROLLING_DICE_TAX : ClientGamePlayerActionBase
{
	private UI_Window_PlayerAction_RollDice_Tax action_ui;

    public ClientGamePlayerAction_ROLLING_DICE_TAX() : base(PlayerActionID.ROLLING_DICE_TAX)
	{

	}

	protected override void Handle_OnStartAction(List<long> Params)
	{
		action_ui = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(RenneRa.Window.WindowID.PLAYERACTION_ROLL_DICE_TAX) as UI_Window_PlayerAction_RollDice_Tax;
		action_ui.SetUserChoiceHandler(this.Handle_OnUserChoice);
		action_ui.StartAction();
	}

	protected override void Handle_OnEndAction()
	{
		this.action_ui.EndAction();
	}

	/// <summary>
	/// dice_no is sent on unchanged, with no range check here.
	/// </summary>
	protected void Handle_OnUserChoice(int dice_no)
	{
		SendPlayerActionResult(UserSelectionParam.MakeParam_DiceResult_Tax(dice_no));
	}
}
