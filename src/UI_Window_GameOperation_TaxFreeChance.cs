/*
 * Runs the tax-free chance popup through a named-state flow controller that is stepped every
 * frame. An open operation shows the usable price and plays the title animation, and the flow then
 * rests there until a close operation arrives. The close parses who acted and whether it
 * succeeded, then plays the success or fail clip. Once that clip stops, Complete plays a matching
 * system voice, ends the animation and hides the window. Who and IsSuccess are kept between the
 * two operations and read later by the voice helpers and by Complete.
 */
using UnityEngine;
using System.Collections.Generic;
using common.logic.game;


/// <summary>
/// Tax Free Chance(Funds donations were waived.. or Donate to International funds.. )
/// </summary>
public class UI_Window_GameOperation_TaxFreeChance : UI_Window_GameOperation
{
	protected Animation _Animation;
	protected UIComponent_MoneyText _TaxMoney;

    /// <summary>
    /// Player ID from the latest close operation; it stays 0 until one arrives, which makes
    /// GetArtistPrefix return empty.
    /// </summary>
    private long Who;
    /// <summary>
    /// Set only by a close operation; Complete reads it to pick the closing voice.
    /// </summary>
    private bool IsSuccess;

	//==============================================================================================
	// Flow Control
	//==============================================================================================
	FlowController_State FlowControl = new FlowController_State();
	


	public UI_Window_GameOperation_TaxFreeChance() : base(RenneRa.Window.WindowID.GAMEOPERATION_TAX_FREE_CHANCE)
	{
		
	}
	
	
	void Awake()
    {
        _Animation = GetComponent<Animation>();

        // The money text is found by a fixed child path under this window.
        _TaxMoney = transform.FindChild("Tax_Price/$TaxPrice_Text").GetComponent<UIComponent_MoneyText>();

		// States are registered here, so they exist before any Update calls UpdateState.
		MakeFlowControl();
    }

	void Update()
	{
		FlowControl.UpdateState();
	}
	
	#region ——— Window System ———
	/// <summary>
	/// An option code that matches neither branch leaves the flow state, Who and IsSuccess
	/// unchanged.
	/// </summary>
	protected override void ParseParamAndStartAni(List<long> Params)
	{
		// 정보 획득
		if( OptID == GameOperationUIOptionCode.OPEN_TAX_FREE_CHANCE )
		{
			int OutCurDonatedTotal = 0;
			long OutCanUsePrice = 0;
			GameOperationParam.ParseParam_OPEN_TAX_FREE_CHANCE( Params, ref OutCurDonatedTotal, ref OutCanUsePrice );
			
			// The usable price from the parameters is what the money text shows.
			_TaxMoney.SetMoney( OutCanUsePrice );

			// PlayAniOpen has no update handler, so the flow stays in it until a close operation
			// moves it on.
			FlowControl.ChangeState("PlayAniOpen");
		}
        else if (OptID == GameOperationUIOptionCode.CLOSE_TAX_FREE_CHANCE)
        {
            // 행동 결정에 따라 결과가 달라진다..
            GameOperationParam.ParseParam_CLOSE_TAX_FREE_CHANCE(Params, ref Who, ref IsSuccess);

            // The parsed result picks which result clip plays; both paths end in Complete.
            if (IsSuccess)
            {
				FlowControl.ChangeState("PlayAniResult_Success");
            }
            else
            {
				FlowControl.ChangeState("PlayAniResult_Fail");
            }             
        }
        
	}


	#endregion

