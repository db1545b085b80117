/*
 * Plays a player's teleport as a small state machine run by FlowController_State. Begin parses the
 * parameters and enters TeleportOut, which plays the departure animation, sound and effect and
 * leaves the current block. When that animation ends, a short Wait runs, and then TeleportIn moves
 * the player onto the target block, updates the game status and plays the arrival animation.
 * Update ticks the controller every frame and returns false once Complete is reached. The base
 * ParseParam only logs an error, so a derived class must fill Who, BlockID and Why before the
 * state handlers read them.
 */
using System.Collections.Generic;
using UnityEngine;
using common;
using common.logic.game;
using common.dto.game;

public class ClientGameOperation_TeleportPlayer_Base : ClientGameOperationBase
{
	protected GamePlayer Who = null;
	protected int BlockID = 0;
	protected WhyTeleport Why = WhyTeleport.NONE;

	FlowController_State FlowControl = new FlowController_State();
	float WaitTime = 0.0f; 

	public ClientGameOperation_TeleportPlayer_Base( GameOperationID ID )
		: base( ID )
	{
		// The states are registered in the constructor, so every name used by ChangeState already
		// exists when Begin runs.
		MakeInternalStep();
	}

	public override void Begin( System.Collections.Generic.List< long > Params ) 
	{ 
		base.Begin( Params );
		ParseParam( Params );

		// The state handlers dereference Who and read BlockID and Why, so ParseParam has to run
		// before this change.
		FlowControl.ChangeState( "TeleportOut" );
	}

	protected virtual void ParseParam( System.Collections.Generic.List< long > Params )
	{
		common.log.error( "BaseCall Called" );
	}

	public override bool Update() 
	{ 
		FlowControl.UpdateState();

		if ( FlowControl.CheckState( "Complete" ) )
		{
			// Moving back to Ready leaves the controller idle so the instance can be begun again,
			// and the false return tells the caller the operation has finished.
			FlowControl.ChangeState( "Ready" );
			return false;
		}

		return true;
	}

	/// <summary>
	/// Only the input fields are cleared here; WaitTime does not need clearing because it is set
	/// again each time Wait is entered.
	/// </summary>
	public override void Reset() 
	{ 
		Who = null;
		BlockID = 0;
		Why = WhyTeleport.NONE;
	}

	protected void MakeInternalStep()
	{
		FlowControl.AddState( "Ready", null, null, null );

		FlowControl.AddState( "TeleportOut", StateTeleportOut_OnEnter, StateTeleportOut_OnUpdate, null );
		FlowControl.AddState( "Wait",		 StateWait_OnEnter,        StateWait_OnUpdate, null );
		FlowControl.AddState( "TeleportIn",  StateTeleportIn_OnEnter,  StateTeleportIn_OnUpdate, null );
		FlowControl.AddState( "Complete", null, null, null );
	}

	void StateTeleportOut_OnEnter()
	{
		AnimationUtil.PlayAnimation( Who.Model.GetAnimComp(), Who.Model.GetAniName_Teleport_Out(), WrapMode.Once, 1.0f );
		Who.Model.PlayAnimSound( "common_teleport_out", false );

		if ( Why == WhyTeleport.NONE )
		{
			Who.CreateEffect( "Fx_Player_Teleport_Out", 0.0f );
		}
		else if ( Why == WhyTeleport.HOTLINE )
		{
			Who.CreateEffect( "Fx_Skill_Player_Hotline_Out", 0.0f );

			BlockBase FocusBlock = GameMapManager.Get().GetBlock( BlockID );
			FocusBlock.CreateEffect( "Fx_Skill_Block_HotLine", 0.0f );
		}
		else if ( Why == WhyTeleport.KNOCKBACK )
		{
			Who.CreateEffect( "Fx_Skill_Player_KnockBack", 0.0f );
		}

		// The leave notice uses the player's block id before ApplyStatus writes BlockID during
		// TeleportIn.
		GameMapManager.Get().OnPlayerLeaveBlock( Who.current_block_id, Who.UserID );
	}

	void StateTeleportOut_OnUpdate()
	{
		if ( AnimationUtil.IsPlayingAnimation( Who.Model.GetAnimComp(), Who.Model.GetAniName_Teleport_Out() ) == false )
		{
			FlowControl.ChangeState( "Wait" );
		}
	}

	void StateWait_OnEnter()
	{
		// This is a 0.3 second pause between the two animations, which is about 18 frames at 60
		// fps.
		WaitTime = 0.3f;
	}

	void StateWait_OnUpdate()
	{
		WaitTime -= Time.deltaTime;

		if ( WaitTime < 0.0f )
		{
			FlowControl.ChangeState( "TeleportIn" );
		}
	}

	void StateTeleportIn_OnEnter()
	{
		// ApplyStatus runs first, so the player is already placed on the target block when the
		// arrival is announced.
		ApplyStatus();
		GameMapManager.Get().OnPlayerArriveBlock( Who.current_block_id, Who.UserID );

		AnimationUtil.PlayAnimation( Who.Model.GetAnimComp(), Who.Model.GetAniName_Teleport_In(), WrapMode.Once, 1.0f );
		Who.Model.PlayAnimSound( "common_teleport_in", false );

		// KNOCKBACK gets an effect only on departure; on arrival it gets none.
		if ( Why == WhyTeleport.NONE )
		{
			Who.CreateEffect( "Fx_Player_Teleport_In", 0.0f );
		}
		else if ( Why == WhyTeleport.HOTLINE )
		{
			Who.CreateEffect( "Fx_Skill_Player_Hotline_In", 0.0f );
		}
	}

	void StateTeleportIn_OnUpdate()
	{
		if ( AnimationUtil.IsPlayingAnimation( Who.Model.GetAnimComp(), Who.Model.GetAniName_Teleport_In() ) == false )
		{
			FlowControl.ChangeState( "Complete" );
		}
	}

	/// <summary>
	/// Places the player at the target block's player attach point and writes BlockID into the
	/// shared player status, between BeginApplyStatus and EndApplyStatus.
	/// </summary>
	protected override void ApplyStatus()
	{
		BeginApplyStatus();

		BlockBase NewBlock = GameMapManager.Get().GetBlock( BlockID );
		Transform PlayerAttachBlockPos = NewBlock.GetAttachPos( BlockBase.AttachPos.PLAYER );
		Who.transform.position = PlayerAttachBlockPos.position;

		game_status_player PlayerStatus = GameManager.Get().GameStatus.GetPlayerStatus( Who.UserID );
		PlayerStatus.current_block_id = BlockID;

		EndApplyStatus();
	}
}
