/*
 * Starts a player's turn. ParseParam reads a player ID and a turn number and resolves the player.
 * ApplyStatus passes the user ID and the turn number to GameManager.PlayerTurnStart.
 */
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOpertation_PlayerTurnStart : ClientGameOperationBase_OneShot
{
	protected GamePlayer Who;
	protected int TurnNo;

	public ClientGameOpertation_PlayerTurnStart()
		: base(GameOperationID.PLAYER_TURN_START, 0, 0)
	{
	}

	protected override void ParseParam(List<long> Params)
	{
		base.ParseParam(Params);

		long PlayerID = 0;
		GameOperationParam.ParseParam_PLAYER_TURN_START(Params, ref PlayerID, ref TurnNo);
		Who = GamePlayerManager.Get().GetPlayer(PlayerID);
	}
	protected override void ResetParamData()
	{
		base.ResetParamData();
		Who = null;
		// -1 is the reset value for the turn number while the player reference is cleared.
		TurnNo = -1;
	}

	protected override void ApplyStatus()
	{
		base.BeginApplyStatus();
		GameManager.Get().PlayerTurnStart(Who.UserID, TurnNo);
		base.EndApplyStatus();

		// 如果轮到自己，播放回合开始动画
		if ( Who.UserID == GamePlayerManager.Get().GetMe().UserID)
		{
			GameUI.Get().PlayGameOperationAni(ID, CopyParams);
		}
	}
}
