/*
 * Removes an SM card from a player's holdings in one shot. ParseParam turns the parameter list
 * into a player and a card id, and ApplyStatus asks the game status to remove that card from that
 * user.
 */
using System.Collections.Generic;
using UnityEngine;
using common.logic.game;

public class ClientGameOpertation_RemoveSMCard : ClientGameOperationBase_OneShot
{
	// Input Data
	protected GamePlayer Who = null;
	protected int SMCardID = 0;

	public ClientGameOpertation_RemoveSMCard()
		: base( GameOperationID.REMOVE_SMCARD )
	{
	}

	protected override void ParseParam( System.Collections.Generic.List< long > Params )
	{
		base.ParseParam( Params );

		long PlayerID = 0;
		GameOperationParam.ParseParam_REMOVE_SMCARD( Params, ref PlayerID, ref SMCardID );

		Who = GamePlayerManager.Get().GetPlayer( PlayerID );
	}

	protected override void ResetParamData()
	{
		base.ResetParamData();

		Who = null;
		SMCardID = 0;
	}

	protected override void ApplyStatus()
	{
		BeginApplyStatus();

		// Who must have been resolved by ParseParam, because Who.UserID is read here without a
		// null check.
		GameManager.Get().GameStatus.RemoveSMCard( Who.UserID, SMCardID );

		EndApplyStatus();
	}
}
