/*
 * Scripts the AI's turn in the tutorial, driven entirely by timers. BeginStep starts the AI turn,
 * and each coroutine calls the next action. After 2.0 s the AI rolls fixed values, after 2.5 s it
 * moves, and after another 2.5 s it pays admission to the user. A bubble then appears at the
 * user's position 3.0 s later. With every lookup succeeding, the bubble shows 10.0 s after
 * BeginStep, and closing it sets IsNextStep.
 */
using common.logic.game;
using static common.protocol.c2g;
using System.Collections;
using UnityEngine;

//< 첫번째 챕터의 튜토리얼 13번째 단계
//< AI가 이동하는 연출, 입장료를 지불하는 연출

public class TutorialStep_Ch1_Step13 : TutorialStep
{
    //-------------------------------------------------------------------------------------------------------
    //< 생성자 & 소멸자
    public TutorialStep_Ch1_Step13()
        : base(TutorialStepID.CH1_STEP_13) 
    {
    }
    //-------------------------------------------------------------------------------------------------------
    //< 외부에서 호출되는 함수

    //< 튜토리얼 클래스의 기본 인터페이스 구현
    public override void BeginStep()
    {
        long aiID = TutorialManager.Get().AI_ID;
        TutorialManager.Get().GOPT_PlayerTurnStart(aiID, 1);

        _IEnumerator = DoRoutine_TurnStart();
        _Coroutine = TutorialManager.Get().StartCoroutine(_IEnumerator);
    }
    public override bool UpdateStep()
    {
        if (IsNextStep == true)
        {
            return false;
        }

        return true;
    }
    /// <summary>
    /// No player action affects this step; the whole sequence runs from the timers started in
    /// BeginStep.
    /// </summary>
    public override void OnNetEvent_PlayerAction(rep_player_action data)
    {
    }

    //-------------------------------------------------------------------------------------------------------

    //< 인내부에서 사용되는 함수
    void StartTutorialGuild()
    {
        long userID = TutorialManager.Get().User_ID;
        GamePlayer player = GamePlayerManager.Get().GetPlayer(userID);

        if (null != player)
        {
            // The bubble is placed at the user, not the AI. If the user is not found, no bubble or
            // handler is set and IsNextStep is not reached.
            TutorialManager.Get().TutorSpeechBubble.SetWindowData(player.GetPos(), LookDirection.LEFT, 1, new string[] { "TUTORIAL_1_12" });
            TutorialManager.Get().TutorSpeechBubble.SetEventHandler(OnEventHandler_TaskComplete);
            TutorialManager.Get().ActiveSpeechBubbleWindow(true);
        }
    }
    void HideTutorialGuild()
    {
        TutorialManager.Get().ActiveSpeechBubbleWindow(false);
    }
    void DoAction_AI_RollingDice()
    {
        long aiID = TutorialManager.Get().AI_ID;
         // The AI's roll is fixed by the values 1 and 3.
         TutorialManager.Get().GOPT_RollDice(aiID, 1, 3, false, false, (int)DiceType.NORMAL_DICE);

         _IEnumerator = DoRoutine_RollingDice();
         _Coroutine = TutorialManager.Get().StartCoroutine(_IEnumerator);
    }
    void DoAction_AI_MovePlayer()
    {
        long aiID = TutorialManager.Get().AI_ID;
        // The AI's move uses the fixed value 1004 and an empty MovePassEvent list.
        TutorialManager.Get().GOPT_MovePlayer(WhyMove.ROLLING_DICE, aiID, 1004, new System.Collections.Generic.List<MovePassEvent>(), false);

        _IEnumerator = DoRoutine_MovePlayer();
        _Coroutine = TutorialManager.Get().StartCoroutine(_IEnumerator);
    }
    void DoAction_AI_PaymentAdmission()
    {
        common.dto.game.game_status_player player = TutorialManager.Get().GameStatus.GetPlayerStatus(TutorialManager.Get().AI_ID);
        common.dto.game.game_status_block blockStatus = TutorialManager.Get().GameStatus.GetBlockStatus(player.current_block_id);
        BlockNation block = GameMapManager.Get().GetBlock(player.current_block_id) as BlockNation;

        if (null != player && null != blockStatus && null != block)
        {
            // The admission is computed from the block's current grade and the star card instance
            // on it, then taken from the AI and given to the user. If blockStatus or block is
            // null, nothing is paid and nothing further is scheduled, so the bubble never appears.
            long money = block.CalMoney_Admission_If_Host_OR_TakeOver(blockStatus.current_grade, blockStatus.star_card_instance_id);
            TutorialManager.Get().GOPT_TakeGiveMoney(WhatMoney.ADMISSION_CONCERT, TutorialManager.Get().AI_ID, TutorialManager.Get().User_ID, money, false);

            _IEnumerator = DoRoutine_PaymentAdmission();
            _Coroutine = TutorialManager.Get().StartCoroutine(_IEnumerator);
        }
    }

    void DoAction_AI_NextStep()
    {
        IsNextStep = true;
    }

    //< 개별 이벤션 이벤트나 UI처리 -------------------------------------------------------

    //< On 이벤트ー
    protected void OnEventHandler_TaskComplete()
    {
        HideTutorialGuild();
        DoAction_AI_NextStep();
    }

    //< 코루팅 ------------------------------------------------------------------
    IEnumerator DoRoutine_TurnStart()
    {
        yield return new WaitForSeconds(2.0f);
        DoAction_AI_RollingDice();
    }
    IEnumerator DoRoutine_RollingDice()
    {
        yield return new WaitForSeconds(2.5f);
        DoAction_AI_MovePlayer();
    }
    IEnumerator DoRoutine_MovePlayer()
    {
        yield return new WaitForSeconds(2.5f);
        DoAction_AI_PaymentAdmission();
    }
    IEnumerator DoRoutine_PaymentAdmission()
    {
        yield return new WaitForSeconds(3.0f);
        StartTutorialGuild();
    }
}
