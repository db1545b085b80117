/*
 * Clears a list of resort blocks in one shot. Every listed block gets owner 0 and has its visit
 * and power-up counts set to 0. After the loop, the resort totals for every user are recalculated
 * a single time.
 */
using System.Collections.Generic;
using UnityEngine;
using common;
using common.logic.game;
using common.dto.game;

public class ClientGameOpertation_Disposal_Resort : ClientGameOperationBase_OneShot
{
	List<int> BlockIDs = new List<int>();

	public ClientGameOpertation_Disposal_Resort()
		: base( GameOperationID.DISPOSAL_RESORT )
	{
	}

	protected override void ParseParam( System.Collections.Generic.List< long > Params )
	{
		base.ParseParam( Params );

		// The parser fills the list by ref, so it is cleared first to drop block ids from an
		// earlier run.
		BlockIDs.Clear();

		GameOperationParam.ParseParam_DISPOSAL_RESORT( Params, ref BlockIDs );
	}

	protected override void ResetParamData()
	{
		base.ResetParamData();

		BlockIDs.Clear();
	}

	protected override void ApplyStatus()
	{
		BeginApplyStatus();

		for( int i = 0 ; i < BlockIDs.Count ; ++i )
		{
			int BlockID = BlockIDs[ i ];
			game_status_block Block = GameManager.Get().GameStatus.GetBlockStatus( BlockID );
			Block.owner_user_id		   = 0;
			Block.resort_visit_count   = 0;
			Block.resort_power_up_count = 0;
		}

		// A single recount covers all the blocks, and it still runs when the list is empty.
		GameManager.Get().MoneyCalculator.UpdateAllUserResortCount();

		EndApplyStatus();
	}
}
