using System.Collections.Generic;
using common.logic;
using common.logic.game;

/// <summary>
/// Hosting offer for the concert hall on the current block, with host options parsed from the
/// server.
/// </summary>
public class ClientGamePlayerAction_HOST_CONCERTHALL : ClientGamePlayerActionBase
{
	private UI_Window_PlayerAction_Host_ConcertHall action_ui;

	public ClientGamePlayerAction_HOST_CONCERTHALL() : base(PlayerActionID.HOST_CONCERTHALL)
	{
	}

	protected override void Handle_OnStartAction(List<long> Params)
	{
		// Null when the current block is not a BlockNation; the window then receives null.
		BlockNation currentNation = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe().GetCurrentBlock() as BlockNation;

		// Starts empty and is filled by the parser, so an empty option list still reaches the
		// window.
		List<ConcertHallHostParam> hostParams = new List<ConcertHallHostParam>();
		PlayerActionParam.ParseParam_HOST_CONCERTHALL(Params, ref hostParams);

		action_ui = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(RenneRa.Window.WindowID.PLAYERACTION_HOST_CONCERTHALL) as UI_Window_PlayerAction_Host_ConcertHall;
		action_ui.SetWindowData(currentNation, hostParams);
		action_ui.SetUserChoiceHandler(this.Handle_OnUserChoice);
		action_ui.StartAction();
	}

	protected override void Handle_OnEndAction()
	{
		action_ui.EndAction();
	}

	protected void Handle_OnUserChoice(UserSelectionID selection, long starcardUID, GDE_ConcertHallGrade grade)
	{
		// The star card UID and grade are sent together with the selection.
		SendPlayerActionResult(UserSelectionParam.MakeParam_HostConcertHall(selection, starcardUID, grade));
	}
}
