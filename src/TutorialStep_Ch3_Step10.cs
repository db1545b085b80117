/*
 * Plays a short scripted AI turn with no player input: a turn start, a fixed roll and a move using
 * 1016, after which IsNextStep is set. Each action issues one GOPT_ call and starts a coroutine
 * that waits and calls the next one, taking 2 + 2.5 + 2 = 6.5 seconds in all. UpdateStep returns
 * true until then.
 */
using System.Collections;
using System.Collections.Generic;
using common.dto.game;
using common.logic.game;
using static common.protocol.c2g;
using UnityEngine;

/// <summary>
/// 튜토리얼(Step10)
/// </summary>
public class TutorialStep_Ch3_Step10 : TutorialStep
{
	public TutorialStep_Ch3_Step10() : base(TutorialStepID.CH3_STEP_10)
	{
	}

	public override void BeginStep()
	{
		// AI의 턴시작 동작을 처리한다.
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_PlayerTurnStart(ai_id, 12);
		
		_IEnumerator = DoRoutine_TurnStart();
		_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
	}

	public override bool UpdateStep()
	{
		if (IsNextStep) return false;
		return true;
	}

	/// <summary>
	/// Empty, so input cannot speed up or change the AI turn.
	/// </summary>
	public override void OnNetEvent_PlayerAction(rep_player_action data)
	{
	}

	// AI RollingDice
	private void DoAction_AI_RollingDice()
	{
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_RollDice(ai_id, 5, 4);

		_IEnumerator = DoRoutine_RollingDice();
		_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
	}

	// AI MovePlayer
	private void DoAction_AI_MovePlayer()
	{
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		// The value 1016 is fixed, so the move does not depend on the 5 and 4 passed to
		// GOPT_RollDice.
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_MovePlayer(WhyMove.ROLLING_DICE, ai_id, 1016, new List<MovePassEvent>());

		_IEnumerator = DoRoutine_MovePlayer();
		_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
	}

	// AI NextStep
	private void DoAction_AI_NextStep()
	{
		IsNextStep = true;
	}

	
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
		yield return new WaitForSeconds(2f);
		DoAction_AI_NextStep();
	}	
}
