/*
 * Scripts a tutorial step that opens the global TV station and then has the user roll and move.
 * BeginStep runs GOPT_OpenGlobalTVStation and, 2.1 s later, shows a one-line bubble; closing the
 * bubble readies the dice. The ROLLING_DICE action then scripts a fixed roll. A fixed move follows
 * 2.5 s later, and 2.5 s after that IsNextStep is set. Here the bubble comes before the roll, so
 * the bubble handler readies the dice instead of BeginStep.
 */
using common.logic.game;
using static common.protocol.c2g;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//< 첫번째 챕터의 튜토리얼 11번째 단계
//< 유저가 이동하는 연출

public class TutorialStep_Ch1_Step11 : TutorialStep
{
    //-------------------------------------------------------------------------------------------------------
    //< 생성자 & 소멸자
    public TutorialStep_Ch1_Step11()
        : base(TutorialStepID.CH1_STEP_11) 
    {
    }
    //-------------------------------------------------------------------------------------------------------
    //< 외부에서 호출되는 함수

    //< 튜토리얼 클래스의 기본 인터페이스 구현
    public override void BeginStep()
    {
        DoAction_My_OpenGlobalTVStation();
    }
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
        // Only ROLLING_DICE is handled. The scripted roll starts first, and then the dice phase is
        // closed.
        if (data.action_id == (int)PlayerActionID.ROLLING_DICE)
        {
            //< 사용자가 주사위를 굴리면 이동을 시키자
            DoAction_My_RollingDice();

            //< 주사위 주기를 중지시키자
            TutorialManager.Get().GameStep_FinishRollingDice();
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
            // If no user is found, no bubble or handler is set, and GameStep_ReadyRollingDice is
            // never reached from this step.
            TutorialManager.Get().TutorSpeechBubble.SetWindowData(user.GetPos(), LookDirection.RIGHT, 1, new string[] { "TUTORIAL_1_10" });
            TutorialManager.Get().TutorSpeechBubble.SetEventHandler(OnEventHandler_TaskComplete);
            TutorialManager.Get().ActiveSpeechBubbleWindow(true);
        }
    }
    void HideTutorialGuild()
    {
        TutorialManager.Get().ActiveSpeechBubbleWindow(false);
    }
    void DoAction_My_OpenGlobalTVStation()
    {
        long userID = TutorialManager.Get().User_ID;
        TutorialManager.Get().GOPT_OpenGlobalTVStation(userID);

        // DoAction_OpenGlobalTVStation is an iterator run as a coroutine; it waits 2.1 s and then
        // shows the bubble.
        _IEnumerator = DoAction_OpenGlobalTVStation();
        _Coroutine = TutorialManager.Get().StartCoroutine(_IEnumerator);
    }
    void DoAction_My_RollingDice()
    {
        long userID = TutorialManager.Get().User_ID;
         // The fixed values 4 and 6 decide the roll. The move starts 2.5 s later and the step ends
         // 2.5 s after that, 5.0 s after the action.
         TutorialManager.Get().GOPT_RollDice(userID, 4, 6, false, false, (int)DiceType.NORMAL_DICE);

         _IEnumerator = DoRoutine_RollingDice();
         _Coroutine = TutorialManager.Get().StartCoroutine(_IEnumerator);
    }
    void DoAction_My_MovePlayer()
    {
        long userID = TutorialManager.Get().User_ID;
        // The move uses the fixed value 1020 and an empty MovePassEvent list.
        TutorialManager.Get().GOPT_MovePlayer(WhyMove.ROLLING_DICE, userID, 1020, new List<MovePassEvent>(), false);

        _IEnumerator = DoRoutine_MovePlayer();
        _Coroutine = TutorialManager.Get().StartCoroutine(_IEnumerator);
    }
    void DoAction_My_NextStep()
    {
        IsNextStep = true;
    }

    //< 개별 이벤션 이벤트나 UI처리 -------------------------------------------------------

    //< On 이벤트ー
    protected void OnEventHandler_TaskComplete()
    {
        // The dice are readied only after the user closes the bubble, so the roll can only be
        // prompted once the explanation has been read.
        TutorialManager.Get().GameStep_ReadyRollingDice();
        HideTutorialGuild();
    }

    //< 코루팅 ------------------------------------------------------------------
    IEnumerator DoAction_OpenGlobalTVStation()
    {
        yield return new WaitForSeconds(2.1f);
        StartTutorialGuild();
    }
    IEnumerator DoRoutine_RollingDice()
    {
        yield return new WaitForSeconds(2.5f);
        DoAction_My_MovePlayer();
    }
    IEnumerator DoRoutine_MovePlayer()
    {
        yield return new WaitForSeconds(2.5f);
        DoAction_My_NextStep();
    }
}
