using UnityEngine;
using System.Collections;
using common.net.msg.web;

using common;
using common.protocol;
using common.logic.game;
using static common.protocol.g2c;
using static common.protocol.c2g;
using common.dto.game;
using common.dto.AnimationScript;
using common.util;
using common.exception;
using common.animation;

using Network.Game.State;
using cs.Data.Session;
using System.Collections.Generic;
using Network.Game.Client;

/// <summary>
/// The AI's final turn. It rolls 5 and 6 onto block 1009, which is where the player's plane move
/// landed, pays the player admission, goes bankrupt, and the step ends without any input.
/// </summary>
public class TutorialStep_Ch2_Step11 : TutorialStep
{
    /****************************************************************************************************************
     * Construct
     ***************************************************************************************************************/
    public TutorialStep_Ch2_Step11() : base(TutorialStepID.CH2_STEP_11) 
    {
    }

    /// <summary>
    /// 스텝 초기화
    /// </summary>
    public override void BeginStep()
    {
        // There is no separate turn-start call here, because the roll opens the AI's turn
        // directly.
        DoAction_AI_RollingDice();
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
    /// AI 주사위 굴림
    /// </summary>
    private void DoAction_AI_RollingDice()
    {
        long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
        AbstractGlobalInstance<TutorialManager>.Get().GOPT_RollDice(ai_id, 5, 6, false, false, 2);

        _IEnumerator = DoRoutine_RollingDice();
        _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
    }
    /// <summary>
    /// AI 이동
    /// </summary>
    private void DoAction_AI_MovePlayer()
    {
        long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
        // Block 1009 is the same block as the player's airplane target in Step09, so the AI lands
        // on the player's hall.
        AbstractGlobalInstance<TutorialManager>.Get().GOPT_MovePlayer(WhyMove.ROLLING_DICE, ai_id, 1009, new List<MovePassEvent>());

        _IEnumerator = DoRoutine_MovePlayer();
        _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
    }
    /// <summary>
    /// AI 입장료 지불
    /// </summary>
    private void DoAction_AI_PaymentAdmission()
    {
        //초기 세팅 데이터
        game_status_player player_data = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetPlayerStatus(AbstractGlobalInstance<TutorialManager>.Get().AI_ID);
        // A null player_data throws on current_block_id before the null check below can catch it.
        game_status_block blocke_data = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetBlockStatus(player_data.current_block_id);
        BlockNation nation_block = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(player_data.current_block_id) as BlockNation;
        if(null != player_data && null != blocke_data && null != nation_block)
        {
            long cost = nation_block.CalMoney_Admission_If_Host_OR_TakeOver(blocke_data.current_grade, blocke_data.star_card_instance_id);
            // The payment is capped at the AI's cash, so the transfer never exceeds what it holds.
            // For example, a cost of 30M against 12M in hand moves 12M.
            AbstractGlobalInstance<TutorialManager>.Get().GOPT_TakeGiveMoney(WhatMoney.ADMISSION_CONCERT, AbstractGlobalInstance<TutorialManager>.Get().AI_ID, AbstractGlobalInstance<TutorialManager>.Get().User_ID, (cost > player_data.money ? player_data.money : cost));

            _IEnumerator = DoRoutine_PaymentAdmission();
            _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
        }
    }
    /// <summary>
    /// AI 파산
    /// </summary>
    private void DoAction_AI_Bankruptcy()
    {
        long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
        AbstractGlobalInstance<TutorialManager>.Get().GOPT_Bankruptcy(ai_id);

        _IEnumerator = DoRoutine_Bankruptcy();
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

        DoAction_AI_PaymentAdmission();
    }


    /// <summary>
    /// 입장료 지불 코루틴
    /// </summary>
    private IEnumerator DoRoutine_PaymentAdmission()    
    {
        yield return new WaitForSeconds(3.0f);

        // Bankruptcy comes after the payment, so the player sees the money transfer before the AI
        // is removed.
        DoAction_AI_Bankruptcy();
    }

    /// <summary>
    /// 파산 코루틴
    /// </summary>
    private IEnumerator DoRoutine_Bankruptcy()    
    {
        yield return new WaitForSeconds(3.0f);

        DoAction_AI_NextStep();
    }
    

}
