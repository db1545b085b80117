/*
 * Closes the mini-game in one shot and carries no parameters of its own: the map's mini-game stage
 * is closed first, then the mini-game UI.
 */
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOperation_CLOSE_MINGAME : ClientGameOperationBase_OneShot
{
	public ClientGameOperation_CLOSE_MINGAME() : base(GameOperationID.CLOSE_MINGAME, 0, 0)
	{

	}

	protected override void ParseParam(List<long> Params)
	{
		base.ParseParam(Params);

		GameOperationParam.ParseParam_CLOSE_MINGAME(Params);
	}

	protected override void ApplyStatus()
	{
		base.BeginApplyStatus();

		GameMapManager.Get().GetMapObject_MiniGameStage().CloseStage();
		GameUI.Get().MiniGame_Close();
		
		base.EndApplyStatus();
	}
}
