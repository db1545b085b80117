/*
 * Asks the player whether to upgrade the concert hall on the nation block they stand on. The
 * server parameters give two WhyCantBuild values, which go to the window along with that block.
 * The player's selection and chosen grade go back as an upgrade result.
 */
using System.Collections.Generic;
using common.logic;
using common.logic.game;

public class ClientGamePlayerAction_UPGRADE_CONCERTHALL : ClientGamePlayerActionBase
{
    private UI_Window_PlayerAction_Upgrade_ConcertHall action_ui;

    public ClientGamePlayerAction_UPGRADE_CONCERTHALL() : base(PlayerActionID.UPGRADE_CONCERTHALL)
	{

	}

	protected override void Handle_OnStartAction(List<long> Params)
	{
        BlockNation currentNation = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe().GetCurrentBlock() as BlockNation;
		// A current block that is not a nation is only logged, and the null block still reaches
		// SetWindowdata.
		if (currentNation == null)
        {
            common.log.error("ClientGamePlayerAction_HOST_CONCERTHALL.Handle_OnStartAction() ==> CurBlock is not Nation..");
        }
     
        // Both values start at NONE and keep it unless the parse fills them in.
        WhyCantBuild whyCantUpgradeBlockX = WhyCantBuild.NONE;
        WhyCantBuild whyCantUpgradeBlockEvent = WhyCantBuild.NONE;
        PlayerActionParam.ParseParam_UPGRADE_CONCERTHALL(Params, ref whyCantUpgradeBlockX, ref whyCantUpgradeBlockEvent);

		action_ui = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(RenneRa.Window.WindowID.PLAYERACTION_UPGRADE_CONCERTHALL) as UI_Window_PlayerAction_Upgrade_ConcertHall;
		action_ui.SetWindowdata(currentNation, whyCantUpgradeBlockX, whyCantUpgradeBlockEvent);
        action_ui.SetUserChoiceHandler(this.Handle_OnUserChoice);
		action_ui.StartAction();
	}

	protected override void Handle_OnEndAction()
	{
		action_ui.EndAction();
	}

    protected void Handle_OnUserChoice(UserSelectionID selection, GDE_ConcertHallGrade grade)
	{
        SendPlayerActionResult(UserSelectionParam.MakeParam_UpgradeConcertHall(selection, grade));
	}
}
