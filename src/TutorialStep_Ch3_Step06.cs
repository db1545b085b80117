/*
 * Runs a second user dice turn with the same flow as TutorialStep_Ch3_Step03 but different fixed
 * values: the turn starts with argument 11, the roll uses 5 and 4, and the user is moved to block
 * 1005. After the ROLLING_DICE action the move follows the roll by 2.5 seconds, and IsNextStep is
 * set 2.5 seconds after the move. UpdateStep therefore turns false 5 seconds after the action.
 */
using common.logic.game;
using static common.protocol.c2g;
using System.Collections;
using UnityEngine;

public class TutorialStep_Ch3_Step06 : TutorialStep
{
	public TutorialStep_Ch3_Step06() : base(TutorialStepID.CH3_STEP_06)
	{
	}

	public override void BeginStep()
	{
		long my_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_PlayerTurnStart(my_id, 11);
		_IEnumerator = DoRoutine_TurnStart();
		_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
	}
	public override bool UpdateStep()
	{
		if (IsNextStep)
			return false;

		return true;
	}
	public override void OnNetEvent_PlayerAction(rep_player_action data)
	{
		// Only ROLLING_DICE is handled. GameStep_FinishRollingDice is called once the roll
		// coroutine has been started, before the move happens.
		if (data.action_id == (int)PlayerActionID.ROLLING_DICE)
		{
			DoAction_My_RollingDice();

			AbstractGlobalInstance<TutorialManager>.Get().GameStep_FinishRollingDice();
		}
	}

	private void DoAction_My_RollingDice()
	{
		long my_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_RollDice(my_id, 5, 4, false, false, 2);
		_IEnumerator = DoRoutine_RollingDice();
		_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
	}
	private void DoAction_My_MovePlayer()
	{
		long my_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_MovePlayer(WhyMove.ROLLING_DICE, my_id, 1005, new System.Collections.Generic.List<MovePassEvent>(), false);
		_IEnumerator = DoRoutine_MovePlayer();
		_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
	}
	private void DoAction_My_NextStep()
	{
		IsNextStep = true;
	}

	private IEnumerator DoRoutine_TurnStart()
	{
		yield return new WaitForSeconds(2.0f);
		AbstractGlobalInstance<TutorialManager>.Get().GameStep_ReadyRollingDice();
	}
	private IEnumerator DoRoutine_RollingDice()
	{
		yield return new WaitForSeconds(2.5f);
		DoAction_My_MovePlayer();
	}
	private IEnumerator DoRoutine_MovePlayer()
	{
		yield return new WaitForSeconds(2.5f);
		DoAction_My_NextStep();
	}
}
