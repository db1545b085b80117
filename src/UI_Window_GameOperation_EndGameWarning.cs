/*
 * Announces that a player is close to an end-game win. ParseParam decodes the parameters by
 * operation id into the announcing player and the warned board blocks. The title and description
 * are chosen by warning type and by whether that player is on the local player's team. A state
 * machine stepped from Update plays the big window animation, may mark each target block with a
 * HUD warning and a board effect for four seconds, and then stops those effects and hides the
 * window.
 */
using UnityEngine;
using System.Collections.Generic;
using common.logic.game;

public class UI_Window_GameOperation_EndGameWarning : UI_Window_GameOperation
{
	/// <summary>
	/// States run as SHOW_BIG_WINDOW, then SHOW_BLOCK_WARNING_EFFECT only when target blocks exist,
	/// then END. NONE is the idle starting value.
	/// </summary>
	private enum StateID
	{
		NONE,

		SHOW_BIG_WINDOW,
		SHOW_BLOCK_WARNING_EFFECT,

		END,
	}

	protected Transform								WindowRoot;
	protected UnityEngine.UI.Text							Title;
	protected UnityEngine.UI.Text							Desc;
	protected Animation								_Anim;

	private long									WhoID;
	private bool									IsSameTeam;
	/// <summary>
	/// Pooled HUD warnings, indexed in step with TargetBlocks. Entries beyond the current block
	/// count are kept but hidden, and the pool grows to the largest count seen.
	/// </summary>
	private List<UIComponent_HUD_BlockWarning>		CompBlockWarnings = new List<UIComponent_HUD_BlockWarning>( );
	private List<int>								TargetBlocks = new List<int>( );
	private float									waittime;
	/// <summary>
	/// Blocks that received a warning effect in this run, recorded so that END can stop their
	/// effects.
	/// </summary>
	private List<BlockBase>							AllEffectRunningBlocks = new List<BlockBase>( );

	private FlowController_State<StateID>			FlowControl = new FlowController_State<StateID>( );

	public UI_Window_GameOperation_EndGameWarning( )
		: base( RenneRa.Window.WindowID.GAMEOPERATION_ENDGAME_WARNING , false )
	{

	}

	protected override void InitWindow( )
	{
		WindowRoot = base.transform.FindChild( "WindowRoot" );
		Title = this.transform.FindChild( "WindowRoot/Title" ).GetComponent<UnityEngine.UI.Text>( );
		Desc = this.transform.FindChild( "WindowRoot/Desc" ).GetComponent<UnityEngine.UI.Text>( );
		_Anim = this.GetComponent <Animation>( );

		// The big window stays hidden until SHOW_BIG_WINDOW is entered.
		WindowRoot.gameObject.SetActive( false );

		// States must be registered here before SetTargetBlockWarnings requests the first state
		// change.
		this.MakeFlowControl( );

		base.InitWindow( );
	}

	void Update( )
	{
		FlowControl.UpdateState( );
	}

	protected override void ParseParamAndStartAni( List<long> Params )
	{
		this.ParseParam( Params );
		this.SetTargetBlockWarnings( );
	}

	protected void ParseParam( List<long> Params )
	{
		// Cleared first so that blocks from an earlier warning do not carry over. The dome case
		// adds no blocks, so it skips the block effect step. WhoID is not reset, so an unmatched
		// operation id keeps the previous value.
		TargetBlocks.Clear( );
		if( OptID == GameOperationID.ENDGAME_WARNING_DOME_6 )
		{
			common.logic.game.GameOperationParam.ParseParam_ENDGAME_WARNING_DOME_6( Params , ref WhoID );
		}
		else if( OptID == GameOperationID.ENDGAME_WARNING_MONOPOLY_3 )
		{
			common.logic.game.GameOperationParam.ParseParam_ENDGAME_WARNING_MONOPOLY_3( Params , ref WhoID , ref TargetBlocks );
		}
		else if( OptID == GameOperationID.ENDGAME_WARNING_RESORT )
		{
			int Blockid = 0;
			common.logic.game.GameOperationParam.ParseParam_ENDGAME_WARNING_RESORT( Params , ref WhoID , ref Blockid );
			// The resort warning names a single block, which is stored as a one-entry list so
			// later code handles all cases the same way.
			TargetBlocks.Add( Blockid );
		}
	}

