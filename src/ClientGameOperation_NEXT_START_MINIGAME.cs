/*
 * Starts the next mini-game round. ParseParam reads an attacker ID and a defender ID, and
 * ApplyStatus passes the same pair first to the map stage's NextGame and then to the UI.
 */
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOperation_NEXT_START_MINIGAME : ClientGameOperationBase_OneShot
{
	protected long Attacker;
	protected long Defenser;

	public ClientGameOperation_NEXT_START_MINIGAME() : base(GameOperationID.NEXT_START_MINIGAME, 0, 0)
	{

	}

	protected override void ParseParam(List<long> Params)
	{
		base.ParseParam(Params);

		GameOperationParam.ParseParam_NEXT_START_MINIGAME(Params, ref Attacker, ref Defenser);
	}

	protected override void ResetParamData()
	{
		base.ResetParamData();
		// Both IDs go back to 0, so nothing from the previous round carries over.
		Attacker = 0;
		Defenser = 0;
	}

	protected override void ApplyStatus()
	{
		base.BeginApplyStatus();

		GameMapManager.Get().GetMapObject_MiniGameStage().NextGame(Attacker, Defenser);
		GameUI.Get().MiniGame_NextGame(Attacker, Defenser);
		
		base.EndApplyStatus();
	}
}
