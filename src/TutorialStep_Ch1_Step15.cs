/*
 * Runs the tutorial step where the player upgrades a concert hall. A speech bubble over the
 * player's piece shows two lines, and its completion callback highlights a fixed screen rectangle,
 * limits touches to it and issues the upgrade-block-select action with fixed parameters. When that
 * player action comes back through OnNetEvent_PlayerAction, the block is upgraded on the tutorial
 * board and the highlight and touch panel are switched off. Two timed coroutines then charge the
 * upgrade cost and set IsNextStep, so UpdateStep reports the step finished. UpgradeCost carries
 * the price from the select handler to the later charge.
 */
using UnityEngine;
using System.Collections;
using common.def;

public class TutorialStep_Ch1_Step15 : TutorialStep
{
    public TutorialStep_Ch1_Step15() : base(TutorialStepID.CH1_STEP_15) { }

    public override void BeginStep()
    {
        StartTutorialGuild();
    }

    public override bool UpdateStep()
    {
        if (IsNextStep)
            return false;

        return true;
    }

    public override void OnNetEvent_PlayerAction(common.protocol.c2g.rep_player_action data)
    {
        // Only the upgrade-block-select action is handled; any other action id is ignored, so the
        // step keeps waiting.
        if (data.action_id == (int)common.logic.game.PlayerActionID.UPGRADE_CONCERT_HALL_BLOCK_SELECT)
            DoAction_My_SelectUpgradeBlock(data);
    }

    // 튜토리얼 가이드 시작
    private void StartTutorialGuild()
    {
        long user_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
        GamePlayer my_player = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(user_id);
        Vector3 tutor_pos = my_player.GetPos();
        AbstractGlobalInstance<TutorialManager>.Get().TutorSpeechBubble.SetWindowData(tutor_pos, common.logic.game.LookDirection.LEFT, 2,
            new string[2]
            {
                "TUTORIAL_1_13", "TUTORIAL_1_14",
            });
        AbstractGlobalInstance<TutorialManager>.Get().TutorSpeechBubble.SetEventHandler(new CallbackEmpty(OnEventHandler_TaskComplete));
        AbstractGlobalInstance<TutorialManager>.Get().ActiveSpeechBubbleWindow(true);
    }
    private void HideTutorialGuild()
    {
        AbstractGlobalInstance<TutorialManager>.Get().ActiveSpeechBubbleWindow(false);
    }
    // 액션1 : 내가 공연장 업그레이드 블럭 선택
    private void DoAction_My_SelectUpgradeBlock(common.protocol.c2g.rep_player_action data)
    {
        // The selection list is read as user id at index 0 and block id at index 1.
        long user_id = data.user_selection_list[0];
        int block_id = (int)data.user_selection_list[1];

        BlockNation block = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(block_id) as BlockNation;
        common.dto.game.game_status_block destinationBlock_status = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetBlockStatus(block_id);
        // If the block is missing from the status or the map, or is not a BlockNation, nothing
        // happens and no coroutine starts. IsNextStep then stays false, and the step does not end
        // on its own.
        if (destinationBlock_status != null && null != block)
        {
            // The price is computed now from the map block's grade plus one and kept for the
            // charge made one second later; the upgrade call below takes the status grade plus
            // one.
            UpgradeCost = block.CalMoney_UpgradePrice_Not_TakeOver((GDE_ConcertHallGrade)((int)block.CH_Grade + 1));
            AbstractGlobalInstance<TutorialManager>.Get().GOPT_UpgradeConcertHall(user_id, block_id, (GDE_ConcertHallGrade)((int)destinationBlock_status.current_grade + 1), false);
            AbstractGlobalInstance<TutorialManager>.Get().ActiveEdge(TutorialManager.EdgeType.BLOCK, false);
            AbstractGlobalInstance<TutorialManager>.Get().ActiveTouchPanel(false);
            _IEnumerator = DoAction_SelectUpgradeBlock();
            // The coroutine runs on the TutorialManager, since this step is a plain object; each
            // later link of the chain overwrites these two fields.
            _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
        }
    }

    // 액션2 : 내가 공연장 업그레이드 가격
    private void DoAction_My_CH_UpgradePrice()
    {
        long user_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
        common.dto.game.game_status_player player_status = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetPlayerStatus(user_id);
        if (player_status != null)
        {
            // Charges the price saved in UpgradeCost; if the player status is missing, nothing is
            // charged and the chain stops here.
            AbstractGlobalInstance<TutorialManager>.Get().GOPT_TakeMoney(common.logic.game.WhatMoney.UPGRADE_CONCERTHALL, user_id, UpgradeCost, false);

            _IEnumerator = DoRoutine_CH_UpgradePrice();
            _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
        }
    }

    // 액션101 : 다음 스템 진행
    private void DoAction_My_NextStep()
    {
        IsNextStep = true;
    }

    private void DoOperation_SelectUpgradeBlock()
    {
        // Fixed corners of the highlighted rectangle. The same RectTransform is then given to
        // SetPartTouchArea, so only that area takes touches.
        Vector3 edge1 = new Vector3(150f, 80f, 0f);
        Vector3 edge2 = new Vector3(250f, 140f, 0f);
        AbstractGlobalInstance<TutorialManager>.Get().SetEdge(TutorialManager.EdgeType.BLOCK, edge1, edge2);
        AbstractGlobalInstance<TutorialManager>.Get().ActiveEdge(TutorialManager.EdgeType.BLOCK, true);

        RectTransform edge = AbstractGlobalInstance<TutorialManager>.Get().GetEdge(TutorialManager.EdgeType.BLOCK);
        AbstractGlobalInstance<TutorialManager>.Get().SetPartTouchArea(edge);

        System.Collections.Generic.List<long> prameter = new System.Collections.Generic.List<long>
        {
            3,
            0,
            0,
            1020
        };

        // The parameter list is passed as is; the step continues only once an
        // UPGRADE_CONCERT_HALL_BLOCK_SELECT action reaches OnNetEvent_PlayerAction.
        AbstractGlobalInstance<TutorialManager>.Get().TUT_DoAction(common.logic.game.PlayerActionID.UPGRADE_CONCERT_HALL_BLOCK_SELECT, prameter);
    }

    // 이벤트 : 작업의 종료
    protected void OnEventHandler_TaskComplete()
    {
        // Runs once the bubble's lines are done; the bubble is hidden before the highlight and
        // action are set up.
        HideTutorialGuild();
        DoOperation_SelectUpgradeBlock();
    }

    // 행동코루틴
    private IEnumerator DoAction_SelectUpgradeBlock()
    {
        // One second, equal to TutorialDefine.SHOW_TIME_UpgradeConcertAnimation but written as a
        // literal.
        yield return new WaitForSeconds(1.0f);
        DoAction_My_CH_UpgradePrice();
    }

    private IEnumerator DoRoutine_CH_UpgradePrice()
    {
        // Three seconds, equal to SHOW_TIME_MoveMoneyAnimation; only after this wait does
        // UpdateStep return false.
        yield return new WaitForSeconds(3f);
        DoAction_My_NextStep();
    }
}
