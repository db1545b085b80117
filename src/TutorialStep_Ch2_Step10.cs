using UnityEngine;
using System.Collections;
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
using System.Collections.Generic;

/// <summary>
/// The AI's turn with tax. It rolls double 4s, lands on block 1026, opens a tax-free dice chance,
/// rolls 3 to fail it, pays tax, and then a dialog ends the step.
/// </summary>
public class TutorialStep_Ch2_Step10 : TutorialStep
{

    /****************************************************************************************************************
     * Construct
     ***************************************************************************************************************/
    public TutorialStep_Ch2_Step10() : base(TutorialStepID.CH2_STEP_10) 
    {
    }

    /// <summary>
    /// 스텝 초기화
    /// </summary>
    public override void BeginStep()
    {
        long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
        AbstractGlobalInstance<TutorialManager>.Get().GOPT_PlayerTurnStart(ai_id, 8);

        _IEnumerator = DoRoutine_TurnStart();
        _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
        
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
    /// 넷 이벤트
    /// </summary>
    public override void OnNetEvent_PlayerAction(rep_player_action data)
    {

    }

    /// <summary>
    /// 가이드
    /// </summary>
    private void StartTutorialGuild()
    {
        long user_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
        GamePlayer player = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(user_id);
        if (null != player)
        {
            AbstractGlobalInstance<TutorialManager>.Get().TutorSpeechBubble.SetWindowData(player.GetPos(), LookDirection.LEFT, (int)TutorialManager.DialogCountType.ONE, "TUTORIAL_2_5");
            AbstractGlobalInstance<TutorialManager>.Get().TutorSpeechBubble.SetEventHandler(OnEventHandler_TaskComplete);
            AbstractGlobalInstance<TutorialManager>.Get().ActiveSpeechBubbleWindow(true);
        }
    }
    /// <summary>
    /// 가이드 off
    /// </summary>
    private void HideTutorialGuild()
    {
        AbstractGlobalInstance<TutorialManager>.Get().ActiveSpeechBubbleWindow(false);
    }

    /// <summary>
    /// AI 주사위 굴림
    /// </summary>
    private void DoAction_AI_RollingDice()
    {
        long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
        // The fixed 4 and 4 must agree with the hard-coded destination 1026 below.
        AbstractGlobalInstance<TutorialManager>.Get().GOPT_RollDice(ai_id, 4, 4, false, false, 2);

        _IEnumerator = DoRoutine_RollingDice();
        _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
    }
    /// <summary>
    /// AI 이동
    /// </summary>
    private void DoAction_AI_MovePlayer()
    {
        long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
        AbstractGlobalInstance<TutorialManager>.Get().GOPT_MovePlayer(WhyMove.ROLLING_DICE, ai_id, 1026, new List<MovePassEvent>());

        _IEnumerator = DoRoutine_MovePlayer();
        _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
    }
    /// <summary>
    /// AI 세금면제 오픈
    /// </summary>
    private void DoAction_AI_OpenTax()
    {
        long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
        // The tax is calculated here only to be shown in the tax-free chance.
        // DoAction_AI_DonateTax calculates it again when the tax is actually taken.
        long tax_price = AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_Tax(ai_id);
        // Each of the fixed values passed here is tied to the scripted roll that follows.
        AbstractGlobalInstance<TutorialManager>.Get().GOPT_OpenTaxFreeChance(6, tax_price);

        _IEnumerator = DoRoutine_OpenTax();
        _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
    }
    /// <summary>
    /// AI 주사위 굴림(세금면제)
    /// </summary>
    private void DoAction_AI_RollingDice_Tax()
    {
        long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
        // A single die showing 3 is the scripted failed attempt, which leads to closing the chance
        // and paying the tax.
        AbstractGlobalInstance<TutorialManager>.Get().GOPT_RollDice(ai_id, 3, 0, false, false, 1);

        _IEnumerator = DoRoutine_RollingDice_Tax();
        _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
    }
    /// <summary>
    /// AI 세금면제 종료
    /// </summary>
    private void DoAction_AI_CloseTax()
    {
        long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
        AbstractGlobalInstance<TutorialManager>.Get().GOPT_CloseTaxFreeChance(ai_id);

        _IEnumerator = DoRoutine_CloseTax();
        _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
    }
    /// <summary>
    /// AI 세금 기부(나)
    /// </summary>
    private void DoAction_AI_DonateTax()
    {
        // 세금 계산
        long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
        // The tax is calculated again at payment time, so it reflects the AI's money after the
        // move.
        long tax_price = AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_Tax(ai_id);
        AbstractGlobalInstance<TutorialManager>.Get().GOPT_TakeMoney_Tax(AbstractGlobalInstance<TutorialManager>.Get().AI_ID, tax_price);

        _IEnumerator = DoRoutine_DonateTax();
        _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
    }
    /// <summary>
    /// 다음 스텝
    /// </summary>
    private void DoAction_AI_NextStep()
    {
        base.IsNextStep = true;
    }

    /// <summary>
    /// 가이드(말풍선)에서 발동하는 이벤트들
    /// </summary>
    protected void OnEventHandler_TaskComplete()
    {
        HideTutorialGuild();

        // Closing the dialog is the only way this step ends.
        DoAction_AI_NextStep();
    }

    /// <summary>
    /// 시작 코루틴
    /// </summary>
    private IEnumerator DoRoutine_TurnStart()
    {
        yield return new WaitForSeconds(2.0f);

        DoAction_AI_RollingDice();
    }

    /// <summary>
    /// 주사위 코루틴
    /// </summary>
    private IEnumerator DoRoutine_RollingDice()
    {
        yield return new WaitForSeconds(2.5f);

        DoAction_AI_MovePlayer();
    }

    /// <summary>
    /// 이동 코루틴
    /// </summary>
    private IEnumerator DoRoutine_MovePlayer()    
    {
        yield return new WaitForSeconds(2.5f);

        this.DoAction_AI_OpenTax();
    }

    /// <summary>
    /// 세금면제 오픈 코루틴
    /// </summary>
    private IEnumerator DoRoutine_OpenTax()    
    {
        yield return new WaitForSeconds(3.5f);

        this.DoAction_AI_RollingDice_Tax();
    }

    /// <summary>
    /// 주사위(세금면제) 코루틴
    /// </summary>
    private IEnumerator DoRoutine_RollingDice_Tax()    
    {
        yield return new WaitForSeconds(2.5f);

        this.DoAction_AI_CloseTax();
    }

    /// <summary>
    /// 세금면제 종료 코루틴
    /// </summary>
    private IEnumerator DoRoutine_CloseTax()    
    {
        yield return new WaitForSeconds(4.5f);

        this.DoAction_AI_DonateTax();
    }

    /// <summary>
    /// 돈 주기 코루틴
    /// </summary>
    private IEnumerator DoRoutine_DonateTax()    
    {
        yield return new WaitForSeconds(3.0f);

        StartTutorialGuild();
    }

}
