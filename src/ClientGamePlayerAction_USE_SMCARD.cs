/*
 * Asks a yes/no question about using an SMCARD. A single int parsed from the server parameters
 * goes to the window, and the player's answer is sent back as a plain user selection.
 */
using System.Collections.Generic;
using common.logic;
using common.logic.game;

public class ClientGamePlayerAction_USE_SMCARD : ClientGamePlayerActionBase
{
	private UI_Window_PlayerAction_UseSMCard action_ui;

	public ClientGamePlayerAction_USE_SMCARD() : base(PlayerActionID.USE_SMCARD_YESNO)
	{

	}

	protected override void Handle_OnStartAction(List<long> Params)
	{
		int useSkillCard = 0;
		common.logic.game.PlayerActionParam.ParseParam_USE_SMCARD_YESNO(Params, ref useSkillCard);

		action_ui = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(RenneRa.Window.WindowID.PLAYERACTION_USE_SMCARD) as UI_Window_PlayerAction_UseSMCard;
		action_ui.SetUserChoiceHandler(this.Handle_OnUserChoice);
		action_ui.SetWindowData(useSkillCard);
		action_ui.StartAction();
	}

	protected override void Handle_OnEndAction()
	{
		action_ui.EndAction();
	}

	protected void Handle_OnUserChoice(common.logic.game.UserSelectionID selection)
	{
		// Uses the same generic selection encoder as the escape-way action.
		SendPlayerActionResult(UserSelectionParam.MakeParam_UserSelection(selection));
	}
}
