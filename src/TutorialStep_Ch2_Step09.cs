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

/// <summary>
/// The player's guided turn. A dialog is shown, then an airplane move is input for them, then a
/// concert hall upgrade at the landing block is input and paid for.
/// </summary>
public class TutorialStep_Ch2_Step09 : TutorialStep
{

    /****************************************************************************************************************
     * Construct
     ***************************************************************************************************************/
    public TutorialStep_Ch2_Step09() : base(TutorialStepID.CH2_STEP_09) 
    {
    }

    /// <summary>
    /// 스텝 초기화
    /// </summary>
    public override void BeginStep()
    {
        long user_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
        // The player's turn opens with the same argument, 8, that Step10 later passes for the AI.
        AbstractGlobalInstance<TutorialManager>.Get().GOPT_PlayerTurnStart(user_id, 8);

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
        // These two action ids arrive from TUT_DoAction in this class, in order: the airplane move
        // first, then the hall upgrade.
        if (data.action_id == (long)PlayerActionID.AIRPLANE_DESTINATION_BLOCK_SELECT)
            DoAction_My_AirPlaneMove(data);

        else if (data.action_id == (long)PlayerActionID.UPGRADE_CONCERTHALL)
            DoAction_My_UpgradeConcertHall();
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
            AbstractGlobalInstance<TutorialManager>.Get().TutorSpeechBubble.SetWindowData(player.GetPos(), LookDirection.RIGHT, (int)TutorialManager.DialogCountType.ONE, "TUTORIAL_2_4");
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
    /// 항공권 이동
    /// </summary>
    private void DoAction_My_AirPlaneMove(rep_player_action data)
    {
        // The select-block window answers [who, block] (UserSelectionParam.MakeParam_SelectBlock).
        long who = 0; int block_id = 0;
        UserSelectionParam.ParseParam_SelectBlock(data.user_selection_list, ref who, ref block_id);
        AbstractGlobalInstance<TutorialManager>.Get().GOPT_MovePlayer(WhyMove.AIRPLANE, who, block_id, new List<MovePassEvent>());

        // The block edge and touch panel are switched off before moving, so no further touches
        // reach the board during the move.
        AbstractGlobalInstance<TutorialManager>.Get().ActiveEdge(TutorialManager.EdgeType.BLOCK, false);
        AbstractGlobalInstance<TutorialManager>.Get().ActiveTouchPanel(false);

        // 다음 루틴 이동
        _IEnumerator = DoRoutine_MovePlayer();
        _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
    }
    /// <summary>
    /// 콘서트 홀 업그레이드
    /// </summary>
    private void DoAction_My_UpgradeConcertHall()
    {
        AbstractGlobalInstance<TutorialManager>.Get().ActiveTouchPanel(false);
        AbstractGlobalInstance<TutorialManager>.Get().ActiveSelectArrow(false);
        AbstractGlobalInstance<TutorialManager>.Get().ActiveEdge(TutorialManager.EdgeType.HORIZONTAL, false);

        //클라이언트의 1단계 홀 레벨이 아직 입력이 되어있지 않은 상태라 command에서 grade가 0임
        long user_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
        // The lookups run before the null check, so a null io_player throws on current_block_id
        // before the check can catch it.
        game_status_player io_player = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetPlayerStatus(user_id);
        game_status_block io_block = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetBlockStatus(io_player.current_block_id);
        BlockNation nation_block = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(io_player.current_block_id) as BlockNation;
        if(null != io_player && null != io_block && null != nation_block)
        {
            // The cost is captured here and paid later, in DoAction_My_CH_UpgradePrice. The
            // upgrade animation therefore plays before the money is taken.
            UpgradeCost = nation_block.CalMoney_UpgradePrice_Not_TakeOver(nation_block.CH_Grade + 1);
            // The server's grade is used to form the target here, while the cost above uses the
            // client block's CH_Grade. Per the note above, the client's level-1 hall has not been
            // set yet.
            AbstractGlobalInstance<TutorialManager>.Get().GOPT_UpgradeConcertHall(user_id, io_player.current_block_id, io_block.current_grade + 1);

            // 다음 루틴 이동
            _IEnumerator = DoRoutine_UpgradeConcertHall();
            _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
        }
    }
    /// <summary>
    /// 콘서트 홀 가격지불
    /// </summary>
    private void DoAction_My_CH_UpgradePrice()
    {
        long user_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
        game_status_player io_player = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetPlayerStatus(user_id);
        if (null != io_player)
        {
            // 콘서트 홀 업그레이드 가격지불
            AbstractGlobalInstance<TutorialManager>.Get().GOPT_TakeMoney(WhatMoney.UPGRADE_CONCERTHALL, user_id, UpgradeCost);

            // 다음 루틴 이동
            _IEnumerator = DoRoutine_CH_UpgradePrice();
            _Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
        }
    }
    /// <summary>
    /// 다음 스텝
    /// </summary>
    private void DoAction_My_NextStep()
    {
        base.IsNextStep = true;
    }

    /// <summary>
    /// 항공권 입력
    /// </summary>
    private void DoOperation_AirPlaneMove()
    {
        // 터치 영역 에지 설정
        Vector3 coord1 = new Vector3(-220.0f, 120.0f, 0.0f);
        // These are screen-space corners of the highlighted block edge that limits where the
        // player may touch.
        Vector3 coord2 = new Vector3( 200.0f, 140.0f, 0.0f);
        AbstractGlobalInstance<TutorialManager>.Get().SetEdge(TutorialManager.EdgeType.BLOCK, coord1, coord2);
        AbstractGlobalInstance<TutorialManager>.Get().ActiveEdge(TutorialManager.EdgeType.BLOCK, true);

        // 터치 영역 오브젝트 설정
        RectTransform edge_rect = AbstractGlobalInstance<TutorialManager>.Get().GetEdge(TutorialManager.EdgeType.BLOCK);
        AbstractGlobalInstance<TutorialManager>.Get().SetPartTouchArea(edge_rect);

        // 항공권 이동 입력
        // No block warns; the touch area above leads the player to block 1009, and the choice comes back through
        // OnNetEvent_PlayerAction as AIRPLANE_DESTINATION_BLOCK_SELECT.
        List<long> selection_list = PlayerActionParam.MakeParam_AIRPLANE_DESTINATION_SELECT(new List<BlockWarningInfo>());
        AbstractGlobalInstance<TutorialManager>.Get().TUT_DoAction(PlayerActionID.AIRPLANE_DESTINATION_BLOCK_SELECT, selection_list);
    }
    /// <summary>
    /// 콘서츠 홀 업그레이드 선택
    /// </summary>
    private void DoOperation_UpgradeConcertHall()
    {

        //클라이언트의 1단계 홀 레벨이 아직 입력이 되어있지 않은 상태라 command에서 grade가 0임
        //단계 선택
        List<long> selection_list = new List<long>() { 0, 0};
        AbstractGlobalInstance<TutorialManager>.Get().TUT_DoAction(PlayerActionID.UPGRADE_CONCERTHALL, selection_list);

        // 터치 오브젝트 설정
        string path_touch = "TG_TouchArea_UpgradeConcertHall_SelectGrade";
        // The touch area, arrow and edge are looked up by the hierarchy names under TransfromRef.
        // Renaming those objects breaks this guidance.
        AbstractGlobalInstance<TutorialManager>.Get().SetPartTouchArea(TransfromRef.Find(path_touch));

        // 선택 애로우 설정
        string path_arrow = "TG_SelectArrow_UpgradeConcertHall_SelectGrade";
        AbstractGlobalInstance<TutorialManager>.Get().SetSelectArrow(TransfromRef.Find(path_arrow));
        AbstractGlobalInstance<TutorialManager>.Get().ActiveSelectArrow(true);

        // 터치 영역 에지 설정
        string path_edge = "TG_EdgeArea_UpgradeConcertHall_SelectGrade";
        AbstractGlobalInstance<TutorialManager>.Get().SetEdge(TutorialManager.EdgeType.HORIZONTAL, TransfromRef.Find(path_edge));
        AbstractGlobalInstance<TutorialManager>.Get().ActiveEdge(TutorialManager.EdgeType.HORIZONTAL, true);
    }

    /// <summary>
    /// 가이드(말풍선)에서 발동하는 이벤트들
    /// </summary>
    protected void OnEventHandler_TaskComplete()
    {
        // The bubble closes before input begins, so the touch area is not covered by it.
        HideTutorialGuild();

        DoOperation_AirPlaneMove();
    }

    /// <summary>
    /// 시작 코루틴
    /// </summary>
    private IEnumerator DoRoutine_TurnStart()
    {
        yield return new WaitForSeconds(2.0f);

        this.StartTutorialGuild();
    }

    /// <summary>
    /// 이동 코루틴
    /// </summary>
    private IEnumerator DoRoutine_MovePlayer()
    {
        yield return new WaitForSeconds(3.0f);

        DoOperation_UpgradeConcertHall();
    }

    /// <summary>
    /// 콘서트홀 업그레이드 코루틴
    /// </summary>
    private IEnumerator DoRoutine_UpgradeConcertHall()
    {
        yield return new WaitForSeconds(1.0f);

        DoAction_My_CH_UpgradePrice();
    }

    /// <summary>
    /// 업그레이드 가격지불 코루틴
    /// </summary>
    private IEnumerator DoRoutine_CH_UpgradePrice()
    {
        yield return new WaitForSeconds(3.0f);

        DoAction_My_NextStep();
    }

}
