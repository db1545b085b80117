/*
 * Plays one scripted AI turn with no player input: a turn start, a fixed dice roll, a move, a
 * resort build and its build price, then the step ends. Each DoAction_ method issues one GOPT_
 * call on TutorialManager and starts a DoRoutine_ coroutine, which waits and then calls the next
 * action, so the actions always run in that order. _IEnumerator and _Coroutine are overwritten by
 * every link and hold only the latest coroutine. UpdateStep returns true until the last link sets
 * IsNextStep.
 */
using System.Collections;
using System.Collections.Generic;
using common.dto.game;
using common.logic.game;
using static common.protocol.c2g;
using UnityEngine;

/// <summary>
/// 튜토리얼(Step08)
/// </summary>
public class TutorialStep_Ch3_Step08 : TutorialStep
{
	public TutorialStep_Ch3_Step08() : base(TutorialStepID.CH3_STEP_08)
	{
	}

	/// <summary>
	/// The waits in the chain add up to 2 + 2.5 + 2 + 1.45 + 3 = 10.95 seconds from here to
	/// IsNextStep, if neither status check stops it.
	/// </summary>
	public override void BeginStep()
	{
		// AI의 턴시작 동작을 처리한다.
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_PlayerTurnStart(ai_id, 11);
		
		_IEnumerator = DoRoutine_TurnStart();
		_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
	}

	public override bool UpdateStep()
	{
		if (IsNextStep) return false;
		return true;
	}

	/// <summary>
	/// Left empty because the AI turn advances only on its timers, so player actions during this
	/// step change nothing.
	/// </summary>
	public override void OnNetEvent_PlayerAction(rep_player_action data)
	{

	}

	// AI RollingDice
	private void DoAction_AI_RollingDice()
	{
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		// Fixed values make the roll the same on every run, and the move that follows uses the
		// hard-coded 1007 whatever these values are.
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_RollDice(ai_id, 6, 1);

		_IEnumerator = DoRoutine_RollingDice();
		_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
	}

	// AI MovePlayer
	private void DoAction_AI_MovePlayer()
	{
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_MovePlayer(WhyMove.ROLLING_DICE, ai_id, 1007, new List<MovePassEvent>());

		_IEnumerator = DoRoutine_MovePlayer();
		_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
	}

	// AI BuildResort
	private void DoAction_AI_BuildResort()
	{
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		game_status_player player_status = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetPlayerStatus(ai_id);

		// The build uses the block that the game status currently lists for the AI. If that status
		// is null, the chain stops here and IsNextStep is never set.
		if (player_status != null)
		{
			AbstractGlobalInstance<TutorialManager>.Get().GOPT_BuildResort(ai_id, player_status.current_block_id, false);

			_IEnumerator = DoRoutine_BuildResort();
			_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
		}
	}

	// AI VC_BuildPrice
	private void DoAction_AI_VC_BuildPrice()
	{
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		game_status_player player_status = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetPlayerStatus(ai_id);
		game_status_block block_status = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetBlockStatus(player_status.current_block_id);

		if (player_status != null && block_status != null)
		{
			// The price is computed from the AI's current block and then charged to the AI under
			// WhatMoney.BUILD_RESORT.
			long money = AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_VC_BuildPrice(player_status.current_block_id);
			AbstractGlobalInstance<TutorialManager>.Get().GOPT_TakeMoney(WhatMoney.BUILD_RESORT, ai_id, money);
			
			_IEnumerator = DoRoutine_VC_BuilcPrice();
			_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
		}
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
		DoAction_AI_BuildResort();
	}

	private IEnumerator DoRoutine_BuildResort()
	{
		yield return new WaitForSeconds(1.45f);
		DoAction_AI_VC_BuildPrice();
	}

	private IEnumerator DoRoutine_VC_BuilcPrice()
	{
		yield return new WaitForSeconds(3f);
		DoAction_AI_NextStep();
	}
}
