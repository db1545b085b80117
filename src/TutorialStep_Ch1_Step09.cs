/*
 * Scripts a tutorial step in which the user hosts a concert hall. BeginStep opens the hosting
 * window with three offered star cards and, 0.35 s later, points a touch area, arrow and edge at
 * the card list; the window's callback then moves them to the grade choice. When the
 * HOST_CONCERTHALL action arrives, the step hosts with a fixed card, removes and gives cards,
 * charges the hosting price and finally shows a two-line speech bubble. Each timed stage is a
 * coroutine run on TutorialManager and stored in the shared _IEnumerator and _Coroutine fields,
 * and closing the bubble sets IsNextStep.
 */
using common.logic.game;
using static common.protocol.c2g;
using RenneRa.Window;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//< 첫번째 챕터의 튜토리얼 9번째 단계

public class TutorialStep_Ch1_Step09 : TutorialStep
{
    /// <summary>
    /// Text keys for the final speech bubble; StartTutorialGuild passes 2 as the line count, which
    /// matches the length of this array.
    /// </summary>
    protected string[] LocalArray = new string[2] { "TUTORIAL_1_7", "TUTORIAL_1_8"};

    //-------------------------------------------------------------------------------------------------------
    //< 생성자 & 소멸자
    public TutorialStep_Ch1_Step09()
        : base(TutorialStepID.CH1_STEP_09) 
    {
    }
    //-------------------------------------------------------------------------------------------------------
    //< 외부에서 호출되는 함수

    //< 튜토리얼 클래스의 기본 인터페이스 구현
    public override void BeginStep()
    {
        DoOperation_HostConcertHall();
    }
    /// <summary>
    /// Returns true while the step is still running and false from the first call after
    /// OnEventHandler_TaskComplete sets IsNextStep.
    /// </summary>
    public override bool UpdateStep()
    {
        if (IsNextStep == true)
        {
            return false;
        }

        return true;
    }
    public override void OnNetEvent_PlayerAction(rep_player_action data)
    {
        // Only the hosting action drives this step and other action IDs are ignored. A repeated
        // HOST_CONCERTHALL action would run the whole hosting sequence again.
        if (data.action_id == (int)PlayerActionID.HOST_CONCERTHALL)
        {
            DoAction_My_HostConcertHall(data);
        }
    }

    //-------------------------------------------------------------------------------------------------------

    //< 인내부에서 사용되는 함수
    void StartTutorialGuild()
    {
        long userID = TutorialManager.Get().User_ID;
        GamePlayer user = GamePlayerManager.Get().GetPlayer(userID);

        if (null != user)
        {
            // The bubble is anchored at the user's current position, faces right and shows the two
            // LocalArray lines. If GetPlayer finds no user, no bubble or handler is set, so
            // OnEventHandler_TaskComplete is never reached and IsNextStep is not set by this path.
            TutorialManager.Get().TutorSpeechBubble.SetWindowData(user.GetPos(), LookDirection.RIGHT, 2, LocalArray);
            TutorialManager.Get().TutorSpeechBubble.SetEventHandler(OnEventHandler_TaskComplete);
            TutorialManager.Get().ActiveSpeechBubbleWindow(true);
        }
    }
    void HideTutorialGuild()
    {
        TutorialManager.Get().ActiveSpeechBubbleWindow(false);
    }
    void DoAction_My_TutorialGuide()
    {
        // This is the first guide stage. The touch area, arrow and horizontal edge are placed on
        // nodes under TransfromRef, found by name, for the star-card list and its status panel.
        string TouchNodeName = "TG_TouchArea_HostConcertHall_SelectStarCard";
        TutorialManager.Get().SetPartTouchArea(TransfromRef.Find(TouchNodeName));

        string ArrowNodeName = "TG_SelectArrow_HostConcertHall_SelectStarCard";
        TutorialManager.Get().SetSelectArrow(TransfromRef.Find(ArrowNodeName));
        TutorialManager.Get().ActiveSelectArrow(true);

        string EdgeNodeName = "TG_EdgeArea_HostConcertHall_StarCardStatus";
        TutorialManager.Get().SetEdge(TutorialManager.EdgeType.HORIZONTAL, TransfromRef.Find(EdgeNodeName));
        TutorialManager.Get().ActiveEdge(TutorialManager.EdgeType.HORIZONTAL, true);
    }

