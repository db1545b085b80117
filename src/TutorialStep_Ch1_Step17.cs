/*
 * Plays the AI's last tutorial turn, which ends in its bankruptcy. It rolls forced dice of 3 and
 * 1, moves to a fixed block, pays the admission fee to the player and then calls GOPT_Bankruptcy.
 * Each action starts a TutorialManager coroutine that waits and calls the next one, and the final
 * one sets IsNextStep so UpdateStep returns false.
 */
using UnityEngine;
using System.Collections;

public class TutorialStep_Ch1_Step17 : TutorialStep
{
    public TutorialStep_Ch1_Step17() : base(TutorialStepID.CH1_STEP_17) { }

    public override void BeginStep()
    {
        DoAction_AI_RollingDice();
    }

    public override bool UpdateStep()
    {
        if (IsNextStep)
            return false;

        return true;
    }
    
    // 액션1 : AI 주사위 굴리기
    private void DoAction_AI_RollingDice()
    {
        long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
        // Dice 3 and 1 are forced; the destination in the next action is a literal, not computed
        // from this sum.
        AbstractGlobalInstance<TutorialManager>.Get().GOPT_RollDice(ai_id, 3, 1, false, false, 2);

        _IEnumerator = DoRoutine_RollingDice();
        _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
    }

    // 액션2 : AI 이동
    private void DoAction_AI_MovePlayer()
    {
        long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
        AbstractGlobalInstance<TutorialManager>.Get().GOPT_MovePlayer(common.logic.game.WhyMove.ROLLING_DICE, ai_id, 1020, new System.Collections.Generic.List<common.logic.game.MovePassEvent>(), false);

        _IEnumerator = DoRoutine_MovePlayer();
        _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
    }

    // 액션3 : AI 입장료 지출
    private void DoAction_AI_PaymentAdmission()
    {
        // Reads the AI's status and the block it has just moved to.
        common.dto.game.game_status_player player_status = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetPlayerStatus(AbstractGlobalInstance<TutorialManager>.Get().AI_ID);
        common.dto.game.game_status_block destinationBlock_status = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetBlockStatus(player_status.current_block_id);
        BlockNation destinationBlock = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(player_status.current_block_id) as BlockNation;
        if (player_status != null && destinationBlock_status != null && null != destinationBlock)
        {
            // The fee comes from the block's current grade and its star card.
            long admission_price = destinationBlock.CalMoney_Admission_If_Host_OR_TakeOver(destinationBlock_status.current_grade, destinationBlock_status.star_card_instance_id);
            // The amount is capped at the AI's money. For example, with a fee of 500 and 300 in
            // hand, 300 is passed from the AI to the player.
            AbstractGlobalInstance<TutorialManager>.Get().GOPT_TakeGiveMoney(common.logic.game.WhatMoney.ADMISSION_CONCERT, AbstractGlobalInstance<TutorialManager>.Get().AI_ID, AbstractGlobalInstance<TutorialManager>.Get().User_ID, ((admission_price > player_status.money) ? player_status.money : admission_price), false);

            _IEnumerator = DoRoutine_PaymentAdmission();
            _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
        }
    }

    // 액션4 : 파산
    private void DoAction_Bankruptcy()
    {
        long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
        // Bankruptcy is called whatever amount the payment left the AI with.
        AbstractGlobalInstance<TutorialManager>.Get().GOPT_Bankruptcy(ai_id);

        _IEnumerator = DoRoutine_Bankruptcy();
        _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
    }

    // 액션101 : 다음 스템 진행
    private void DoAction_AI_NextStep()
    {
        IsNextStep = true;
    }

    // 루틴 코루틴

    private IEnumerator DoRoutine_RollingDice()
    {
        yield return new WaitForSeconds(2.5f);
        DoAction_AI_MovePlayer();
    }

    private IEnumerator DoRoutine_MovePlayer()
    {
        // There is no matching TutorialDefine value for 1.5 seconds; with the 2.5, 3 and 3 second
        // waits, the step takes about 10 seconds in all.
        yield return new WaitForSeconds(1.5f);
        DoAction_AI_PaymentAdmission();
    }

    private IEnumerator DoRoutine_PaymentAdmission()
    {
        yield return new WaitForSeconds(3f);
        DoAction_Bankruptcy();
    }

    private IEnumerator DoRoutine_Bankruptcy()
    {
        yield return new WaitForSeconds(3f);
        DoAction_AI_NextStep();
    }
}
