/*
 * Ends a rock-paper-scissors round. ParseParam reads the attacker's and defender's choices into
 * two fields, and ApplyStatus passes that same pair to the map's mini-game stage and then to the
 * mini-game UI.
 */
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOperation_END_MINIGAME : ClientGameOperationBase_OneShot
{
	protected MiniGame_RockPaperScissor AttakerChoice;
	protected MiniGame_RockPaperScissor DefenserChoice;

	public ClientGameOperation_END_MINIGAME() : base(GameOperationID.END_MINIGAME, 0, 0)
	{

	}

	protected override void ParseParam(List<long> Params)
	{
		base.ParseParam(Params);

		GameOperationParam.ParseParam_END_MINIGAME(Params,ref AttakerChoice, ref DefenserChoice);
	}

	protected override void ResetParamData()
	{
		base.ResetParamData();
		// Both choices go back to None, so a reused instance keeps no hand from the previous
		// round.
		AttakerChoice = MiniGame_RockPaperScissor.None;
		DefenserChoice = MiniGame_RockPaperScissor.None;
	}

	protected override void ApplyStatus()
	{
		base.BeginApplyStatus();

		GameMapManager.Get().GetMapObject_MiniGameStage().ResultGame(AttakerChoice, DefenserChoice);
		GameUI.Get().MiniGame_Result(AttakerChoice, DefenserChoice);
		
		base.EndApplyStatus();
	}
}
