using UnityEngine;
using common.net.msg.web;

using common;
using common.protocol;
using common.logic.game;
using static common.protocol.g2c;
using static common.protocol.c2g;
using common.dto;
using common.dto.game;
using common.dto.AnimationScript;
using common.util;
using common.exception;
using common.animation;

using Network.Game.State;
using cs.Data.Session;
using Network.Web.Client;

/// <summary>
/// Opens chapter 3 with a single tutor line. The final animation index advances to the next step.
/// </summary>
public class TutorialStep_Ch3_Step01 : TutorialStep
{
    /****************************************************************************************************************
     * Construct
     ***************************************************************************************************************/
    public TutorialStep_Ch3_Step01() : base(TutorialStepID.CH3_STEP_01) 
    {
    }

    /// <summary>
    /// 스텝 초기화
    /// </summary>
    public override void BeginStep()
    {
        StartTutorialGuild();
    }

    /// <summary>
    /// 스텝 갱신
    /// </summary>
    public override bool UpdateStep()
    {
        if (base.IsNextStep == true)
            return false;

        return true;
    }

    /// <summary>
    /// 가이드
    /// </summary>
    private void StartTutorialGuild()
    {
        // False here, where Step12 passes true for the same parameter. Keep the two distinct.
        AbstractGlobalInstance<TutorialManager>.Get().TutorCharacter.SetWindowData(LookDirection.RIGHT, (int)TutorialManager.DialogCountType.ONE, false, "TUTORIAL_3_1");
        AbstractGlobalInstance<TutorialManager>.Get().TutorCharacter.SetEventHandler(OnEventHandler_AnimationAction);

        AbstractGlobalInstance<TutorialManager>.Get().ActiveCharacterWindow(true);
    }
    /// <summary>
    /// 가이드 off
    /// </summary>
    private void HideTutorialGuild()
    {
        AbstractGlobalInstance<TutorialManager>.Get().ActiveCharacterWindow(false);
    }

    /// <summary>
    /// 다음 스텝
    /// </summary>
    private void DoAction_My_NextStep()
    {
        base.IsNextStep = true;
    }

    /// <summary>
    /// 가이드(말풍선)에서 발동하는 이벤트들
    /// </summary>
    protected void OnEventHandler_AnimationAction(int animation_action)
    {
        switch(animation_action) 
        {
        case ((int)TutorialManager.DirectionType.INDEX_0): 
            break;

        case ((int)TutorialManager.DirectionType.INDEX_1): 
            break;

        case ((int)TutorialManager.DirectionType.INDEX_2): 
            break;

        // Only this index acts. The window is hidden before advancing, so it does not remain over
        // the next step.
        case ((int)TutorialManager.DirectionType.INDEX_3): 
            HideTutorialGuild();
            DoAction_My_NextStep();
            break;

        }
    }


}
