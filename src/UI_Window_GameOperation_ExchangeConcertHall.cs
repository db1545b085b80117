/*
 * Shows the two concert halls involved when one is moved or exchanged. A block snapshot of the
 * source sits under Holder_Left and one of the destination under Holder_Right. A single 1.5-second
 * timed step keeps them on screen before the window hides itself and reports the end of the
 * animation.
 */
using UnityEngine;
using System.Collections.Generic;
using common.logic.game;

public class UI_Window_GameOperation_ExchangeConcertHall : UI_Window_GameOperation
{
	public Transform			Holder_Left;
	public Transform			Holder_Right;
	protected UIComponent_Block_ScreenShot	SelfConcertHall;
	protected UIComponent_Block_ScreenShot	EnemyConcertHall;

	private long				WhoID;
	private int					SrcBlockID;
	private int					DestBlockID;

	private FlowController_InternalStep							FlowControl = new FlowController_InternalStep( );


	public UI_Window_GameOperation_ExchangeConcertHall( )
		: base( RenneRa.Window.WindowID.GAMEOPERATION_EXCHANGE_OR_MOVE_CONCERTHALL , false )
	{

	}

	protected override void InitWindow( )
	{
		// The snapshots must exist before ParseParamAndStartAni calls SetBlock on them.
		AttachComponent( );
		MakeFlowControl( );

		base.InitWindow( );
	}

	void Update( )
	{
		FlowControl.UpdateStep( );
	}

	protected override void ParseParamAndStartAni( List<long> Params )
	{
		ParseParam( Params );

		SelfConcertHall.SetBlock( this.SrcBlockID );
		EnemyConcertHall.SetBlock( this.DestBlockID );

		// FlowStepComplete is passed as the completion callback and runs once the wait step
		// finishes.
		FlowControl.PlaySteps( FlowStepComplete , false );
	}

	protected void ParseParam( List<long> Params )
	{
		// Both operation ids decode into the same three fields. For any other id, the fields keep
		// their values from the previous run.
		if( OptID == GameOperationID.MOVE_CONCERTHALL )
		{
			common.logic.game.GameOperationParam.ParseParam_MOVE_CONCERTHALL( Params , ref this.WhoID , ref this.SrcBlockID , ref this.DestBlockID );
		}
		else if( OptID == GameOperationID.EXCHANGE_CONCERTHALL )
		{
			common.logic.game.GameOperationParam.ParseParam_EXCHANGE_CONCERTHALL( Params , ref this.WhoID , ref this.SrcBlockID , ref this.DestBlockID );
		}
	}

	private void AttachComponent( )
	{
		SelfConcertHall = UIComponent_Block_ScreenShot.CreateComponent( Holder_Left );
		EnemyConcertHall = UIComponent_Block_ScreenShot.CreateComponent( Holder_Right );
	}

	private void MakeFlowControl( )
	{
		FlowControl.AddStep_WaitTime( "Showing Sigan" , null , 1.5f); 
	}

	private void FlowStepComplete( )
	{
		WindowInGameManager.Get( ).HideWindowInGame( WndID , true );
		OnEndAnim( );
	}
}