    //< 개별 이벤션 이벤트나 UI처리 -------------------------------------------------------

    //< On 이벤트ー
    protected void OnEventHandler_SelectStarCard()
    {
        // This is the second guide stage, run by the hosting window's callback. The touch area,
        // arrow and edge are moved to the grade choice and cost panel. The arrow and edge were
        // switched on in DoAction_My_TutorialGuide, so this method only changes their targets.
        string TouchNodeName = "TG_TouchArea_HostConcertHall_SelectGrade";
        TutorialManager.Get().SetPartTouchArea(TransfromRef.Find(TouchNodeName));

        string ArrowNodeName = "TG_SelectArrow_HostConcertHall_SelectGrade";
        TutorialManager.Get().SetSelectArrow(TransfromRef.Find(ArrowNodeName));

        string EdgeNodeName = "TG_EdgeArea_HostConcertHall_CostStatus";
        TutorialManager.Get().SetEdge(TutorialManager.EdgeType.HORIZONTAL, TransfromRef.Find(EdgeNodeName));
    }

    protected void OnEventHandler_TaskComplete()
    {
        // The bubble is hidden before IsNextStep is set, so UpdateStep returns false on its next
        // call.
        HideTutorialGuild();
        DoAction_My_NextStep();
    }

    //< Action 이벤트 ------------------------------------------------------------------
    void DoAction_My_HostConcertHall(rep_player_action data)
    {
        // Every guide switched on by the earlier stages is turned off before the scripted result
        // plays.
        TutorialManager.Get().ActiveTouchPanel(false);
        TutorialManager.Get().ActiveSelectArrow(false);
        TutorialManager.Get().ActiveEdge(TutorialManager.EdgeType.HORIZONTAL, false);

        //< 튜토리얼에서 스타카드 선택
        long userID = TutorialManager.Get().User_ID;
        // The card is looked up with the fixed value 603, the same value as the third group
        // offered in DoOperation_HostConcertHall. Every run therefore hosts with that card at the
        // OnAir grade.
        long playersStarCardUID = TutorialManager.Get().GetHoldStarCardUID(userID, 603);

        //< Step1: 플레이어 추출
        common.dto.game.game_status_player player = TutorialManager.Get().GameStatus.GetPlayerStatus(userID);
        // Without a player status the method returns after the guides are hidden, and no later
        // stage is scheduled.
        if (null == player) { return; }

        //< 보유한 스타카드를 분양하기
        TutorialManager.Get().GOPT_HostConcertHall(userID, player.current_block_id, playersStarCardUID, GDE_ConcertHallGrade.GDE_CHG_OnAir, false, false);

        //< 스타 카드를 사용 하였기 때문에, 인벤(Active: false)에서 해당 스타카드를 제거하고 지급하기(Active: true)한다
        DoAction_My_RemoveStarCard(playersStarCardUID);
        DoAction_My_GiveStarCard();

        //< 공연장 분양을 할 수 있는 상태가 되면, 최종금액을 보여줄 수 있도록 세팅을 먼저 해놓아준다
        _IEnumerator = DoRoutine_HostConcertHall();
        // After 3.25 s DoAction_My_CH_HostPrice charges the price, and 3.0 s later the bubble
        // appears, so the bubble shows 6.25 s after the action arrives.
        _Coroutine = TutorialManager.Get().StartCoroutine(_IEnumerator);
    }
    void DoAction_My_RemoveStarCard(long starcard_uid)
    {
        long userID = TutorialManager.Get().User_ID;
        TutorialManager.Get().GOPT_RemoveCard(userID, new List<long> { starcard_uid });
    }
    void DoAction_My_GiveStarCard()
    {
        long userID = TutorialManager.Get().User_ID;
        TutorialManager.Get().GOPT_GiveCard(userID);
    }
    void DoAction_My_CH_HostPrice()
    {
        long playerID = TutorialManager.Get().User_ID;

        //< 플레이어 추출
        common.dto.game.game_status_player player = TutorialManager.Get().GameStatus.GetPlayerStatus(playerID);

        // The as-cast yields null for any block that is not a BlockNation. In that case nothing is
        // charged and no bubble is scheduled.
        BlockNation block = GameMapManager.Get().GetBlock(player.current_block_id) as BlockNation;

        if (null != player && null != block)
        {
            //< 공연장 대여료 구하기
            long hostPrice = block.CalMoney_HostPrice(playerID,
                block.CH_StarCardInstID, GDE_ConcertHallGrade.GDE_CHG_OnAir);

            //< 돈을 차감시킨다
            TutorialManager.Get().GOPT_TakeMoney(WhatMoney.HOST_CONCERTHALL, playerID, hostPrice, false);

            // This starts the last 3.0 s wait before the speech bubble.
            _IEnumerator = DoRoutine_CH_HostPrice();
            _Coroutine = TutorialManager.Get().StartCoroutine(_IEnumerator);
        }
    }
    void DoAction_My_NextStep()
    {
        IsNextStep = true;
    }

