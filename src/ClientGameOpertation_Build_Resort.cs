/*
 * Records that a player built a resort. ParseParam resolves the player and the block. ApplyStatus
 * sets the block's owner to that player, recounts every user's resorts, and then plays the
 * resort-built voice.
 */
using System.Collections.Generic;
using UnityEngine;
using common;
using common.logic.game;
using common.dto.game;

public class ClientGameOpertation_Build_Resort : ClientGameOperationBase_OneShot
{
	protected GamePlayer Who = null;
	protected int BlockID = 0;

	BlockVacationSpot BlockResort = null;

	public ClientGameOpertation_Build_Resort()
		: base( GameOperationID.BUILD_RESORT )
	{
	}

	protected override void ParseParam( System.Collections.Generic.List< long > Params )
	{
		base.ParseParam( Params );

		long PlayerID = 0;
		GameOperationParam.ParseParam_BUILD_RESORT( Params, ref PlayerID, ref BlockID );

		Who = GamePlayerManager.Get().GetPlayer( PlayerID );
		BlockResort = GameMapManager.Get().GetBlock(BlockID) as BlockVacationSpot;
	}

	protected override void ResetParamData()
	{
		base.ResetParamData();

		Who = null;
		// After a reset BlockID is -1, while the field starts at 0.
		BlockID = -1;
	}

	protected override void ApplyStatus()
	{
		BeginApplyStatus();

		game_status_block Block = GameManager.Get().GameStatus.GetBlockStatus( BlockID );
		Block.owner_user_id = Who.UserID;

		// The recount runs after the owner is set, so the totals include the new resort.
		GameManager.Get().MoneyCalculator.UpdateAllUserResortCount();

		EndApplyStatus();

		// The voice plays after EndApplyStatus, once the status update has been closed.
		PlaySound_Voice.Play_SystemVoice( PlaySound_Voice.VoiceType.SYSTEM_RESORT_BUILT );
	}
}
