/*
 * Asks the player whether to revive a concert hall on the nation block they stand on. The server
 * parameters give the revive cost, the purification cost and the grade, which go to the revive
 * window together with that block. The player's selection is sent back as a revive result.
 */
using System.Collections.Generic;
using common.logic;
using common.logic.game;

public class ClientGamePlayerAction_REVIVE_CONCERTHALL : ClientGamePlayerActionBase
{
	private UI_Window_PlayerAction_Revive_ConcertHall action_ui;

	public ClientGamePlayerAction_REVIVE_CONCERTHALL() : base(PlayerActionID.REVIVE_CONCERTHALL)
	{

	}

	protected override void Handle_OnStartAction(List<long> Params)
	{
        BlockNation currentBlock = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe().GetCurrentBlock() as BlockNation;
		// A current block that is not a nation is only logged, and the null block is still passed
		// to SetWindowData below.
		if (currentBlock == null)
        {
            common.log.error("ClientGamePlayerAction_HOST_CONCERTHALL.Handle_OnStartAction() ==> CurBlock is not Nation..");
        }


        long reviveCost = 0;
        long purificationCost = 0;
        GDE_ConcertHallGrade reviveGrade = GDE_ConcertHallGrade.GDE_CHG_None;
        PlayerActionParam.ParseParam_REVIVE_CONCERTHALL(Params, ref reviveCost, ref purificationCost, ref reviveGrade);

		action_ui = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(RenneRa.Window.WindowID.PLAYERACTION_REVIVE_CONCERTHALL) as UI_Window_PlayerAction_Revive_ConcertHall;
        action_ui.SetWindowData(currentBlock, reviveCost, purificationCost, reviveGrade);
		action_ui.SetUserChoiceHandler(this.Handle_OnUserChoice);
		action_ui.StartAction();
	}

	protected override void Handle_OnEndAction()
	{
		action_ui.EndAction();
	}

	protected void Handle_OnUserChoice(UserSelectionID selection)
	{
		SendPlayerActionResult(UserSelectionParam.MakeParam_ReviveConcertHall(selection));
	}
}
