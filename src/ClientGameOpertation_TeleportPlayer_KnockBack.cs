/*
 * Moves a player back to a destination block with a hop animation, tracking progress with its own
 * phase enum instead of a flow controller. Each frame, Update dispatches on CurPhase. BEGIN leaves
 * the current block. START_KNOCKBACK works out the target position, distance, speed and direction
 * and starts the jump animation. MOVING_BACK steps the player toward the target at constant speed.
 * END_KNOCKBACK ends the animation and writes the destination into the player status. On COMPLETE,
 * the arrival is announced, the model is turned toward the next block, ApplyStatus runs, the phase
 * returns to NONE and Update returns false.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using common;
using common.logic.game;
using common.dto.game;

public class ClientGameOpertation_TeleportPlayer_KnockBack : ClientGameOperationBase
{
	enum InteranlPhase
	{
		NONE = 0,
		BEGIN,
		START_KNOCKBACK,
		MOVING_BACK,
		END_KNOCKBACK,
		COMPLETE,
	}

	/// <summary>
	/// While the phase is NONE, Update matches no case and returns true without doing anything.
	/// </summary>
	InteranlPhase CurPhase = InteranlPhase.NONE;

	WhyTeleport Why = WhyTeleport.NONE;
	GamePlayer Who = null;
	int DestBlockID = 0;

	Vector3 Knockback_DestPos = Vector3.zero;
	Vector3 Knockback_MovingDir = Vector3.zero;
	float Knockback_TotalDistance = 0.0f;
	float Knockback_MoveSpeed = 0.0f;
	float Knockback_AniTime_Total = 1.0f;
	float Knockback_AniTime_Hop = 0.0f;
	float Knockback_AniMark_Hop = 0.0f;
	float Knockback_AniTime_Landing = 0.0f;
	float Knockback_AniMark_Landing = 1.0f;
	const float KnockBack_MovingTime = 0.15f;

	public ClientGameOpertation_TeleportPlayer_KnockBack()
		: base( GameOperationID.TELEPORT_PLAYER_SKILL_KNOCKBACK )
	{
	}

	public override void Begin( System.Collections.Generic.List< long > Params ) 
	{ 
		base.Begin( Params );

		ParseParam( Params );

		CurPhase = InteranlPhase.BEGIN;
	}

	public override bool Update() 
	{
		switch ( CurPhase )
		{
			
			case InteranlPhase.BEGIN:			Update_BEGIN(); break;
			case InteranlPhase.START_KNOCKBACK:	Update_START_KNOCKBACK(); break;
			case InteranlPhase.MOVING_BACK:		Update_MOVING_BACK(); break;
			case InteranlPhase.END_KNOCKBACK:	Update_END_KNOCKBACK(); break;
		}

		if ( CurPhase == InteranlPhase.COMPLETE )
		{
			GameMapManager.Get().OnPlayerArriveBlock( Who.current_block_id, Who.UserID );
			// Facing is set from the next block's player attach point relative to the player: a
			// negative x difference passes true.
			Vector3 EqualizeDir = Who.GetCurrentBlock().NextBlock.GetAttachPos( BlockBase.AttachPos.PLAYER ).position;
			Who.Model.SetMoveDirection( ( EqualizeDir - Who.GetPos() ).x < 0.0f );

			ApplyStatus();
			CurPhase = InteranlPhase.NONE;
			return false;
		}

		return true;
	}

	/// <summary>
	/// Clears the player and the motion values. CurPhase, DestBlockID and Why are left as they are,
	/// and Begin sets CurPhase again.
	/// </summary>
	public override void Reset()
	{
		Who = null;
		Knockback_DestPos = Vector3.zero;
		Knockback_TotalDistance = 0.0f;
		Knockback_MoveSpeed = 0.0f;
		Knockback_MovingDir = Vector3.zero;
	}

	void ParseParam( System.Collections.Generic.List< long > Params )
	{
		long PlayerID = 0;
		GameOperationParam.ParseParam_TELEPORT_PLAYER_SKILL_KNOCKBACK( Params, ref PlayerID, ref DestBlockID, ref Why );

		Who = GamePlayerManager.Get().GetPlayer( PlayerID );
	}

	void Update_BEGIN()
	{
		// If the player already stands on the destination, an error is logged and the phase jumps
		// to COMPLETE, skipping the leave notice; the arrival is still announced.
		if ( Who.current_block_id != DestBlockID )
		{
			GameMapManager.Get().OnPlayerLeaveBlock( Who.current_block_id, Who.UserID );

			CurPhase = InteranlPhase.START_KNOCKBACK;
		}
		else
		{
			common.log.error( "ClientGameOpertation_TeleportPlayer_KnockBack.Update_BEGIN() ==> Can't Back" );
			CurPhase = InteranlPhase.COMPLETE;
		}
	}

	void Update_START_KNOCKBACK()
	{
		Knockback_DestPos			= GetDestPos();
		Knockback_TotalDistance		= Vector3.Distance( Who.GetPos(), Knockback_DestPos );
		// Speed is distance divided by the jump animation length, so the move lasts about as long
		// as the animation. For example, 4 units over a 0.8 second animation gives 5 units per
		// second.
		Knockback_MoveSpeed			= Knockback_TotalDistance / Who.Model.GetNormalJumpAniLength();
		Knockback_MovingDir			= Knockback_DestPos - Who.GetPos();
		Knockback_MovingDir.Normalize();

		// The model faces right or left according to the sign of the x component of the movement
		// direction.
		Who.Model.SetMoveDirection( Knockback_MovingDir.x > 0.0f );

		Who.Model.BEGIN_ControlAni_Jump( GamePlayerModelBase.MoveStyle.KNOCKBACK );

		// Create Fx
		Who.CreateEffect( "Fx_Skill_Player_KnockBack", 0.0f );

		// 움직이자
		CurPhase = InteranlPhase.MOVING_BACK;
	}

	void Update_MOVING_BACK()
	{
		// Knockback 중 
		Vector3 FromPlayer2Destination = ( Knockback_DestPos - Who.GetPos() );
		Vector3 NextPos = Who.GetPos() + FromPlayer2Destination.normalized * Knockback_MoveSpeed * Time.deltaTime;
		float RemainDistance = FromPlayer2Destination.magnitude;
		// The target counts as reached when the remaining distance is shorter than this frame's
		// step. For example, at speed 5 with a delta of 0.02 the step is 0.1, so 0.08 remaining
		// snaps to the target instead of overshooting it.
		bool IsReachDest = RemainDistance < ( Knockback_MoveSpeed * Time.deltaTime );

		if ( IsReachDest == false )
		{
			Who.Move( NextPos );
			// Animation progress is the fraction already travelled. For example, 1 unit remaining
			// out of 4 gives 0.75.
			Who.Model.ControlAni_Knockback( 1.0f - ( RemainDistance / Knockback_TotalDistance ) );
		}
		else
		{
			Who.Move( Knockback_DestPos );
			Who.Model.ControlAni_Knockback( 1.0f );

			CurPhase = InteranlPhase.END_KNOCKBACK;
		}
	}

	void Update_END_KNOCKBACK()
	{
		Who.Model.END_ControlAni_Jump();

		game_status_player PlayerStatus = GameManager.Get().GameStatus.GetPlayerStatus( Who.UserID );
		// The status is written here, one frame before Update announces the arrival and calls
		// ApplyStatus.
		PlayerStatus.current_block_id = DestBlockID;

		CurPhase = InteranlPhase.COMPLETE;
	}

	Vector3 GetDestPos()
	{
		BlockBase NewBlock = GameMapManager.Get().GetBlock( DestBlockID );
		Transform PlayerAttachBlockPos = NewBlock.GetAttachPos( BlockBase.AttachPos.PLAYER );
		return PlayerAttachBlockPos.position;
	}
}
