/*
 * Scripts a second concert-hall hosting step with a different set of offered cards and lighter
 * guidance. BeginStep opens the hosting window with three offered cards and, 0.35 s later, points
 * a touch area and arrow at the card list; the window's callback moves them to the grade choice.
 * The HOST_CONCERTHALL action hosts with a fixed card and removes and gives cards. The price is
 * charged after 3.25 s and a one-line bubble shows 3.0 s later. Closing the bubble sets
 * IsNextStep.
 */
using common.logic.game;
using static common.protocol.c2g;
using RenneRa.Window;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//< 첫번째 챕터의 튜토리얼 12번째 단계

public class TutorialStep_Ch1_Step12 : TutorialStep
{
    //-------------------------------------------------------------------------------------------------------
    //< 생성자 & 소멸자
    public TutorialStep_Ch1_Step12()
        : base(TutorialStepID.CH1_STEP_12) 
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
    /// Returns true until OnEventHandler_TaskComplete sets IsNextStep, then false.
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
        // Only the hosting action is handled; a repeated one would run the hosting sequence again.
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
            // The bubble faces left and shows one line. If no user is found, no bubble or handler
            // is set and IsNextStep is not reached.
            TutorialManager.Get().TutorSpeechBubble.SetWindowData(user.GetPos(), LookDirection.LEFT, 1, new string[] { "TUTORIAL_1_11" });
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
        // Only a touch area and arrow are placed, with no edge highlight, so
        // DoAction_My_HostConcertHall later switches off just the touch panel and arrow.
        string TouchNodeName = "TG_TouchArea_HostConcertHall_SelectStarCard";
        TutorialManager.Get().SetPartTouchArea(TransfromRef.Find(TouchNodeName));

        string ArrowNodeName = "TG_SelectArrow_HostConcertHall_SelectStarCard";
        TutorialManager.Get().SetSelectArrow(TransfromRef.Find(ArrowNodeName));
        TutorialManager.Get().ActiveSelectArrow(true);
    }

    //< 개별 이벤션 이벤트나 UI처리 -------------------------------------------------------

    //< On 이벤트ー
    protected void OnEventHandler_SelectStarCard()
    {
        // When the window reports a card choice, this moves the touch area and arrow to the grade
        // choice.
        string TouchNodeName = "TG_TouchArea_HostConcertHall_SelectGrade";
        TutorialManager.Get().SetPartTouchArea(TransfromRef.Find(TouchNodeName));

        string ArrowNodeName = "TG_SelectArrow_HostConcertHall_SelectGrade";
        TutorialManager.Get().SetSelectArrow(TransfromRef.Find(ArrowNodeName));
    }

    protected void OnEventHandler_TaskComplete()
    {
        HideTutorialGuild();
        DoAction_My_NextStep();
    }

    //< Action 이벤트 ------------------------------------------------------------------
    void DoAction_My_HostConcertHall(rep_player_action data)
    {
        // Hides the two guides switched on earlier before the scripted result plays.
        TutorialManager.Get().ActiveTouchPanel(false);
        TutorialManager.Get().ActiveSelectArrow(false);

        //< 튜토리얼에서 스타카드 선택
        long userID = TutorialManager.Get().User_ID;
        // The card is looked up with the fixed value 601, the first group offered in
        // DoOperation_HostConcertHall, so every run hosts with that card at the OnAir grade.
        long playersStarCardUID = TutorialManager.Get().GetHoldStarCardUID(userID, 601);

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
        // The price is charged 3.25 s after the action and the bubble shows 3.0 s after that, 6.25
        // s in total.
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

        // The as-cast yields null for a block that is not a BlockNation; then nothing is charged
        // and no bubble is scheduled.
        BlockNation block = GameMapManager.Get().GetBlock(player.current_block_id) as BlockNation;

        if (null != player && null != block)
        {
            //< 공연장 대여료 구하기
            long hostPrice = block.CalMoney_HostPrice(playerID,
                block.CH_StarCardInstID, GDE_ConcertHallGrade.GDE_CHG_OnAir);

            //< 돈을 차감시킨다
            TutorialManager.Get().GOPT_TakeMoney(WhatMoney.HOST_CONCERTHALL, playerID, hostPrice, false);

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

        // Builds the option list for TUT_DoAction: a leading 3, then three four-value groups of a
        // held card UID looked up with 601, 602 or 604 followed by 0, 2, 1.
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

        selectArrayTable.Add(TutorialManager.Get().GetHoldStarCardUID(userID, 604));
        selectArrayTable.Add(0);
        selectArrayTable.Add(2);
        selectArrayTable.Add(1);

        TutorialManager.Get().TUT_DoAction(PlayerActionID.HOST_CONCERTHALL, selectArrayTable);

        UI_Window_PlayerAction_Host_ConcertHall window =
            WindowInGameManager.Get().GetWindow(WindowID.PLAYERACTION_HOST_CONCERTHALL) as UI_Window_PlayerAction_Host_ConcertHall;

        // If GetWindow returns another type or nothing, the as-cast gives null and this call
        // throws.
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
