/*
 * Runs the dice-roll turn. It opens the roll window, gives it any active skill blocks and the
 * deadline, and shows warning effects parsed from the server on the map. The player's choice of
 * dice and skill block goes back as a dice result. Ending the action hides those warnings and
 * closes the window.
 */
using System.Collections.Generic;
using common;
using common.logic;
using common.logic.game;

public class ClientGamePlayerAction_ROLLING_DICE : ClientGamePlayerActionBase
{
	private UI_Window_PlayerAction_RollDice action_ui;

    public ClientGamePlayerAction_ROLLING_DICE() : base(PlayerActionID.ROLLING_DICE)
	{

	}

	protected override void Handle_OnStartAction(List<long> Params)
	{
		action_ui = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(RenneRa.Window.WindowID.PLAYERACTION_ROLL_DICE) as UI_Window_PlayerAction_RollDice;

		// An empty parameter list means no skill block is active; the window then gets null and no
		// warning effects are shown.
		if(Params.Count > 0)
		{
            List<int> activeSkillBlocks = new List<int>();
            List<BlockWarningInfo> warningList = new List<BlockWarningInfo>();
			common.logic.game.PlayerActionParam.ParseParam_ROLLING_DICE(Params, ref activeSkillBlocks, ref warningList);

            action_ui.SetActiveSkillBlockList(activeSkillBlocks, ExpiredTime);
			AbstractGlobalInstance<GameMapManager>.Get().ShowBlockWarningEffects(warningList);
		}
        else
        {
            action_ui.SetActiveSkillBlockList(null, this.ExpiredTime);
        }

		action_ui.SetUserChoiceHandler(this.Handle_OnUserChoice);
		action_ui.StartAction();
	}

	protected override void Handle_OnEndAction()
	{
		AbstractGlobalInstance<GameMapManager>.Get().HideBlockWarningEffects();
		this.action_ui.EndAction();
	}

	protected void Handle_OnUserChoice(int dice_no, int ActiveSkillBlock)
	{
		SendPlayerActionResult(UserSelectionParam.MakeParam_DiceResult(dice_no, ActiveSkillBlock));
	}
}
