/*
 * Shows a card-use popup. ParseParamAndStartAni loads the card by ID into a UI card component,
 * plays a voice for one skill type, and arms a per-frame step machine. Update then plays
 * "SMCard_Activate" with a sound and counts down the clip's length. When the countdown ends it
 * calls OnEndAnim, and on the following frame it hides the window and returns to NONE.
 */
using UnityEngine;
using System.Collections.Generic;
using common.logic.game;


public class UI_Window_GameOperation_UseSMCard : UI_Window_GameOperation {
    // Level
	enum InternalStep
	{
		NONE,
		START_ANIM,
		DOING_ANIM,
		END_ANIM,
		COMPLETE
	}

    protected UIComponent_SMCard CompSMCard     = null;
    protected Animation _Animation              = null;

	// 창에서 사용하는 변수들
	private const string ShowAniName            = "SMCard_Activate";
	private InternalStep CurStep                = InternalStep.NONE;
    private float RemainTime                    = 0;


	
	public UI_Window_GameOperation_UseSMCard() : base(RenneRa.Window.WindowID.GAMEOPERATION_USE_SMCARD)
	{

	}
	
	
	void Awake()
	{
        Transform trans = transform.FindChild("Holder");

		// The card component is created once under the "Holder" child and reused for every later
		// card.
		CompSMCard = UIComponent_SMCard.CreateComponenet(trans);
		_Animation = GetComponent<Animation>();

		AnimationUtil.ReadyAni(_Animation, ShowAniName);
	}
	
	void Update()
	{
		UpdateStep();
	}
	
	#region ——— Window System ———
	// 창 여닫릴때 만 호출됨.
	protected override void ParseParamAndStartAni(List<long> Params)
	{
        // Parsing comes before the step is set, so the card is shown and any voice plays within
        // this call, ahead of the animation that starts on the next Update.
        ParseParam(Params);
		CurStep = InternalStep.START_ANIM;
	}

    // 파라미터 파싱
    protected void ParseParam(List<long> Params)
    {
        long OutWho = 0;
        int OutSMCardID = 0;
        GameOperationParam.ParseParam_USE_SMCARD(Params, ref OutWho, ref OutSMCardID);
        CompSMCard.SetSMCard(OutSMCardID, null);
        CompSMCard.gameObject.SetActive(true);

        // 카드 종류에 따라 Voice 재생시켜줌.
        SayUseCard(OutSMCardID);
        
    }

    /// <summary>
    /// 특정 종류의 카드 사용 시에만 Voice 발생
    /// </summary>
    private void SayUseCard(int SMCardID)
    {
        GDS_ClientDefine.GDS_SMCard randomSMCard = common.util.singleton<common.GameDB>.instance.FindSMCard(SMCardID);

        // Only the dice-roll card triggers a voice line. Every other card plays silently.
        if (common.util.singleton<common.GameDB>.instance.FindSMCardSkill(randomSMCard.SkillID).SkillType == GDE_SMSK_SkillType.GDE_SMSK_RollDice_Studio)
        {
            PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_SMCARD_USE);
        }
    }
	#endregion
	
	#region ——— Window Internal Update Step ———
	private void UpdateStep()
	{
		switch( CurStep )
		{
		case InternalStep.START_ANIM:
			UpdateStep_START_ANIM();
			break;
			
		case InternalStep.DOING_ANIM:
			UpdateStep_DOING_ANIM();
			break;
			
		case InternalStep.END_ANIM:
			UpdateStep_END_ANIM();
			break;
			
		case InternalStep.COMPLETE:
			UpdateStep_COMPLETE();
			break;
		}
	}

	private void UpdateStep_START_ANIM()
	{
		// 에니메이션 시간을 확보
		RemainTime = _Animation.GetClip( ShowAniName ).length;
		
		// 열리는 애니메이션 처리
		AnimationUtil.PlayAnimation( _Animation, ShowAniName, WrapMode.Once, 1.0f );

        PlaySound_UI.Play(PlaySound_UI.UISoundType.INGAME_SMCARD_USE, false);
		

		CurStep = InternalStep.DOING_ANIM;
	}
	
	private void UpdateStep_DOING_ANIM()
	{
		RemainTime -= Time.deltaTime;
		
		// Using <= means a frame that overshoots the remaining time still ends the wait.
		if( RemainTime <= 0.0f )
		{
			CurStep = InternalStep.END_ANIM;
		}
	}

	private void UpdateStep_END_ANIM()
	{
		// OnEndAnim runs one frame before the window is hidden in COMPLETE.
		OnEndAnim();
		CurStep = InternalStep.COMPLETE;
	}

	private void UpdateStep_COMPLETE()
	{
        AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(WndID, true);
		// Returning to NONE makes later Updates do nothing until the next start.
		CurStep = InternalStep.NONE;
	}
	#endregion
}
