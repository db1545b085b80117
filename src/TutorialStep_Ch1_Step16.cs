/*
 * Plays the AI opponent's turn in the tutorial with no player input. BeginStep starts its turn. A
 * chain of coroutines on the TutorialManager then rolls fixed dice, moves the AI to a fixed block,
 * hosts a concert there with a held star card, swaps that card for a new one and charges the
 * hosting price. Each action starts the coroutine that waits and calls the next action, and the
 * last one sets IsNextStep so UpdateStep returns false. OnNetEvent_PlayerAction is overridden
 * empty, so player actions are ignored during this step.
 */
using UnityEngine;
using System.Collections;

public class TutorialStep_Ch1_Step16 : TutorialStep
{
    public TutorialStep_Ch1_Step16() : base(TutorialStepID.CH1_STEP_16) { }

    public override void BeginStep()
    {
        long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
        // Starting the coroutine below is what drives the whole chain; without it UpdateStep would
        // keep returning true.
        AbstractGlobalInstance<TutorialManager>.Get().GOPT_PlayerTurnStart(ai_id, 2);

        _IEnumerator = DoRoutine_TurnStart();
        _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
    }

    public override bool UpdateStep()
    {
        if (IsNextStep)
            return false;

        return true;
    }

    public override void OnNetEvent_PlayerAction(common.protocol.c2g.rep_player_action data)
    {
    }

    // 액션1 : AI 주사위 굴리기
    private void DoAction_AI_RollingDice()
    {
        long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
        // Dice values 6 and 6 are forced, so the roll is the same every run; the next move's
        // destination is a separate literal, not derived from this total.
        AbstractGlobalInstance<TutorialManager>.Get().GOPT_RollDice(ai_id, 6, 6, false, false, 2);

        _IEnumerator = DoRoutine_RollingDice();
        _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
    }

    // 액션2 : AI 이동
    private void DoAction_AI_MovePlayer()
    {
        long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
        // The AI moves straight to a fixed destination with an empty list of pass events.
        AbstractGlobalInstance<TutorialManager>.Get().GOPT_MovePlayer(common.logic.game.WhyMove.ROLLING_DICE, ai_id, 1016, new System.Collections.Generic.List<common.logic.game.MovePassEvent>(), false);

        _IEnumerator = DoRoutine_MovePlayer();
        _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
    }

    // 액션3 : AI 공연장 홍보
    private void DoAction_AI_HostConcertHall()
    {
        long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
        // Looks up the AI's held star card by a fixed card id; the returned uid is hosted and then
        // removed from its hand.
        long star_card_id = AbstractGlobalInstance<TutorialManager>.Get().GetHoldStarCardUID(ai_id, 608);
        common.dto.game.game_status_player player_status = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetPlayerStatus(ai_id);
        if (player_status != null)
        {
            AbstractGlobalInstance<TutorialManager>.Get().GOPT_HostConcertHall(ai_id, player_status.current_block_id, star_card_id, GDE_ConcertHallGrade.GDE_CHG_OnAir, false, false);

            // Removing the hosted card and giving a new one happen right after hosting, before the
            // wait starts.
            DoAction_AI_RemoveStarCard(star_card_id);
            DoAction_AI_GiveStarCard();

            _IEnumerator = DoRoutine_HostConcertHall();
            _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
        }
    }

    // 액션4 : AI 스타카드 회수
    private void DoAction_AI_RemoveStarCard(long starcard_uid)
    {
        long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
        AbstractGlobalInstance<TutorialManager>.Get().GOPT_RemoveCard(ai_id, new System.Collections.Generic.List<long> {starcard_uid});
    }

    //! AI 스타카드 주기
    private void DoAction_AI_GiveStarCard()
    {
        long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
        AbstractGlobalInstance<TutorialManager>.Get().GOPT_GiveCard(ai_id);
    }

    // 액션5 : AI 공연장 홍보 가격
    private void DoAction_AI_CH_HostPrice()
    {
        long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
        common.dto.game.game_status_player player_status = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetPlayerStatus(ai_id);
        // Reads the block the AI now stands on; the price below uses that block's star card and
        // the OnAir grade just hosted.
        common.dto.game.game_status_block destinationBlock_status = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetBlockStatus(player_status.current_block_id);
        BlockNation destinationBlock = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(player_status.current_block_id) as BlockNation;
        // If any lookup fails, no coroutine starts and IsNextStep is never set.
        if (player_status != null && destinationBlock_status != null && null != destinationBlock)
        {
            long admission_price = destinationBlock.CalMoney_HostPrice(ai_id, destinationBlock_status.star_card_instance_id, GDE_ConcertHallGrade.GDE_CHG_OnAir);

            AbstractGlobalInstance<TutorialManager>.Get().GOPT_TakeMoney(common.logic.game.WhatMoney.UPGRADE_CONCERTHALL, ai_id, admission_price, false);

            _IEnumerator = DoRoutine_CH_HostPrice();
            _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
        }
    }

    // 액션101 : 다음 스템 진행
    private void DoAction_AI_NextStep()
    {
        IsNextStep = true;
    }

    // 루틴 코루틴

    private IEnumerator DoRoutine_TurnStart()
    {
        yield return new WaitForSeconds(2f);
        DoAction_AI_RollingDice();
    }

    private IEnumerator DoRoutine_RollingDice()
    {
        yield return new WaitForSeconds(2.5f);
        DoAction_AI_MovePlayer();
    }

    private IEnumerator DoRoutine_MovePlayer()
    {
        yield return new WaitForSeconds(3f);
        DoAction_AI_HostConcertHall();
    }

    private IEnumerator DoRoutine_HostConcertHall()
    {
        yield return new WaitForSeconds(3.25f);
        DoAction_AI_CH_HostPrice();
    }

    private IEnumerator DoRoutine_CH_HostPrice()
    {
        yield return new WaitForSeconds(3f);
        DoAction_AI_NextStep();
    }
}
