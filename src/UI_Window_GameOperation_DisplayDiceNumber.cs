/*
 * Shows the result of a dice roll: InitWindow places a copy of the dice-result component under
 * this window, ParseParamAndStartAni decodes the rolling-dice parameters and starts its animation,
 * and the component's completion callback ends and hides the window.
 */
using UnityEngine;
using System.Collections.Generic;
using common.logic.game;

public class UI_Window_GameOperation_DisplayDiceNumber : UI_Window_GameOperation
{
	protected UIComponent_GameOperation_DisplayDiceNumberWindow_DiceResultInfo			DiceResultAnimator;

	public UI_Window_GameOperation_DisplayDiceNumber()
		: base( RenneRa.Window.WindowID.GAMEOPERATION_SHOW_DICE_NUMBER , false )
	{

	}

	protected override void InitWindow()
	{
		// The template object is cloned rather than used directly, and SetParent with false keeps
		// the clone's local transform values relative to this window.
		GameObject go = UIUtility.CreateComponent_Ingame( "UIComponent_GameOperation_DisplayDiceNumberWindow_DiceResultInfo" );

		GameObject ins = Instantiate(go);
		ins.transform.localScale = Vector2.one;
		ins.transform.SetParent( this.transform , false );
		DiceResultAnimator = ins.GetComponent<UIComponent_GameOperation_DisplayDiceNumberWindow_DiceResultInfo>( );

		base.InitWindow( );
	}

	protected override void ParseParamAndStartAni( List<long> Params )
	{
		long Who = 0; int Reason = 0; int RestMovement = 0; int Buff_Score = 0;
		bool Buff_ScoreIsPercent = false;
		bool Buff_IsCash = false;
		common.logic.game.GameOperationParam.ParseParam_ROLLING_DICE( Params , ref Who , ref Reason , ref RestMovement , ref Buff_ScoreIsPercent , ref Buff_IsCash , ref Buff_Score );
		// OnCompleteAniDone is passed in as the callback, so the window stays open until the
		// component reports that its animation has finished.
		DiceResultAnimator.StartAnim( Who , Reason , RestMovement , Buff_ScoreIsPercent , Buff_IsCash , OnCompleteAniDone );
	}


	private void OnCompleteAniDone( )
	{
		this.OnEndAnim( );
		WindowInGameManager.Get( ).HideWindowInGame( this.WndID , true );
	}
}