    //< 기본연출 ------------------------------------------------------------------

    //< 공연장 선택 연출팝업 만들기, 선택지
    void DoOperation_HostConcertHall()
    {
        long userID = TutorialManager.Get().User_ID;

        // Builds the option list passed to TUT_DoAction. It starts with 3 and is followed by three
        // four-value groups. Each group is a held card UID looked up with 601, 602 or 603, then 0,
        // 2, 1. The leading 3 matches the number of groups.
        List<long> selectArrayTable = new List<long>();
        selectArrayTable.Add(3);

        selectArrayTable.Add(TutorialManager.Get().GetHoldStarCardUID(userID, 601));
        selectArrayTable.Add(0);
        selectArrayTable.Add(2);
        selectArrayTable.Add(1);

        selectArrayTable.Add(TutorialManager.Get().GetHoldStarCardUID(userID, 602));
        selectArrayTable.Add(0);
        selectArrayTable.Add(2);
        selectArrayTable.Add(1);

        selectArrayTable.Add(TutorialManager.Get().GetHoldStarCardUID(userID, 603));
        selectArrayTable.Add(0);
        selectArrayTable.Add(2);
        selectArrayTable.Add(1);

        // The window is fetched right after TUT_DoAction with the same HOST_CONCERTHALL action. If
        // GetWindow returns another type or nothing, the as-cast gives null and the handler
        // registration below throws.
        TutorialManager.Get().TUT_DoAction(PlayerActionID.HOST_CONCERTHALL, selectArrayTable);

        UI_Window_PlayerAction_Host_ConcertHall window =
            WindowInGameManager.Get().GetWindow(WindowID.PLAYERACTION_HOST_CONCERTHALL) as UI_Window_PlayerAction_Host_ConcertHall;

        // OnEventHandler_SelectStarCard becomes the window's callback, and it moves the guide from
        // the card list to the grade choice.
        window.OnEventHandler(OnEventHandler_SelectStarCard);

        //< 상태가 다찰때까지 대기 후 연출 튜토리얼을 시작할 수 있다
        _IEnumerator = DoRoutine_TimeTheWindowIsOpen();
        _Coroutine = TutorialManager.Get().StartCoroutine(_IEnumerator);
    }

    //< 코루팅 ------------------------------------------------------------------
    IEnumerator DoRoutine_TimeTheWindowIsOpen()
    {
        yield return new WaitForSeconds(0.35f);
        DoAction_My_TutorialGuide();
    }
    IEnumerator DoRoutine_HostConcertHall()
    {
        yield return new WaitForSeconds(3.25f);
        DoAction_My_CH_HostPrice();
    }
    IEnumerator DoRoutine_CH_HostPrice()
    {
        yield return new WaitForSeconds(3.0f);
        StartTutorialGuild();
    }
}
