/*
 * Adds an SM card to a player's holdings. ParseParam reads the player and the card id with the
 * same parser the remove operation uses, and plays the card-keep voice at once. ApplyStatus then
 * gives the card to that user in the game status.
 */
using System.Collections.Generic;
using UnityEngine;
using common.logic.game;

public class ClientGameOpertation_StoreSMCard : ClientGameOperationBase_OneShot
{
	// Input Data
	protected GamePlayer Who = null;
	protected int SMCardID = 0;

	public ClientGameOpertation_StoreSMCard()
		: base( GameOperationID.STORE_SMCARD )
	{
	}

	protected override void ParseParam( System.Collections.Generic.List< long > Params )
	{
		long PlayerID = 0;
		GameOperationParam.ParseParam_REMOVE_SMCARD( Params, ref PlayerID, ref SMCardID );

		Who = GamePlayerManager.Get().GetPlayer( PlayerID );

		// The voice plays at parse time, before ApplyStatus gives the card.
		SayKeepCard();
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

		GameManager.Get().GameStatus.GiveSMCard( Who.UserID, SMCardID );

		EndApplyStatus();
	}

	private void SayKeepCard()
	{
		PlaySound_Voice.Play_SystemVoice( PlaySound_Voice.VoiceType.SYSTEM_SMCARD_KEEP );
	}
}
