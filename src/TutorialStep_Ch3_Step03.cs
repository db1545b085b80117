/*
 * Runs the user's dice turn. BeginStep starts the turn with argument 10 and readies the dice after
 * 2 seconds; the step then waits for a ROLLING_DICE action. On that action the dice are rolled
 * with fixed arguments, and 2.5 seconds later the user is moved to block 1024. One second after
 * the move IsNextStep is set, so UpdateStep turns false 3.5 seconds after the action.
 */
using common.logic.game;
using static common.protocol.c2g;
using System.Collections;
using UnityEngine;

public class TutorialStep_Ch3_Step03 : TutorialStep
{
	public TutorialStep_Ch3_Step03() : base(TutorialStepID.CH3_STEP_03)
	{
	}

	public override void BeginStep()
	{
		long my_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_PlayerTurnStart(my_id, 10);
		_IEnumerator = DoRoutine_TurnStart();
		_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
	}
	public override bool UpdateStep()
	{
		if (IsNextStep)
			return false;

		return true;
	}
	/// <summary>
	/// Other action IDs are ignored. GameStep_FinishRollingDice runs as soon as the roll coroutine
	/// has been started, so it happens before the move to block 1024.
	/// </summary>
	public override void OnNetEvent_PlayerAction(rep_player_action data)
	{
		if (data.action_id == (int)PlayerActionID.ROLLING_DICE)
		{
			DoAction_My_RollingDice();

			AbstractGlobalInstance<TutorialManager>.Get().GameStep_FinishRollingDice();
		}
	}

	private void DoAction_My_RollingDice()
	{
		long my_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_RollDice(my_id, 3, 1, false, false, 2);
		_IEnumerator = DoRoutine_RollingDice();
		_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
	}
	private void DoAction_My_MovePlayer()
	{
		long my_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_MovePlayer(WhyMove.ROLLING_DICE, my_id, 1024, new System.Collections.Generic.List<MovePassEvent>(), false);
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
		yield return new WaitForSeconds(1.0f);
		DoAction_My_NextStep();
	}
}
