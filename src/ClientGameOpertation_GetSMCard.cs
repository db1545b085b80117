/*
 * Handles a player receiving an SM card. ParseParam resolves the player and the card id, and
 * ApplyStatus plays the card-gain UI animation only when that player is the local user. No game
 * status is changed here.
 */
using System.Collections.Generic;
using UnityEngine;
using common.logic.game;

public class ClientGameOpertation_GetSMCard : ClientGameOperationBase_OneShot
{
	// Input Data
	protected GamePlayer Who = null;
	protected int SMCardID = 0;

	public ClientGameOpertation_GetSMCard()
		: base( GameOperationID.GET_SMCARD )
	{
	}

	protected override void ParseParam( System.Collections.Generic.List< long > Params )
	{
		base.ParseParam( Params );

		long PlayerID = 0;
		GameOperationParam.ParseParam_GET_SMCARD( Params, ref PlayerID, ref SMCardID );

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

		// 나한테만 보여주면 됩니다.
		if( Who.UserID == GamePlayerManager.Get().GetMe().UserID )
		{
			// Passes the base class's CopyParams unchanged to the UI animation.
			GameUI.Get().PlayGameOperationAni( GameOperationID.GET_SMCARD, CopyParams );
		}

		EndApplyStatus();
	}
}
