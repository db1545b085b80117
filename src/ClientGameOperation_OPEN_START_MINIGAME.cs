/*
 * Opens the mini-game. ParseParam reads attacker and defender IDs. ApplyStatus opens the map's
 * center stage, shows the mini-game start UI, disables the block tooltip button and force-quits
 * any open in-game windows.
 */
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOperation_OPEN_START_MINIGAME : ClientGameOperationBase_OneShot
{
	protected long Attacker;
	protected long Defenser;

	public ClientGameOperation_OPEN_START_MINIGAME() : base(GameOperationID.OPEN_START_MINIGAME, 0, 0)
	{

	}

	protected override void ParseParam(List<long> Params)
	{
		base.ParseParam(Params);

		GameOperationParam.ParseParam_OPEN_START_MINIGAME( Params, ref Attacker, ref Defenser);
	}

	protected override void ResetParamData()
	{
		base.ResetParamData();
		Attacker = 0;
		Defenser = 0;
	}

	protected override void ApplyStatus()
	{
		base.BeginApplyStatus();
		// The map receives this operation's ID and the raw parameter copy, not the parsed Attacker
		// and Defenser fields.
		GameMapManager.Get().OpenCenterStage(this.ID, CopyParams );
		GameUI.Get().MiniGame_OpenStart(Attacker, Defenser);
		GameUI.Get().MainUI_InactiveBlockTooltipButton();
		AbstractGlobalInstance<WindowInGameManager>.Get().ForceQuitWindows();
		base.EndApplyStatus();

	}
}
