/*
 * Shows the end-of-game result window in one shot. The operation carries no parameters beyond what
 * the base parses, and ResetParamData only defers to the base.
 */
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOpertation_GameResult : ClientGameOperationBase_OneShot
{
	public ClientGameOpertation_GameResult()
		: base(GameOperationID.ENDGAME_RESULT, 0, 0)
	{
	}

	protected override void ParseParam(List<long> Params)
	{
		base.ParseParam(Params);

	
	}

	protected override void ResetParamData()
	{
		base.ResetParamData();
	}

	protected override void ApplyStatus()
	{
		base.BeginApplyStatus();

		GameUI.Get().GameStepWindow_ShowEndGameResult();

		base.EndApplyStatus();
	}
}
