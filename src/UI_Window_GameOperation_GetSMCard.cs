/*
 * Plays the reveal of a single card drawn by a player. InitWindow clones the card animator once
 * and hides it. ParseParamAndStartAni loads the card owner and id into the animator, plays a
 * system voice chosen by card type, then shows the animator and starts it with a UI sound. Update
 * polls the animator every frame and, once it reports done, ends the animation and hides the
 * window.
 */
using UnityEngine;
using System.Collections.Generic;
using common.logic.game;

public class UI_Window_GameOperation_GetSMCard : UI_Window_GameOperation
{
	protected UIComponent_GameOperation_GetSMCardWindow_CardAnimator 	CardAnimator;
	private bool													IsAniStarted;

	protected List<int>													GetStarCardInstanceLists		= new List<int>( );

	public UI_Window_GameOperation_GetSMCard( )
		: base( RenneRa.Window.WindowID.GAMEOPERATION_GET_SMCARD , false )
	{

	}

	protected override void InitWindow()
	{
		CacheCardAnimator( );
		base.InitWindow();
	}

	void Update( )
	{
		// Polled on every frame while this component is active.
		if( CheckAnimationDone( ) )
		{
			this.OnEndAnim( );
			WindowInGameManager.Get( ).HideWindowInGame( this.WndID , true );
		}
	}

	protected override void ParseParamAndStartAni( List<long> Params )
	{
		ParseParam( Params );
		StartCardAnim( );
	}

	protected void ParseParam( List<long> Params )
	{
		long Who = 0;
		int SMCardID = 0;

		common.logic.game.GameOperationParam.ParseParam_GET_SMCARD( Params , ref Who , ref SMCardID );
		CardAnimator.SetCardInfo( Who , SMCardID );
		// Kept hidden between loading the card and StartCardAnim, so the card does not appear
		// before its animation begins.
		CardAnimator.gameObject.SetActive( false );

		SayGetCard( SMCardID );
	}

	private void StartCardAnim( )
	{
		CardAnimator.gameObject.SetActive( true );
		CardAnimator.StartAni( );
		PlaySound_UI.Play( PlaySound_UI.UISoundType.INGAME_SMCARD_GET );
	}

	private void CacheCardAnimator( )
	{
		string Key = "UIComponent_GameOperation_GetSMCardWindow_CardAnimator";
		GameObject go = UIUtility.CreateComponent_Ingame( Key );

		GameObject ins = Instantiate(go);
		// The clone copies the template's scale instead of using a fixed one.
		ins.transform.localScale = go.transform.localScale;
		ins.transform.localPosition = Vector3.zero;
		ins.transform.SetParent( this.transform , false );
		this.CardAnimator = ins.GetComponent<UIComponent_GameOperation_GetSMCardWindow_CardAnimator>( );
		CardAnimator.gameObject.SetActive( false );
	}

	private bool CheckAnimationDone( )
	{
		if( CardAnimator.IsAniDone( ) )
		{
			return true;
		}

		return false;
	}

	private void SayGetCard( int SMCardID )
	{
		// Only the three card types checked below get a voice; any other type plays nothing.
		GDS_ClientDefine.GDS_SMCard card = common.util.singleton<common.GameDB>.instance.FindSMCard( SMCardID );
		if( card.CardType == GDE_SMCardType.GDE_SMCARD_CEO )
		{
			PlaySound_Voice.Play_SystemVoice( PlaySound_Voice.VoiceType.SYSTEM_SMCARD_GET_CEO );
		}
		else if( card.CardType == GDE_SMCardType.GDE_SMCARD_Unlucky )
		{
			PlaySound_Voice.Play_SystemVoice( PlaySound_Voice.VoiceType.SYSTEM_SMCARD_GET_UNLUCKEY );
		}
		else if( card.CardType == GDE_SMCardType.GDE_SMCARD_Lucky )
		{
			PlaySound_Voice.Play_SystemVoice( PlaySound_Voice.VoiceType.SYSTEM_SMCARD_GET_LUCKEY );
		}
	}

}
