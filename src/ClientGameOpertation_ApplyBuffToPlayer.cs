/*
 * Shows one buff landing on a player as three timed steps: zoom the camera on the target player,
 * write the buff into that player's status, then end the zoom. ParseParam fills the input fields
 * and looks up TargetPlayer, which the focus step needs. ResetParamData returns the fields to
 * their defaults, with BuffID set to -1.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using common;
using common.util;
using common.dto.game;
using common.logic.game;

public class ClientGameOpertation_ApplyBuffToPlayer : ClientGameOperationBase_FlowStep
{
	// Input Data
	protected long	Who				= 0;
	protected long	CasterID		= 0;
	protected int	BuffID			= -1;
	protected int	BuffGrade		= 0;
	protected int	Parameter		= 0;
	protected int	RemainTurn		= 0;

	protected GamePlayer TargetPlayer = null;

	public ClientGameOpertation_ApplyBuffToPlayer()
		: base( GameOperationID.APPLY_BUFF_TO_PLAYER )
	{
	}

	protected override void ParseParam( System.Collections.Generic.List< long > Params )
	{
		base.ParseParam( Params );
		GameOperationParam.ParseParam_APPLY_BUFF_TO_PLAYER( Params, ref Who, ref CasterID, ref BuffID, ref BuffGrade, ref Parameter, ref RemainTurn );

		// TargetPlayer is looked up once here, and DoStep_FocusPlayer uses it without a null
		// check.
		TargetPlayer = GamePlayerManager.Get().GetPlayer( Who );
	}

	protected override void ResetParamData()
	{
		base.ResetParamData();

		Who				= 0;
		CasterID		= 0;
		BuffID			= -1;
		BuffGrade		= 0;
		Parameter		= 0;
		RemainTurn		= 0;
		TargetPlayer	= null;
	}

	protected override void ApplyStatus()
	{
		BeginApplyStatus();

		// If the player has no status, nothing is written and no message is shown.
		game_status_player Status = GameManager.Get().GameStatus.GetPlayerStatus( Who );
		if( Status != null )
		{
			Status.current_buff.caster_id		= CasterID;
			Status.current_buff.buff_id			= BuffID;
			Status.current_buff.buff_grade		= BuffGrade;
			Status.current_buff.parameter		= Parameter;
			Status.current_buff.remain_turn		= RemainTurn;

			// Buff에 대한 Message
			GDS_ClientDefine.GDS_PlayerBuff BuffData = singleton<GameDB>.instance.FindPlayerBuff( BuffID );
			if( BuffData != null )
			{
				// The cannot-roll-dice message appears only on the client whose account owns this
				// status; other clients show nothing.
				if( BuffData.Type == GDE_PlayerBuffType.GDE_PBT_CantRollDice )
				{
					if( GamePlayerManager.Get().MyAccountID == Status.user_id )
					{
						GameUI.Get().DisplaySystemMessage( SystemMessageID.SKILL_CANT_ROLL_DICE  );
					}
				}
			}
		}

		EndApplyStatus();
	}

	protected override void MakeInternalStep()
	{
		// Each step is registered with a 1.0 second wait time.
		FlowControl.AddStep_WaitTime( "FocusPlayer",	DoStep_FocusPlayer,		1.0f );
		FlowControl.AddStep_WaitTime( "Attach Buff Mark", DoStep_AttachBuffMark,  1.0f );
		FlowControl.AddStep_WaitTime( "FocusOut",		DoStep_FocusOut,		1.0f );
	}

	void DoStep_FocusPlayer()
	{
		GameCamera.Get().StartCameraMode_ZoomPlayer( TargetPlayer.GetCurrentBlock(), TargetPlayer );
	}

	void DoStep_AttachBuffMark()
	{
		ApplyStatus();
	}

	void DoStep_FocusOut()
	{
		GameCamera.Get().EndCameraMode_ZoomPlayer();
    }
}