    public void SayChance()
    {
        PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_FUND_CHANCE);
    }

    public void SaySuccess()
    {
        string artistPrefix = GetArtistPrefix();
        // Uses the acting player's artist voice when that player's dice has an ArtistPrefix, and
        // the normal voice otherwise.
        PlaySound_Voice.VoiceType type = string.IsNullOrEmpty(artistPrefix) ? PlaySound_Voice.VoiceType.NORMAL_DICE_SUCCESS : PlaySound_Voice.VoiceType.ARTIST_DICE_SUCCESS;
        PlaySound_Voice.Play_DiceVoice(type, artistPrefix);

    }

    public void SayFailed()
    {
        string artistPrefix = GetArtistPrefix();
        PlaySound_Voice.VoiceType type = string.IsNullOrEmpty(artistPrefix) ? PlaySound_Voice.VoiceType.NORMAL_DICE_FAILED : PlaySound_Voice.VoiceType.ARTIST_DICE_FAILED;
        PlaySound_Voice.Play_DiceVoice(type, artistPrefix);
    }

    protected string GetArtistPrefix()
    {
        // Who must be positive before the player is looked up; otherwise, or when the player is
        // unknown or has no prefix, an empty string comes back.
        if (Who > 0)
        {
            var player = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(Who);
            if (null != player && !string.IsNullOrEmpty(player.Dice.DB.ArtistPrefix))
                return player.Dice.DB.ArtistPrefix;
        }
        return string.Empty;
    }

	//==============================================================================================
	// Flow Control - MakeFlow
	//==============================================================================================
	void MakeFlowControl()
	{
		// Each name is paired with its handlers, null where a state needs none; only the two
		// result states have an update handler, which polls for their clip to stop.
		FlowControl.AddState( "Ready", StateReady_OnEnter, null, null );
		FlowControl.AddState( "PlayAniOpen", StatePlayAniOpen_OnEnter, null, null );
		FlowControl.AddState( "PlayAniResult_Success", StatePlayAniResult_Success_OnEnter, StatePlayAniResult_Success_OnUpdate, null );
		FlowControl.AddState( "PlayAniResult_Fail", StatePlayAniResult_Fail_OnEnter, StatePlayAniResult_Fail_OnUpdate, null );
		FlowControl.AddState( "Complete", StateComplete_OnEnter, null, null );
	}

	#region ——— FlowControl StateFunction ———

	void StateReady_OnEnter()
	{
	}

	void StatePlayAniOpen_OnEnter()
	{
		AnimationUtil.PlayAnimation( _Animation, "Tax_Title", WrapMode.Once, 1.0f );
        PlaySound_UI.Play(PlaySound_UI.UISoundType.INGAME_TAX_FREE_OPEN, false);
	}

	void StatePlayAniResult_Success_OnEnter()
	{
		AnimationUtil.PlayAnimation( _Animation, "Tax_Success", WrapMode.Once, 1.0f );
        PlaySound_UI.Play(PlaySound_UI.UISoundType.INGAME_TAX_FREE_SUCCESS, false);
	}

	void StatePlayAniResult_Success_OnUpdate()
	{
		// Checked every frame in this state; the first frame the clip is not playing moves the
		// flow to Complete.
		if( false == AnimationUtil.IsPlayingAnimation( _Animation, "Tax_Success" ) )
		{
			FlowControl.ChangeState( "Complete" );
		}
	}

	void StatePlayAniResult_Fail_OnEnter()
	{
		AnimationUtil.PlayAnimation( _Animation, "Tax_Fail", WrapMode.Once, 1.0f );
        PlaySound_UI.Play(PlaySound_UI.UISoundType.INGAME_TAX_FREE_FAILED, false);
	}

	void StatePlayAniResult_Fail_OnUpdate()
	{
		if( false == AnimationUtil.IsPlayingAnimation( _Animation, "Tax_Fail" ) )
		{
			FlowControl.ChangeState( "Complete" );
		}
	}

	void StateComplete_OnEnter()
	{
		// The flow returns to Ready before the window is hidden, so a later open starts from the
		// idle state.
		FlowControl.ChangeState( "Ready" );

        // IsSuccess here is the value parsed by the close operation that led to this state.
        if (IsSuccess)
        {
            PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_FUND_DONATIONS_WERE_WAIVED);
        }
        else
        {
            PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_FUND_DONATE_TO_INTERNATIONAL_FUNDS);
        }

		OnEndAnim();
		AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame( WndID, true );
	}
	#endregion

	// 테스트용 Body
	void TestBodyUpdate()
	{
		// Releasing Space jumps straight to the open animation without parsing any parameters.
		if( Input.GetKeyUp( KeyCode.Space ) )
		{
			FlowControl.ChangeState( "PlayAniOpen" );
		}
	}
}