	private void SetTargetBlockWarnings( )
	{
		// Any operation id other than the two monopoly cases falls through to DOME_6.
		WarningType winningType = WarningType.NONE;
		if( OptID == GameOperationID.ENDGAME_WARNING_MONOPOLY_3 )
		{
			winningType = WarningType.MONOPOLY_CONCERT;
		}
		else if( OptID == GameOperationID.ENDGAME_WARNING_RESORT )
		{
			winningType = WarningType.MONOPOLY_RESORT;
		}
		else
		{
			winningType = WarningType.DOME_6;
		}

		// Same-team status selects the win or lose description and the variant of the block
		// effect.
		this.IsSameTeam = GameManager.Get( ).GameStatus.IsSameTeam( WhoID , GameManager.Get( ).MyID );
		this.Title.text = GetText_Title( winningType );
		this.Desc.text = GetText_Desc( winningType , this.IsSameTeam );

		// Grows the pool only by the shortfall. With 1 pooled component and 3 target blocks, 2 are
		// created. The pool never shrinks.
		if( CompBlockWarnings.Count < TargetBlocks.Count )
		{
			int needCount = TargetBlocks.Count - CompBlockWarnings.Count;
			for( int i = 0 ; i < needCount ; ++i )
			{
				UIComponent_HUD_BlockWarning compBlockWarn = UIComponent_HUD_BlockWarning.CreateComponent( this.transform );
				compBlockWarn.gameObject.SetActive( false );
				CompBlockWarnings.Add( compBlockWarn );
			}
		}

		for( int i = 0 ; i < CompBlockWarnings.Count ; ++i )
		{
			if( i < TargetBlocks.Count )
			{
				CompBlockWarnings[i].SetWarningType( TargetBlocks[i] , winningType );
				CompBlockWarnings[i].gameObject.SetActive( true );
			}
			CompBlockWarnings[i].gameObject.SetActive( false );
		}

		// Starts the flow; Update drives every later step.
		FlowControl.ChangeState( StateID.SHOW_BIG_WINDOW );
	}

	private string GetText_Title( WarningType WT )
	{
		switch( WT )
		{
			case WarningType.DOME_6:
				return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr( "POPUP_ALARMGAMEOVER_DOMEFEST" );
			case WarningType.MONOPOLY_CONCERT:
				return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr( "POPUP_ALARMGAMEOVER_MONOPOLYTRIPLE" );
			case WarningType.MONOPOLY_RESORT:
				return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr( "POPUP_ALARMGAMEOVER_RESORTQUADRA" );
			default:
				return string.Empty;
		}		
	}

	private string GetText_Desc( WarningType WT , bool IsWin )
	{
		if( IsWin )
		{
			switch( WT )
			{
				case WarningType.DOME_6:
					return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr( "POPUP_ALARMGAMEOVER_DOMEFEST_WIN" );
				case WarningType.MONOPOLY_CONCERT:
					return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr( "POPUP_ALARMGAMEOVER_MONOPOLYTRIPLE_WIN" );
				case WarningType.MONOPOLY_RESORT:
					return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr( "POPUP_ALARMGAMEOVER_RESORTQUADRA_WIN" );
			}
		}
		else
		{
			switch( WT )
			{
				case WarningType.DOME_6:
					return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr( "POPUP_ALARMGAMEOVER_DOMEFEST_LOSE" );
				case WarningType.MONOPOLY_CONCERT:
					return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr( "POPUP_ALARMGAMEOVER_MONOPOLYTRIPLE_LOSE" );
				case WarningType.MONOPOLY_RESORT:
					return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr( "POPUP_ALARMGAMEOVER_RESORTQUADRA_LOSE" );
			}
		}

		// Reached for WarningType.NONE or for any type with no matching text, which gives an empty
		// description.
		return string.Empty;
	}

