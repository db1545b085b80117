/*
 * Shows the turn-start banner. A call to ParseParamAndStartAni arms a small per-frame state
 * machine that plays "MyTurn_Activate" with a UI sound, waits until the clip stops, then hides the
 * window. Nothing advances without Update, and the machine rests in NONE between openings.
 */
using UnityEngine;
using System.Collections.Generic;
using common.logic.game;


public class UI_Window_GameOperation_MyTurn : UI_Window_GameOperation
{
	enum InternalStep
	{
		NONE,
		START_ANI,
		WAITDONE_ANI,
		COMPLETE
	}

	protected Animation _Animation;
	private InternalStep CurStep = InternalStep.NONE;
	
	
	public UI_Window_GameOperation_MyTurn() : base(RenneRa.Window.WindowID.BEGIN_INGAME_GAMEOPERATION)
	{
		
	}
	
	
	void Awake()
	{
		// The clip is readied here, and base.InitWindow is called directly from Awake.
		_Animation = GetComponent<Animation>();


		AnimationUtil.ReadyAni(_Animation, "MyTurn_Activate" );
		
		base.InitWindow();
	}
	
	
	public void Update()
	{
		UpdateStep();
	}
	
	#region ——— Window System ———
	// 창 여닫릴때 만 호출됨.
	protected override void ParseParamAndStartAni(List<long> Params)
	{
		// This only arms the machine; the animation itself starts on the next Update.
		CurStep = InternalStep.START_ANI;
		
		base.ParseParamAndStartAni(Params);
	}
	#endregion

	public void SayMyTurn()
	{
		string artistPrefix = GetArtistPrefix();
		// The artist voice is used only when the local player's dice has a non-empty ArtistPrefix;
		// otherwise the normal voice plays with an empty prefix.
		PlaySound_Voice.VoiceType type = string.IsNullOrEmpty(artistPrefix) ? PlaySound_Voice.VoiceType.NORMAL_DICE_MY_TURN : PlaySound_Voice.VoiceType.ARTIST_DICE_MY_TURN;
        PlaySound_Voice.Play_DiceVoice(type, artistPrefix);
	}

    private string GetArtistPrefix()
    {
        GamePlayer me = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe();
        // Each link of the chain is null-checked, so a missing player, dice or DB falls back to an
        // empty string.
        if (null != me && me.Dice != null && me.Dice.DB != null && !string.IsNullOrEmpty(me.Dice.DB.ArtistPrefix))
        {
            return me.Dice.DB.ArtistPrefix;
        }
        return string.Empty;
    }
	
	#region ——— Window Internal Update Step ———
	private void UpdateStep()
	{
		switch( CurStep )
		{
		case InternalStep.START_ANI:
			UpdateStep_OPEN();
			break;
			
		case InternalStep.WAITDONE_ANI:
			UpdateStep_WAITDONE_ANI();
			break;
			
		case InternalStep.COMPLETE:
			// The step is reset to NONE before hiding, so the hide runs once and later frames do
			// nothing until the next start.
			CurStep = InternalStep.NONE;
            AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(WndID, true);
			break;
		}
	}
	
	
	// 창이 열리는 애니메이션
	private void UpdateStep_OPEN()
	{
		AnimationUtil.PlayAnimation( _Animation, "MyTurn_Activate", WrapMode.Once, 1.0f );
        
        PlaySound_UI.Play(PlaySound_UI.UISoundType.INGAME_MYTURN, false);
		
		// 상태 변경
		CurStep = InternalStep.WAITDONE_ANI;
	}
	
	// 창이 열리는 애니메이션을 기다리는 중
	private void UpdateStep_WAITDONE_ANI()
	{
		// Animation이 놀고 있다면 다음 스텝으로
		if( false == AnimationUtil.IsPlayingAnimation( _Animation, "MyTurn_Activate" ) )
		{
			// Reached on the first frame the clip is no longer playing; the window is hidden one
			// frame later, in COMPLETE.
			CurStep = InternalStep.COMPLETE;
		}
	}
	#endregion
}
