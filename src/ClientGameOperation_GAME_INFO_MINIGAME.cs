/*
 * Passes the mini-game participants to the UI. ParseParam fills an attacker ID and a list of
 * defender IDs, and ApplyStatus hands both to MiniGame_GameInfo without touching the map.
 */
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOperation_GAME_INFO_MINIGAME : ClientGameOperationBase_OneShot
{
	protected long Attacker;
	protected List<long> Defensers = new List<long>();

	public ClientGameOperation_GAME_INFO_MINIGAME() : base(GameOperationID.GAME_INFO_MINIGAME, 0, 0)
	{

	}

	protected override void ParseParam(List<long> Params)
	{
		base.ParseParam(Params);
		// The list is emptied first, so it holds only this message's defenders even if the parser
		// appends to it.
		Defensers.Clear();
		GameOperationParam.ParseParam_GAME_INFO_MINIGAME(Params, ref Attacker, ref Defensers);
	}

	protected override void ResetParamData()
	{
		base.ResetParamData();
		Defensers.Clear();
	}

	protected override void ApplyStatus()
	{
		base.BeginApplyStatus();

		GameUI.Get().MiniGame_GameInfo(Attacker, Defensers);
		
		base.EndApplyStatus();
	}
}
