/*
 * Shows up to three star cards a player receives, laid out in a centred row. InitWindow clones
 * three card animators and builds three flow steps: play the get animation on each card with a
 * 0.25-second stagger, hold for one second, then play the hide animation with the same stagger.
 * The stagger comes from a list of delayed commands counted down in Update before the flow is
 * stepped. When the flow reports false, the window ends its animation and hides.
 */
using UnityEngine;
using System.Collections.Generic;
using common.logic.game;

public class UI_Window_GameOperation_GetStarCard : UI_Window_GameOperation
{
	protected Transform															Scaler;

	/// <summary>
	/// Fixed at three entries, so the parsed card list must hold at most three ids.
	/// </summary>
	protected UIComponent_GameOperation_GetStarCardWindow_CardAnimator[]		CardAnimator = new UIComponent_GameOperation_GetStarCardWindow_CardAnimator[3];
	protected List<long>	GetStarCardInstanceLists = new List<long>( );

	private const float											ONE_CARD_WIDTH	= 200f;

	private FlowController_InternalStep							FlowContorl  = new FlowController_InternalStep( );

	private class InternalDelayCMD
	{
		public bool IsGetAni;
		public float RemainTime;
		public int ActiveCardIdx;

		public InternalDelayCMD( bool bGetAni , float rt , int idx )
		{
			this.IsGetAni = bGetAni;
			this.RemainTime = rt;
			this.ActiveCardIdx = idx;
		}
	}

	/// <summary>
	/// Pending show and hide commands; both kinds share this list and are told apart by IsGetAni.
	/// </summary>
	private List<InternalDelayCMD>					_DelayCommandShowCards = new List<InternalDelayCMD>( );


	public UI_Window_GameOperation_GetStarCard( )
		: base( RenneRa.Window.WindowID.GAMEOPERATION_GET_STARCARDS , false )
	{

	}

	protected override void InitWindow()
	{
		CacheAllCardAnimator( );
		MakeFlowSteps( );

		base.InitWindow();
	}
	
	void Update( )
	{
		UpdateStep( );
	}

	protected override void ParseParamAndStartAni( List<long> Params )
	{
		ParseParam( Params );
			
		FlowContorl.PlaySteps( null , false );
	}

	protected void ParseParam( List<long> Params )
	{
		GetStarCardInstanceLists.Clear( );
		
		long Who = 0;
		common.logic.game.GameOperationParam.ParseParam_GET_STARTCARD( Params , ref Who , ref GetStarCardInstanceLists );

		// Each card id goes to the animator at the same index, so list order sets left-to-right
		// order.
		for( int i = 0 ; i < GetStarCardInstanceLists.Count ; ++i )
		{
			CardAnimator[i].SetCardInfo( Params[0] , GetStarCardInstanceLists[i] );
		}
	}
	
	private void CacheAllCardAnimator( )
	{
		string Key = "UIComponent_GameOperation_GetStarCardWindow_CardAnimator";
		GameObject go = UIUtility.CreateComponent_Ingame( Key );
		// If the template cannot be created, the array keeps only null entries.
		if( null == go )
		{
			return;
		}

		for( int i = 0 ; i < CardAnimator.Length ; ++i )
		{
			GameObject ins = Instantiate(go);
			ins.transform.localScale = go.transform.localScale;
			ins.transform.localPosition = Vector3.zero;
			ins.transform.SetParent( this.transform , false );
			CardAnimator[i] = ins.GetComponent<UIComponent_GameOperation_GetStarCardWindow_CardAnimator>( );
			ins.SetActive( false );
		}
	}

	private void Reposition( int GivenCardCount )
	{
		for( int i = 0 ; i < CardAnimator.Length ; ++i )
		{
			// Centres the row. For 3 cards the offset is -0.5 * 200 * 2 = -200, so the cards sit
			// at -200, 0 and 200; 2 cards sit at -100 and 100; a single card sits at 0.
			float distancefce = -0.5f * (ONE_CARD_WIDTH * (GivenCardCount - 1));
			if( i < GivenCardCount )
			{
				CardAnimator[i].gameObject.transform.localPosition = Vector3.right * (distancefce + ONE_CARD_WIDTH * i);
			}
			// Every card is hidden here, including the placed ones; each is shown again only when
			// its delayed command fires.
			CardAnimator[i].gameObject.SetActive( false );
		}
	}

