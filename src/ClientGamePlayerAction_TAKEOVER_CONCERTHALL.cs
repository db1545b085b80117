/*
 * Offers the player a takeover of the concert hall on the nation block they stand on. The host
 * parameters parsed from the server go to the takeover window together with that block. The reply
 * carries the selection, a starcardUID and a concert-hall grade.
 */
using System.Collections.Generic;
using common.logic;
using common.logic.game;

public class ClientGamePlayerAction_TAKEOVER_CONCERTHALL : ClientGamePlayerActionBase
{
    private UI_Window_PlayerAction_TakeOver_ConcertHall action_ui;

    public ClientGamePlayerAction_TAKEOVER_CONCERTHALL() : base(PlayerActionID.TAKEOVER_CONCERTHALL)
	{

	}

	protected override void Handle_OnStartAction(List<long> Params)
	{
        BlockNation currentNation = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe().GetCurrentBlock() as BlockNation;
		// A current block that is not a nation is only logged, and the window still receives the
		// null block.
		if (currentNation == null)
        {
            common.log.error("ClientGamePlayerAction_TAKEOVER_CONCERTHALL.Handle_OnStartAction() ==> CurBlock is not Nation..");
        }

        List<ConcertHallHostParam> hostParams = new List<ConcertHallHostParam>();
        PlayerActionParam.ParseParam_TAKEOVER_CONCERTHALL(Params, ref hostParams);

		action_ui = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(RenneRa.Window.WindowID.PLAYERACTION_TAKEOVER_CONCERTHALL) as UI_Window_PlayerAction_TakeOver_ConcertHall;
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
        SendPlayerActionResult(UserSelectionParam.MakeParam_TakeOverConcertHall(selection, starcardUID, grade));
    }
}
