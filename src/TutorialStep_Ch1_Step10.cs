/*
 * Scripts a tutorial step in which the user rolls the dice and moves. BeginStep readies the dice.
 * When the ROLLING_DICE action arrives, the roll is scripted with fixed values, and 2.5 s later a
 * one-line bubble appears. Closing the bubble starts a fixed move, and 2.0 s after that IsNextStep
 * is set, so UpdateStep returns false.
 */
using common.logic.game;
using static common.protocol.c2g;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//< 첫번째 챕터의 튜토리얼 10번째 단계
//< 유저가 이동하는 연출

public class TutorialStep_Ch1_Step10 : TutorialStep
{
    //-------------------------------------------------------------------------------------------------------
    //< 생성자 & 소멸자
    public TutorialStep_Ch1_Step10()
        : base(TutorialStepID.CH1_STEP_10) 
    {
    }
    //-------------------------------------------------------------------------------------------------------
    //< 외부에서 호출되는 함수

    //< 튜토리얼 클래스의 기본 인터페이스 구현
    public override void BeginStep()
    {
        TutorialManager.Get().GameStep_ReadyRollingDice();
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
        // Only ROLLING_DICE is handled, and the scripted roll starts before the dice phase is
        // finished. A repeated action would roll again and overwrite _IEnumerator and _Coroutine;
        // that assignment does not stop the earlier coroutine.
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
            // If GetPlayer returns null, no bubble or handler is set, so the move and IsNextStep
            // are never reached from this path.
            TutorialManager.Get().TutorSpeechBubble.SetWindowData(user.GetPos(), LookDirection.RIGHT, 1, new string[] { "TUTORIAL_1_9" });
            TutorialManager.Get().TutorSpeechBubble.SetEventHandler(OnEventHandler_TaskComplete);
            TutorialManager.Get().ActiveSpeechBubbleWindow(true);
        }
    }
    void HideTutorialGuild()
    {
        TutorialManager.Get().ActiveSpeechBubbleWindow(false);
    }
    void DoAction_My_RollingDice()
    {
        long userID = TutorialManager.Get().User_ID;
         // The roll is fixed by the values 3 and 3, so the outcome does not depend on the player.
         TutorialManager.Get().GOPT_RollDice(userID, 3, 3, false, false, (int)DiceType.NORMAL_DICE);

         _IEnumerator = DoRoutine_RollingDice();
         _Coroutine = TutorialManager.Get().StartCoroutine(_IEnumerator);
    }
    void DoAction_My_MovePlayer()
    {
        long userID = TutorialManager.Get().User_ID;
        // The move uses the fixed value 1010 and an empty MovePassEvent list.
        TutorialManager.Get().GOPT_MovePlayer(WhyMove.ROLLING_DICE, userID, 1010, new List<MovePassEvent>(), false);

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
        // The move starts before the bubble is hidden. From the roll to the step's end takes 2.5
        // s, plus however long the bubble stays open, plus 2.0 s.
        DoAction_My_MovePlayer();
        HideTutorialGuild();
    }

    //< 코루팅 ------------------------------------------------------------------
    IEnumerator DoRoutine_RollingDice()
    {
        yield return new WaitForSeconds(2.5f);
        StartTutorialGuild();
    }
    IEnumerator DoRoutine_MovePlayer()
    {
        yield return new WaitForSeconds(2.0f);
        DoAction_My_NextStep();
    }
}