	private void AddNewDelayShowCardCommand( float delaytime , int CardIdx )
	{
		_DelayCommandShowCards.Add( new InternalDelayCMD( true , delaytime , CardIdx ) );
	}

	private void AddNewDelayHideCardCommand( float delaytime , int CardIdx )
	{
		_DelayCommandShowCards.Add( new InternalDelayCMD( false , delaytime , CardIdx ) );
	}

	private void UpdateDelayShowCardCommand( )
	{
		// Walks backwards so that RemoveAt on a fired command does not skip the next one.
		for( int i = _DelayCommandShowCards.Count - 1 ; i >= 0 ; --i )
		{
			InternalDelayCMD scmd = _DelayCommandShowCards[i];
			scmd.RemainTime -= Time.deltaTime;

			// Example: at 0.1-second frames, a command made with 0.25 fires on the third frame,
			// when RemainTime drops to -0.05.
			if( scmd.RemainTime <= 0f )
			{
				this.CardAnimator[scmd.ActiveCardIdx].gameObject.SetActive( true );

				if( scmd.IsGetAni )
				{
					CardAnimator[scmd.ActiveCardIdx].StartAni_Get( );
				}
				else
				{
					CardAnimator[scmd.ActiveCardIdx].StartAni_Hide( );
				}

				_DelayCommandShowCards.RemoveAt( i );
			}
		}
	}

	private void MakeFlowSteps( )
	{
		FlowContorl.AddStep_WaitCondition( "PlayGetAni" , DoStep_PlayGetAni , CheckCondition_PlayGetAni );
		FlowContorl.AddStep_WaitTime( "ShowCard" , null , 1f );
		FlowContorl.AddStep_WaitCondition( "PlayHideAni" , DoStep_PlayHideAni , CheckCondition_PlayHideAni );
	}

	private void DoStep_PlayGetAni( )
	{
		this.Reposition( GetStarCardInstanceLists.Count );
		this.StartCardAnim_Get( GetStarCardInstanceLists.Count );
	}

	private void StartCardAnim_Get( int givencardcount )
	{
		for( int i = 0 ; i < givencardcount ; ++i )
		{
			// Card i starts after 0.25 * i seconds, which is 0, 0.25 and 0.5 for three cards.
			AddNewDelayShowCardCommand(0.25f * i , i );
		}
	}

	private bool CheckCondition_PlayGetAni( )
	{
		int NumDone = 0;
		// Returns false at the first card still animating. With an empty card list the check is 0
		// == 0, so the step passes at once.
		for( int i = 0 ; i < GetStarCardInstanceLists.Count ; ++i )
		{
			if( CardAnimator[i].IsAniDone_Get( ) )
			{
				++NumDone;
			}
			else
			{
				return false;
			}
		}

		return ( NumDone == GetStarCardInstanceLists.Count );
	}

	private void DoStep_PlayHideAni( )
	{
		for( int i = 0 ; i < GetStarCardInstanceLists.Count ; ++i )
		{
			AddNewDelayHideCardCommand( 0.25f * i , i );
		}
	}

	private bool CheckCondition_PlayHideAni( )
	{
		int NumDone = 0;
		for( int i = 0 ; i < GetStarCardInstanceLists.Count ; ++i )
		{
			if( CardAnimator[i].IsAniDone_Hide( ) )
			{
				++NumDone;
			}
			else
			{
				return false;
			}
		}

		return ( NumDone == GetStarCardInstanceLists.Count );
	}

	private void UpdateStep( )
	{
		// Delayed commands are advanced before the flow, so the condition checks see cards started
		// in this frame.
		UpdateDelayShowCardCommand( );

		// A false result from UpdateStep is what ends the window here.
		if( FlowContorl.UpdateStep( ) == false )
		{
			this.OnEndAnim( );
			WindowInGameManager.Get( ).HideWindowInGame( WndID , true );
		}
	}
}
