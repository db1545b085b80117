/*
 * Scripts the user's turn in the tutorial without a speech bubble. BeginStep starts the user's
 * turn, and 2.0 s later the dice are readied. The ROLLING_DICE action scripts a fixed roll. A
 * fixed move follows 2.5 s later, and 2.25 s after that IsNextStep is set, 4.75 s after the
 * action.
 */
using common.logic.game;
using static common.protocol.c2g;
using System.Collections;
using UnityEngine;

//< 첫번째 챕터의 튜토리얼 14번째 단계

public class TutorialStep_Ch1_Step14 : TutorialStep
{
    //-------------------------------------------------------------------------------------------------------
    //< 생성자 & 소멸자
    public TutorialStep_Ch1_Step14()
        : base(TutorialStepID.CH1_STEP_14) 
    {
    }
    //-------------------------------------------------------------------------------------------------------
    //< 외부에서 호출되는 함수

    //< 튜토리얼 클래스의 기본 인터페이스 구현
    public override void BeginStep()
    {
        long userID = TutorialManager.Get().User_ID;
        // Starts the user's turn with the value 2, whereas the AI's turn in the previous step used
        // 1.
        TutorialManager.Get().GOPT_PlayerTurnStart(userID, 2);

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
    public override void OnNetEvent_PlayerAction(rep_player_action data)
    {
        // Only ROLLING_DICE is handled. The scripted roll starts before the dice phase is closed,
        // and a repeated action would schedule the roll-and-move chain again.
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
    void DoAction_My_RollingDice()
    {
        long userID = TutorialManager.Get().User_ID;
         // The roll is fixed by the values 3 and 5.
         TutorialManager.Get().GOPT_RollDice(userID, 3, 5, false, false, (int)DiceType.NORMAL_DICE);

         _IEnumerator = DoRoutine_RollingDice();
         _Coroutine = TutorialManager.Get().StartCoroutine(_IEnumerator);
    }
    void DoAction_My_MovePlayer()
    {
        long userID = TutorialManager.Get().User_ID;
        // The move uses the fixed value 1000 and an empty MovePassEvent list.
        TutorialManager.Get().GOPT_MovePlayer(WhyMove.ROLLING_DICE, userID, 1000, new System.Collections.Generic.List<MovePassEvent>(), false);

        _IEnumerator = DoRoutine_MovePlayer();
        _Coroutine = TutorialManager.Get().StartCoroutine(_IEnumerator);
    }

    void DoAction_My_NextStep()
    {
        IsNextStep = true;
    }

    //< 코루팅 ------------------------------------------------------------------
    IEnumerator DoRoutine_TurnStart()
    {
        yield return new WaitForSeconds(2.0f);
        TutorialManager.Get().GameStep_ReadyRollingDice();
    }
    IEnumerator DoRoutine_RollingDice()
    {
        yield return new WaitForSeconds(2.5f);
        DoAction_My_MovePlayer();
    }
    IEnumerator DoRoutine_MovePlayer()
    {
        yield return new WaitForSeconds(2.25f);
        DoAction_My_NextStep();
    }
}
