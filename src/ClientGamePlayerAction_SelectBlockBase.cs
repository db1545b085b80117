/*
 * Shared flow for actions in which the player picks a map block. Subclasses override
 * SetSelectableBlock to parse the server parameters, mark the selectable blocks and fill the
 * reason fields through SetSelectReason; the block window is then opened with those fields. Map
 * touches go through OnBlockTouched to the window, and the confirmed block goes to the server with
 * the local account id. Ending the action clears the selectable blocks and removes the touch
 * handler.
 */
using System.Collections.Generic;
using common.logic;
using common.logic.game;
using RenneRa.Window;

public class ClientGamePlayerAction_SelectBlockBase : ClientGamePlayerActionBase
{
	private UI_Window_PlayerAction_SelectBlock action_ui;

	protected WhySelectBlock WhySelect;
    protected SkillActionType SkillType;
    protected long ObjectID;

	public ClientGamePlayerAction_SelectBlockBase(PlayerActionID ActID) : base(ActID)
	{
	}

	protected void SetSelectReason (WhySelectBlock whySelect, SkillActionType skillType, long objectID)
	{
		WhySelect = whySelect;
        SkillType = skillType;
        ObjectID = objectID;
	}

	/// <summary>
	/// Must be overridden; the base version only logs an error and leaves the reason fields as they
	/// were.
	/// </summary>
	protected virtual void SetSelectableBlock(List<long> Params)
	{
		common.log.error("ClientGamePlayerAction_SelectBlockBase.SetSelectableBlock() ==> basecall is called");
	}

	protected override void Handle_OnStartAction(List<long> Params)
	{
		AbstractGlobalInstance<GameMapManager>.Get().SetBlockTochedHandler(this.OnBlockTouched);

        // Runs before SetWindowData, so the reason fields that the subclass sets are already in
        // place when the window reads them.
        SetSelectableBlock(Params);

		action_ui = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.PLAYERACTION_SELECT_BLOCK) as UI_Window_PlayerAction_SelectBlock;
        action_ui.SetWindowData(WhySelect, SkillType, ObjectID);
		action_ui.SetBlockSelectHandler(this.OnBlockSelect);
		action_ui.StartAction();
	}

	protected override void Handle_OnEndAction()
	{
		AbstractGlobalInstance<GameMapManager>.Get().ClearSelectableBlocks();
		AbstractGlobalInstance<GameMapManager>.Get().ClearBlockTouchedHandler(this.OnBlockTouched);

		action_ui.EndAction();
	}

	protected void OnBlockSelect(int selectBlockID)
	{
        SendPlayerActionResult(UserSelectionParam.MakeParam_SelectBlock(AbstractGlobalInstance<GamePlayerManager>.Get().MyAccountID, selectBlockID));
	}

	private void OnBlockTouched(int blockID)
	{
		// Touches that arrive while the window is hidden are only logged, not forwarded.
		if (action_ui.IsShown == true)
		{
			action_ui.OnBlockTouched(blockID);
		}
		else
		{
			common.log.error("GameUI.PlayerAction_OnBlockSelected : Check Logic");
		}
	}
}
