/*
 * Plays a star-card activation animation when an active skill is used, then hides the window.
 * ParseParamAndStartAni loads the acting player's card into the card component, records its card
 * type and arms the step machine. Update then advances one step per frame: START_ANIM picks and
 * plays a clip by card type, DOING_ANIM waits for the clip's length, END_ANIM calls OnEndAnim, and
 * COMPLETE hides the window and returns to NONE.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using common;
using common.dto.game;
using common.logic.game;
using common.util;


public class UI_Window_GameOperation_UseActiveSkill : UI_Window_GameOperation
{
    protected UIComponent_StarCard	CompStarcard;
    public Image					FX_CardFrameImage;

	protected Animation				_Animation;

    protected GDE_StarCardType      CardType;
    
	private enum InternalStep
	{
		NONE	=	0,
		START_ANIM,
		DOING_ANIM,
		END_ANIM,
		COMPLETE,
	};

	/// <summary>
	/// NONE is the idle state: UpdateStep matches no case for it, so Update does nothing until
	/// ParseParamAndStartAni sets START_ANIM.
	/// </summary>
	private InternalStep	CurStep = InternalStep.NONE;
	private float			RemainTime = 0.0f;
	private float			RemainShowTime = 0.0f;

    //------------------------------------------
	public UI_Window_GameOperation_UseActiveSkill()
		: base( RenneRa.Window.WindowID.GAMEOPERATION_USE_ACTIVESKILL, false )
	{
	}

	void Awake()
	{
		_Animation			= GetComponent<Animation>();
        // The component is created under the "Holder" child here, so Awake must run before
        // ParseParam uses CompStarcard.
        CompStarcard        = UIComponent_StarCard.CreateComponent(transform.FindChild("Holder"));
	}

    void Update()
    {
        UpdateStep();
    }

    protected override void ParseParamAndStartAni(List<long> Params)
    {
        ParseParam(Params);
        CurStep     =  InternalStep.START_ANIM;
    }

    protected void ParseParam(List<long> Params)
    {
        long    who             = 0;
        int     activeNum       = 0;
        long    starcardID      = 0;
        // For any other operation ID, who and starcardID stay zero and are still passed to the
        // card component and the type lookup.
        if (OptID == GameOperationID.USE_ACTIVE_SKILL)
        {
            GameOperationParam.ParseParam_USE_ACTIVE_SKILL(Params, ref who, ref activeNum, ref starcardID);
        }

	    CompStarcard.SetOwnedStarCard(who, starcardID);
        
        SetFXCardFrame(who, starcardID);
            
        // The card stays hidden until UpdateStep_START_ANIM shows it in the same frame the clip
        // starts.
        CompStarcard.gameObject.SetActive(false);
    }

    void SetFXCardFrame(long Who, long StarcardInstID)
    {
        star_card                       starcardInst    = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(Who).GetStarCard(StarcardInstID);
        GDS_ClientDefine.GDS_StarCard   starcardData    = singleton<GameDB>.instance.FindStarCard(starcardInst.id_db);
        
        // UpdateStep_START_ANIM reads this to choose the black-card or normal clip.
        CardType = starcardData.CardType;
    }

	//----------------------------------------------
	private void UpdateStep()
	{
		switch(CurStep)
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
        string      animName    = (CardType == GDE_StarCardType.GDE_SCT_BlackCard) ? "StarCard_Black_Activate" : "StarCard_Normal_Activate";
        AnimationClip   animClip    = _Animation.GetClip(animName);

        // The wait is timed by the clip's own length, so a 1.5 s clip holds DOING_ANIM for about
        // 90 frames at 60 fps.
        RemainTime = animClip.length;;
        CompStarcard.gameObject.SetActive(true);
		AnimationUtil.PlayAnimation(_Animation, animName, WrapMode.Once, 1.0f);
		
        CurStep = InternalStep.DOING_ANIM;
	}

	private void UpdateStep_DOING_ANIM()
	{
		RemainTime	-= Time.deltaTime;

		if(RemainTime <= 0.0f)
		{
			CurStep = InternalStep.END_ANIM;
		}
    }

	private void UpdateStep_END_ANIM()
	{
		OnEndAnim();

		CurStep = InternalStep.COMPLETE;
	}

	private void UpdateStep_WAIT_SHOWTIME()
	{
		RemainShowTime -= Time.deltaTime;
		if(RemainShowTime <= 0.0f)
		{
			CurStep = InternalStep.COMPLETE;
		}
	}

	private void UpdateStep_COMPLETE()
	{
		if(OnComplete != null)
		{
            OnEndAnim();
		}

		AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(WndID, true);
		
        // Returning to NONE stops the machine, so the window is hidden only once per start.
        CurStep = InternalStep.NONE;
	}
}
