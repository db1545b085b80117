/*
 * Handles a player using an SM card in one shot. ParseParam resolves the player and the card id,
 * and ApplyStatus plays the card-use UI animation on every client. This differs from the gain
 * animation, which is shown only to its owner. No game status is changed here.
 */
using System.Collections.Generic;
using UnityEngine;
using common.logic.game;

public class ClientGameOpertation_UseSMCard : ClientGameOperationBase_OneShot
{
	// Input Data
	protected GamePlayer Who = null;
	protected int SMCardID = 0;

	public ClientGameOpertation_UseSMCard()
		: base( GameOperationID.USE_SMCARD )
	{
	}

	protected override void ParseParam( System.Collections.Generic.List< long > Params )
	{
		base.ParseParam( Params );

		long PlayerID = 0;
		GameOperationParam.ParseParam_USE_SMCARD( Params, ref PlayerID, ref SMCardID );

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
		// Passes the base class's CopyParams unchanged to the UI animation.
		GameUI.Get().PlayGameOperationAni( GameOperationID.USE_SMCARD, CopyParams );
		EndApplyStatus();
	}
}
