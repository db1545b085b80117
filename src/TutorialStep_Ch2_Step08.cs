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
/// Scripted turn in which the AI rolls, moves, and after two tutor dialogs uses lucky card 1002,
/// collects its payout, and ends on a third dialog. Each action starts the next one through a timed
/// coroutine stored in _IEnumerator/_Coroutine.
/// </summary>
public class TutorialStep_Ch2_Step08 : TutorialStep
{
    /// <summary>
    /// Tells the shared dialog handler which phase it is in. It is false before the card is used
    /// and true after, so the same bubble first triggers the card and then ends the step.
    /// </summary>
    protected bool IsSMCardDrawing = false;


    /****************************************************************************************************************
     * Construct
     ***************************************************************************************************************/
    public TutorialStep_Ch2_Step08() : base(TutorialStepID.CH2_STEP_08) 
    {
    }

    /// <summary>
    /// 스텝 초기화
    /// </summary>
    public override void BeginStep()
    {
        /***************************************/
        /// AI 턴 시작
        /***************************************/
        long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
        // The AI's turn opens first, so the roll and move that follow belong to it.
        AbstractGlobalInstance<TutorialManager>.Get().GOPT_PlayerTurnStart(ai_id, 7);

        _IEnumerator = DoRoutine_TurnStart();
        _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
    }

    /// <summary>
    /// 스텝 갱신
    /// </summary>
    public override bool UpdateStep()
    {
        // Returning false tells the caller this step is finished. It stays true until a
        // DoAction_*_NextStep sets IsNextStep.
        if (base.IsNextStep == true)
            return false;

        return true;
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
            // The dialog count must match the number of keys in dialog_array: two lines before the
            // card is drawn and one after.
            int dialog_count = IsSMCardDrawing == true ? (int)TutorialManager.DialogCountType.ONE : (int)TutorialManager.DialogCountType.TWO;
            string[] dialog_array = IsSMCardDrawing == true ? new string[] { "TUTORIAL_2_9" } : new string[] { "TUTORIAL_2_7", "TUTORIAL_2_8" };

            // The handler is registered after the window data is set, and before the window is
            // shown, so that closing the bubble always reaches OnEventHandler_TaskComplete.
            AbstractGlobalInstance<TutorialManager>.Get().TutorSpeechBubble.SetWindowData(player.GetPos(), LookDirection.RIGHT, dialog_count, dialog_array);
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
    /// 넷 이벤트
    /// </summary>
    public override void OnNetEvent_PlayerAction(rep_player_action data)
    {

    }

    /// <summary>
    /// AI 주사위 굴림
    /// </summary>
    private void DoAction_AI_RollingDice()
    {
        long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
        // The roll is fixed at 5 and 4, so the tutorial always follows the same path. The move
        // below must agree with it.
        AbstractGlobalInstance<TutorialManager>.Get().GOPT_RollDice(ai_id, 5, 4, false, false, 2);

        _IEnumerator = DoRoutine_RollingDice();
        _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
    }
    /// <summary>
    /// AI 이동
    /// </summary>
    private void DoAction_AI_MovePlayer()
    {
        long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
        // The destination block 1018 is hard-coded to match the fixed roll above. Change the two
        // together.
        AbstractGlobalInstance<TutorialManager>.Get().GOPT_MovePlayer(WhyMove.ROLLING_DICE, ai_id, 1018, new List<MovePassEvent>());

        _IEnumerator = DoRoutine_MovePlayer();
        _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
    }
    /// <summary>
    /// AI 도박티켓 사용
    /// </summary>
    private void DoAction_AI_UseSMCard()
    {
        long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
        AbstractGlobalInstance<TutorialManager>.Get().GOPT_UseSMCard(ai_id, 1002);

        _IEnumerator = DoRoutine_UseSMCard();
        _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
    }
    /// <summary>
    /// AI 돈 줌
    /// </summary>
    private void DoAction_AI_LotterySkill()
    {
        // 도박 티켓
        GDS_ClientDefine.GDS_SMCard smcard_info = GameDB.instance.FindSMCard(1002);
        // If the card or its skill is missing from GameDB, no coroutine starts. The step then
        // never ends, because IsNextStep is set only from the final dialog.
        if (smcard_info != null)
        {
            // 도박 티켓 스킬 정보
            GDS_ClientDefine.GDS_SMCardSkill smcardskill_info = GameDB.instance.FindSMCardSkill(smcard_info.SkillID);
            if (smcardskill_info != null)
            {
                long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
                // The payout is 50,000,000 times Param1 percent. For example, a Param1 of 20 gives
                // 50,000,000 × 0.2 = 10,000,000 gold.
                long gold = GameFormula.FloatMoneyToInt(50000000.0f * (smcardskill_info.Param1 * 0.01f)); //골드 세팅
                AbstractGlobalInstance<TutorialManager>.Get().GOPT_GiveMoney(WhatMoney.LOTTERY_SKILL, ai_id, gold);

                //도박티켓 스킬실행
                AbstractGlobalInstance<TutorialManager>.Get().GOPT_NotifySkillExecution(1002, SkillActionType.SMCARD_SKILL, GDE_SkillActionType.GDE_SA_BonusMoney, new List<long>());

                _IEnumerator = DoRoutine_LotterySkill();
                _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
            }
        }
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

        // Before the card, closing the bubble uses the card. After the card, it ends the step.
        if (IsSMCardDrawing == false)
            DoAction_AI_UseSMCard();

        else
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

        this.StartTutorialGuild();
    }

    /// <summary>
    /// 도박티켓 코루틴
    /// </summary>
    private IEnumerator DoRoutine_UseSMCard()    
    {
        yield return new WaitForSeconds(3.5f);

        // The flag is set before the skill runs, so the dialog that follows the payout shows the
        // single post-card line and leads to the next step.
        IsSMCardDrawing = true;
        DoAction_AI_LotterySkill();
    }

    /// <summary>
    /// 돈 주기 코루틴
    /// </summary>
    private IEnumerator DoRoutine_LotterySkill()    
    {
        yield return new WaitForSeconds(5.0f);

        StartTutorialGuild();
    }

}
