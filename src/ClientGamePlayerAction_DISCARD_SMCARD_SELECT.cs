using System.Collections.Generic;
using common.logic;
using common.logic.game;

/// <summary>
/// A new SM card arrived while one is held: the player keeps one and discards the other.
/// </summary>
public class ClientGamePlayerAction_DISCARD_SMCARD_SELECT : ClientGamePlayerActionBase
{
	private UI_Window_PlayerAction_DiscardSMCard action_ui;

	public ClientGamePlayerAction_DISCARD_SMCARD_SELECT() : base(PlayerActionID.DISCARD_SMCARD_SELECT)
	{
	}

	protected override void Handle_OnStartAction(List<long> Params)
	{
		int holdCardID = 0;
		int newCardID = 0;
		// Both IDs start at 0 and hold whatever the parse writes into them.
		PlayerActionParam.ParseParam_DISCARD_SMCARD_SELECT(Params, ref holdCardID, ref newCardID);

		action_ui = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(RenneRa.Window.WindowID.PLAYERACTION_DISCARD_SMCARD) as UI_Window_PlayerAction_DiscardSMCard;
		// The window is given the held card first and the new card second.
		action_ui.SetWindowData(holdCardID, newCardID);
		action_ui.SetUserChoiceHandler(this.Handle_OnUserChoice);
		action_ui.StartAction();
	}

	protected override void Handle_OnEndAction()
	{
		action_ui.EndAction();
	}

	protected void Handle_OnUserChoice(int discardID)
	{
		// The window reports the ID to discard, and it is sent as is.
		SendPlayerActionResult(UserSelectionParam.MakeParam_DiscardSMCard(discardID));
	}
}
