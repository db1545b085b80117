using System.Collections.Generic;
using common.logic;
using common.logic.game;

/// <summary>
/// Asks whether to build a resort on the vacation spot the local player stands on.
/// </summary>
public class ClientGamePlayerAction_BUILD_RESORT : ClientGamePlayerActionBase
{
	private UI_Window_PlayerAction_BuildResort action_ui;

	public ClientGamePlayerAction_BUILD_RESORT() : base(PlayerActionID.BUILD_RESORT)
	{
	}

	protected override void Handle_OnStartAction(List<long> Params)
	{
		// The as-cast gives null when the current block is not a BlockVacationSpot, and the window
		// then receives null.
		BlockVacationSpot currentBlock = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe().GetCurrentBlock() as BlockVacationSpot;

		// The window comes from the manager, and Handle_OnEndAction closes that same window.
		action_ui = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(RenneRa.Window.WindowID.PLAYERACTION_BUILD_RESORT) as UI_Window_PlayerAction_BuildResort;
		action_ui.SetWindowData(currentBlock);
		action_ui.SetUserChoiceHandler(this.Handle_OnUserChoice);
		action_ui.StartAction();
	}

	protected override void Handle_OnEndAction()
	{
		action_ui.EndAction();
	}

	protected void Handle_OnUserChoice(UserSelectionID selection)
	{
		// Only the selection is sent back; the block is not sent.
		SendPlayerActionResult(UserSelectionParam.MakeParam_UserSelection(selection));
	}
}
