/*
 * Overwrites a resort block's visit and power-up counts with values from the parameters. When the
 * visit count moves from exactly 2 to exactly 3, the resort-upgraded voice plays.
 */
using System.Collections.Generic;
using UnityEngine;
using common;
using common.logic.game;
using common.dto.game;

public class ClientGameOpertation_UpdateResortVisitCount : ClientGameOperationBase_OneShot
{
	protected int BlockID = 0;
	protected int VisitCount = 0;
	protected int PowerUpCount = 0;

	BlockVacationSpot BlockResort = null;

	public ClientGameOpertation_UpdateResortVisitCount()
		: base( GameOperationID.UPDATE_RESORT_VISIT_COUNT )
	{
	}

	protected override void ParseParam( System.Collections.Generic.List< long > Params )
	{
		base.ParseParam( Params );

		GameOperationParam.ParseParam_UPDATE_RESORT_VISIT_COUNT( Params, ref BlockID, ref VisitCount, ref PowerUpCount );
		BlockResort = GameMapManager.Get().GetBlock(BlockID) as BlockVacationSpot;
	}

	protected override void ResetParamData()
	{
		base.ResetParamData();

		BlockResort = null;
		BlockID = -1;
		VisitCount = 0;
		PowerUpCount = 0;
	}

	protected override void ApplyStatus()
	{
		BeginApplyStatus();

		// BlockID must have a block status, because Status is read here without a null check.
		game_status_block Status = GameManager.Get().GameStatus.GetBlockStatus( BlockID );
		// The old count is captured before it is overwritten so that the change can be checked
		// afterwards.
		int PrevVisitCount = Status.resort_visit_count;

		Status.resort_visit_count	   = VisitCount;
		Status.resort_power_up_count   = PowerUpCount;

		EndApplyStatus();

		// A change from 2 to 3 plays the voice, while 1 to 3 or 3 to 3 does not. The voice plays
		// after EndApplyStatus.
		if( PrevVisitCount == 2 && VisitCount == 3 )
		{
			PlaySound_Voice.Play_SystemVoice( PlaySound_Voice.VoiceType.SYSTEM_RESORT_UPGRADED );
		}
	}
}
