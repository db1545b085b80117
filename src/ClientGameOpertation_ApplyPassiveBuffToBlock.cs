/*
 * Applies a passive buff to a single block in one shot. ParseParam fills an ApplyBlockBuffInfo
 * from the parameter list, and ApplyStatus copies its six buff fields into the block's
 * current_passive_buff, leaving current_buff untouched. ResetParamData zeroes each field of the
 * reused info object instead of creating a new one.
 */
using System.Collections.Generic;
using UnityEngine;
using common;
using common.util;
using common.logic.game;
using common.dto.game;

public class ClientGameOpertation_ApplyPassiveBuffToBlock : ClientGameOperationBase_OneShot
{
	/// <summary>
	/// This single instance is reused across runs and passed by ref to the parser.
	/// </summary>
	ApplyBlockBuffInfo ApplyBuffInfo = new ApplyBlockBuffInfo();

	public ClientGameOpertation_ApplyPassiveBuffToBlock()
		: base( GameOperationID.APPLY_PASSIVE_BUFF_TO_BLOCK )
	{
	}

	protected override void ParseParam( System.Collections.Generic.List< long > Params )
	{
		base.ParseParam( Params );

		GameOperationParam.ParseParam_APPLY_PASSIVE_BUFF_TO_BLOCK( Params, ref ApplyBuffInfo );
	}

	protected override void ResetParamData()
	{
		base.ResetParamData();

		ApplyBuffInfo.CasterID			= 0;
		ApplyBuffInfo.BlockID			= 0;
		ApplyBuffInfo.BuffID			= 0;
		ApplyBuffInfo.BuffGrade			= 0;
		ApplyBuffInfo.Parameter			= 0;
		ApplyBuffInfo.RemainTurn		= 0;
		ApplyBuffInfo.StarCardUID		= 0;
	}

	protected override void ApplyStatus()
	{
		BeginApplyStatus();
		game_status_block Status = GameManager.Get().GameStatus.GetBlockStatus( ApplyBuffInfo.BlockID );
		// If the block id has no status, it is skipped without error.
		if( Status != null )
		{
			Status.current_passive_buff.caster_id			= ApplyBuffInfo.CasterID;
			Status.current_passive_buff.buff_id				= ApplyBuffInfo.BuffID;
			Status.current_passive_buff.buff_grade			= ApplyBuffInfo.BuffGrade;
			Status.current_passive_buff.parameter			= ApplyBuffInfo.Parameter;
			Status.current_passive_buff.remain_turn			= ApplyBuffInfo.RemainTurn;
			Status.current_passive_buff.starcard_uid		= ApplyBuffInfo.StarCardUID;
		}

		EndApplyStatus();
	}
}