	private void MakeFlowControl( )
	{
		// SHOW_BLOCK_WARNING_EFFECT has no exit handler, and END has only an entry handler because
		// entering it hides the window at once.
		FlowControl.AddState( StateID.SHOW_BIG_WINDOW , STATE_SHOW_BIG_WINDOW_OnEnter , STATE_SHOW_BIG_WINDOW_OnUpdate , STATE_SHOW_BIG_WINDOW_OnEnd );
		FlowControl.AddState( StateID.SHOW_BLOCK_WARNING_EFFECT , STATE_SHOW_BLOCK_WARNING_EFFECT_OnEnter , STATE_SHOW_BLOCK_WARNING_EFFECT_OnUpdate , null );
		FlowControl.AddState( StateID.END , STATE_END_OnEnter , null , null );
	}

	private void STATE_SHOW_BIG_WINDOW_OnEnter( )
	{
		AnimationUtil.PlayAnimation( this._Anim , "EndGameWarning" , WrapMode.Once , 1f );
		WindowRoot.gameObject.SetActive( true );
	}

	private void STATE_SHOW_BIG_WINDOW_OnUpdate( )
	{
		// Waits until the clip stops playing, then branches on whether any blocks were parsed.
		if( AnimationUtil.IsPlayingAnimation( _Anim , "EndGameWarning" ) == false )
		{
			if( TargetBlocks.Count > 0 )
			{
				FlowControl.ChangeState( StateID.SHOW_BLOCK_WARNING_EFFECT );
			}
			else
			{
				FlowControl.ChangeState( StateID.END );
			}
		}
	}

	private void STATE_SHOW_BIG_WINDOW_OnEnd( )
	{
		// Registered as the exit handler, so the big window is hidden before the block effects or
		// the end state begin.
		WindowRoot.gameObject.SetActive( false );
	}

	private void STATE_SHOW_BLOCK_WARNING_EFFECT_OnEnter( )
	{
		for( int i = 0 ; i < CompBlockWarnings.Count ; ++i )
		{
			if( i < TargetBlocks.Count )
			{
				BlockBase block = GameMapManager.Get( ).GetBlock( TargetBlocks[i] );
				if( IsSameTeam )
				{
					block.CreateEffect( "Fx_Block_Warning_MyTeam" , 0f );
				}
				else
				{
					block.CreateEffect( "Fx_Block_Warning_Enemy" , 0f );
				}
				this.AllEffectRunningBlocks.Add( block );

				CompBlockWarnings[i].gameObject.SetActive( true );
			}
			else
			{
				CompBlockWarnings[i].gameObject.SetActive( false );
			}
		}

		// Four-second countdown, reduced by frame time in the update handler. At 60 fps, about 240
		// frames pass before the change to END.
		waittime = 4f;
	}

	private void STATE_SHOW_BLOCK_WARNING_EFFECT_OnUpdate( )
	{
		waittime -= Time.deltaTime;
		if( waittime < 0f )
		{
			FlowControl.ChangeState( StateID.END );
		}
	}

	private void STATE_END_OnEnter( )
	{
		for( int i = 0 ; i < CompBlockWarnings.Count ; ++i )
		{
			CompBlockWarnings[i].gameObject.SetActive( false );
			if( i < TargetBlocks.Count )
			{
				CompBlockWarnings[i].gameObject.SetActive( true );
			}
		}

		for( int i = 0 ; i < AllEffectRunningBlocks.Count ; ++i )
		{
			// Both effect names are stopped, so each recorded block is cleared whichever variant
			// it received.
			AllEffectRunningBlocks[i].StopEffect( "Fx_Block_Warning_MyTeam" );
			AllEffectRunningBlocks[i].StopEffect( "Fx_Block_Warning_Enemy" );
		}

		// Emptied so that a later run starts with no recorded blocks.
		AllEffectRunningBlocks.Clear( );
		WindowInGameManager.Get( ).HideWindowInGame( this.WndID , true );
	}
}
