/*
 * Shows buffs being applied to board blocks through a flow-state base class. FocusIn zooms the
 * camera on the block when exactly one buff is listed, AttachBuffMark writes every listed buff
 * into the block status, and FocusOut ends the zoom before Complete is reached. Each timed state
 * counts its own wait field down by Time.deltaTime and moves on when the field reaches zero or
 * below. ApplyBuffInfos is filled by ParseParam and emptied by ResetParamData, so it holds only
 * the current operation's buffs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using common;
using common.util;
using common.logic.game;
using common.dto.game;

public class ClientGameOpertation_ApplyBuffToBlock : ClientGameOperationBase_FlowState
{
	/// <summary>
	/// Holds one entry per block to be buffed, giving the block id, caster, buff id, grade,
	/// parameter, remaining turns and star card uid.
	/// </summary>
	List<ApplyBlockBuffInfo> ApplyBuffInfos = new List<ApplyBlockBuffInfo>();

	protected float WaitTime_FocusIn	= 0.0f;
	protected float WaitTime_BuffMark	= 0.0f;
	protected float WaitTime_FocusOut	= 0.0f;

	/// <summary>
	/// The state names passed to the base refer to states registered in MakeFlowContol_States, so
	/// the spellings must match.
	/// </summary>
	public ClientGameOpertation_ApplyBuffToBlock()
		: base( GameOperationID.APPLY_BUFF_TO_BLOCK, "FocusIn", "Complete", "Ready" )
	{
	}

	protected override void ParseParam( System.Collections.Generic.List< long > Params )
	{
		base.ParseParam( Params );
		
		// The parser receives the list by ref, so the list is cleared first to keep entries from
		// an earlier run out of this one.
		ApplyBuffInfos.Clear();
		GameOperationParam.ParseParam_APPLY_BUFF_TO_BLOCK( Params, ref ApplyBuffInfos );
	}

	protected override void ResetParamData()
	{
		base.ResetParamData();

		ApplyBuffInfos.Clear();
	}

	protected override void ApplyStatus()
	{
		BeginApplyStatus();

		for( int i = 0 ; i < ApplyBuffInfos.Count ; ++i )
		{
			game_status_block Status = GameManager.Get().GameStatus.GetBlockStatus( ApplyBuffInfos[i].BlockID );
			// Block ids that have no status are skipped. For every other block, all six buff
			// fields are overwritten, which replaces any earlier buff.
			if( Status != null )
			{
				Status.current_buff.caster_id		= ApplyBuffInfos[i].CasterID;
				Status.current_buff.buff_id			= ApplyBuffInfos[i].BuffID;
				Status.current_buff.buff_grade		= ApplyBuffInfos[i].BuffGrade;
				Status.current_buff.parameter		= ApplyBuffInfos[i].Parameter;
				Status.current_buff.remain_turn		= ApplyBuffInfos[i].RemainTurn;
				Status.current_buff.starcard_uid	= ApplyBuffInfos[i].StarCardUID;
			}
		}

		EndApplyStatus();
	}

	protected override void MakeFlowContol_States()
	{
		FlowControl.AddState( "Ready", null, null, null );

		FlowControl.AddState( "FocusIn",		StateFocusIn_OnEnter,		StateFocusIn_OnUpdate, null );
		FlowControl.AddState( "AttachBuffMark",	StateAttachBuffMark_OnEnter, StateAttachBuffMark_OnUpdate, null );
		FlowControl.AddState( "FocusOut",		StateFocusOut_OnEnter,		StateFocusOut_OnUpdate, null );
		
		FlowControl.AddState( "Complete", null, null, null );
	}

	void StateFocusIn_OnEnter()
	{
		// With a single entry, the camera zooms on that block and waits 1 second. With zero or
		// several entries, the zoom is skipped and the wait is 0, so the next update moves
		// straight on.
		if( ApplyBuffInfos.Count == 1 )
		{
			BlockBase Block = GameMapManager.Get().GetBlock( ApplyBuffInfos[ 0 ].BlockID );

			GameCamera.Get().StartCameraMode_ZoomBlock( Block );
			WaitTime_FocusIn = 1.0f;
		}
		else
		{
			// 미니 보드게임은 바로 통과한다.
			WaitTime_FocusIn = 0.0f;
		}
	}

	void StateFocusIn_OnUpdate()
	{
		WaitTime_FocusIn -= Time.deltaTime;
		// The check uses <= so that a wait of 0 passes on the first update.
		if ( WaitTime_FocusIn <= 0.0f )
		{
			FlowControl.ChangeState( "AttachBuffMark" );
		}
	}

	void StateAttachBuffMark_OnEnter()
	{
        // The status is written only after the focus delay, so the change shows while the camera
        // is on the block.
        ApplyStatus();
		WaitTime_BuffMark = 1.0f;
	}

	void StateAttachBuffMark_OnUpdate()
	{
		WaitTime_BuffMark -= Time.deltaTime;
		if ( WaitTime_BuffMark <= 0.0f )
		{
			FlowControl.ChangeState( "FocusOut" );
		}
	}

	void StateFocusOut_OnEnter()
	{
		if( ApplyBuffInfos.Count == 1 )
		{
			WaitTime_FocusOut = 1.0f;
		}
		else
		{
			// 미니 보드게임은 바로 통과한다.
			WaitTime_FocusOut = 0.0f;
		}

		// The zoom is ended whether or not FocusIn started one.
		GameCamera.Get().EndCameraMode_ZoomBlock();
	}

	void StateFocusOut_OnUpdate()
	{
		WaitTime_FocusOut -= Time.deltaTime;
		if ( WaitTime_FocusOut <= 0.0f )
		{
			FlowControl.ChangeState( "Complete" );
		}
	}

	/// <summary>
	/// Creates the admission-increase image effect on each listed block whose buff type is
	/// IncAdmission, then plays the fee-increase voice a single time if at least one such effect
	/// was created.
	/// </summary>
	void CheckAndCreateExtraEffect()
	{
		bool OnceCreateffect = false;
		for( int i = 0 ; i < ApplyBuffInfos.Count ; ++i )
		{
			BlockBase Block = GameMapManager.Get().GetBlock( ApplyBuffInfos[ i ].BlockID );
			if( null != Block )
			{
				GDS_ClientDefine.GDS_BlockBuff BlockBuffData = singleton<GameDB>.instance.FindBlockBuff( ApplyBuffInfos[ i ].BuffID );
				if( BlockBuffData != null )
				{
					if( BlockBuffData.Type == GDE_BlockBuffType.GDE_BBT_IncAdmission )
					{
						Block.CreateEffect( "Fx_Block_ImageFont_IncAdmission", 0.0f );
						OnceCreateffect = true;
					}
				}
			}
		}

		if( OnceCreateffect )
		{
			PlaySound_Voice.Play_SystemVoice( PlaySound_Voice.VoiceType.SYSTEM_ENTRANCE_FEE_INCREASED );
		}
	}
}
