/*
 * Shows the star card a player used to host or take over a concert hall. Awake builds the card
 * display under the Holder child and collects every color changer among the children. ParseParam
 * looks up the player's card to fill the display, recolors the frame effects by card type and
 * grade, picks the card back sprite, and stores the card type. Update then runs a small step
 * machine: play the black or normal activation clip with its sound, wait the clip's length, signal
 * the animation end, then hide the window.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using common.logic.game;

public class UI_Window_GameOperation_HostConcertHall : UI_Window_GameOperation
{
	/// <summary>
	/// NONE is the idle value, and UpdateStep does nothing in it. The window stays inert until
	/// ParseParamAndStartAni sets START_ANIM.
	/// </summary>
	private enum InternalStep
	{
		NONE,

		START_ANIM,
		DOING_ANIM,
		END_ANIM,
		COMPLETE,
	}

	protected UIComponent_StarCard							CompStarcard;
	protected Animation										_Animation;

	protected List<UIComponent_ColorChangeByStarcardGrade>	AllColorChanger = new List<UIComponent_ColorChangeByStarcardGrade>( );
	protected GDE_StarCardType								CardType;

	public Image											CardBack_Black;
	public Image											CardBack_Normal;
	private const string									STARCARD_BACK = "StarCard_Back_";

	private InternalStep										CurStep;
	private float											RemainTime;
	private float											RemainShowTime;

	public UI_Window_GameOperation_HostConcertHall()
		: base( RenneRa.Window.WindowID.GAMEOPERATION_HOST_CONCERTHALL , false )
	{

	}

	void Awake( )
	{
		this._Animation = this.GetComponent <Animation>( );
		CompStarcard = UIComponent_StarCard.CreateComponent( this.transform.FindChild( "Holder" ) );

		UIComponent_ColorChangeByStarcardGrade[] colorchangers = this.transform.GetComponentsInChildren<UIComponent_ColorChangeByStarcardGrade>( );
		for( int i = 0 ; i < colorchangers.Length ; ++i )
		{
			AllColorChanger.Add( colorchangers[i] );
		}
	}

	void Update( )
	{
		UpdateStep( );
	}

	protected override void ParseParamAndStartAni( List<long> Params )
	{
		this.ParseParam( Params );
		this.CurStep = InternalStep.START_ANIM;
	}

	protected void ParseParam( List<long> Params )
	{
		// Both operation ids fill the same four values. Any other id leaves Who and the card
		// instance id at zero for the lookups below.
		long Who = 0; int ConcertHallID = 0; long InstIDOfStarCard = 0L; GDE_ConcertHallGrade HostedConcertHallGrade = GDE_ConcertHallGrade.GDE_CHG_None;
		if( this.OptID == GameOperationID.HOST_CONCERTHALL )
			common.logic.game.GameOperationParam.ParseParam_HOST_CONCERTHALL( Params , ref Who , ref ConcertHallID , ref InstIDOfStarCard , ref HostedConcertHallGrade );
		else if( this.OptID == GameOperationID.TAKEOVER_CONCERTHALL )
			common.logic.game.GameOperationParam.ParseParam_TAKEOVER_CONCERTHALL( Params , ref Who , ref ConcertHallID , ref InstIDOfStarCard , ref HostedConcertHallGrade );

		CompStarcard.SetOwnedStarCard( Who , InstIDOfStarCard );
		SetFXCardFrame( Who , InstIDOfStarCard );
		SetCardBack( Who , InstIDOfStarCard );
		// The card stays hidden until UpdateStep_START_ANIM activates it together with the clip.
		CompStarcard.gameObject.SetActive( false );
	}

	private void SetFXCardFrame( long Who , long StarcardInstID )
	{
		common.dto.game.star_card scard = GamePlayerManager.Get( ).GetPlayer( Who ).GetStarCard( StarcardInstID );
		GDS_ClientDefine.GDS_StarCard db = common.util.singleton<common.GameDB>.instance.FindStarCard( scard.id_db );
		for( int i = 0 ; i < AllColorChanger.Count ; ++i )
			AllColorChanger[i].ChangeColor( db.CardType , scard.grade );

		// Stored for UpdateStep_START_ANIM, which picks the clip and sound from it, so ParseParam
		// must run first.
		this.CardType = db.CardType;
	}

	private void SetCardBack( long Who , long StarcardInstID )
	{
		GamePlayer pi = GamePlayerManager.Get( ).GetPlayer( Who );
		common.dto.game.star_card scard = pi.GetStarCard( StarcardInstID );
		GDS_ClientDefine.GDS_StarCard scDef = common.util.singleton<common.GameDB>.instance.FindStarCard( scard.id_db );
		// The player's card back definition names one sprite for black cards and one for all
		// others. STARCARD_BACK is put in front of that name to form the resource key.
		GDS_ClientDefine.GDS_StarCardBack scBackDef = common.util.singleton<common.GameDB>.instance.FindStarCardBack( pi.GetStarCardBackID( ) );

		// Only the Image that matches the card type gets a new sprite; the other keeps its current
		// one.
		if( scDef.CardType == GDE_StarCardType.GDE_SCT_BlackCard )
			CardBack_Black.sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>( ResourceMgr.ResType.UI_TEXTURE_STARCARD_BACK , STARCARD_BACK+scBackDef.BlackCardBack );
		else
			CardBack_Normal.sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>( ResourceMgr.ResType.UI_TEXTURE_STARCARD_BACK , STARCARD_BACK + scBackDef.StarCardBack );
	}

	private void UpdateStep( )
	{
		switch( CurStep )
		{
			case InternalStep.START_ANIM:
				UpdateStep_START_ANIM( );
				break;
			case InternalStep.DOING_ANIM:
				UpdateStep_DOING_ANIM( );
				break;
			case InternalStep.END_ANIM:
				UpdateStep_END_ANIM( );
				break;
			case InternalStep.COMPLETE:
				UpdateStep_COMPLETE( );
				break;
		}
	}

	private void UpdateStep_START_ANIM( )
	{
		string AnimName = CardType == GDE_StarCardType.GDE_SCT_BlackCard ? "StarCard_Black_Activate" : "StarCard_Normal_Activate";
		// The clip length becomes the countdown used by DOING_ANIM, so the wait follows the clip
		// without polling the Animation.
		this.RemainTime = this._Animation.GetClip( AnimName ).length;

		this.CompStarcard.gameObject.SetActive( true );
		AnimationUtil.PlayAnimation( this._Animation , AnimName , WrapMode.Once , 1f );

		if( CardType == GDE_StarCardType.GDE_SCT_BlackCard )
			PlaySound_UI.Play( PlaySound_UI.UISoundType.INGAME_OPT_WINDOW_STARCARD_BLACK );
		else
			PlaySound_UI.Play( PlaySound_UI.UISoundType.INGAME_OPT_WINDOW_STARCARD_NORMAL );

		CurStep = InternalStep.DOING_ANIM;
	}

	private void UpdateStep_DOING_ANIM( )
	{
		RemainTime -= Time.deltaTime;
		// Example: a 1.2-second clip at 0.02-second frames moves to END_ANIM after about 60
		// frames.
		if( RemainTime <= 0f )
		{
			this.CurStep = InternalStep.END_ANIM;
		}
	}

	private void UpdateStep_END_ANIM( )
	{
		this.OnEndAnim( );
		// END_ANIM lasts a single frame: the animation end is signalled, and COMPLETE runs on the
		// next Update.
		this.CurStep = InternalStep.COMPLETE;
	}

	private void UpdateStep_WAIT_SHOWTIME( )
	{
		RemainShowTime -= Time.deltaTime;
		if( RemainShowTime <= 0f )
		{
			CurStep = InternalStep.COMPLETE;
		}
	}

	private void UpdateStep_COMPLETE( )
	{
		if( OnComplete != null )
		{
			OnEndAnim( );
		}
		WindowInGameManager.Get( ).HideWindowInGame( this.WndID , true );
		// Returning to NONE stops UpdateStep from hiding the window again on later frames.
		CurStep = InternalStep.NONE;
	}
}
