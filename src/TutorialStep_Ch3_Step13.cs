/*
 * Plays a scripted AI move that ends with an admission payment between the AI and the user.
 * BeginStep goes straight to a fixed roll without calling GOPT_PlayerTurnStart. Timers then move
 * the AI using 1005, pay the admission and set IsNextStep 2.5 + 2.5 + 3 = 8 seconds after the
 * roll. Player actions are ignored throughout.
 */
using System.Collections;
using System.Collections.Generic;
using common.dto.game;
using common.logic.game;
using static common.protocol.c2g;
using UnityEngine;

/// <summary>
/// 튜토리얼(Step13)
/// </summary>
public class TutorialStep_Ch3_Step13 : TutorialStep
{
	public TutorialStep_Ch3_Step13() : base(TutorialStepID.CH3_STEP_13)
	{
	}

	public override void BeginStep()
	{
		// No turn start is issued here, so the roll happens at once rather than after the 2-second
		// wait that the other AI steps use.
		DoAction_AI_RollingDice();
	}

	public override bool UpdateStep()
	{
		if (IsNextStep) return false;
		return true;
	}

	public override void OnNetEvent_PlayerAction(rep_player_action data)
	{
	}

	// AI RollingDice
	private void DoAction_AI_RollingDice()
	{
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_RollDice(ai_id, 3, 2);

		_IEnumerator = DoRoutine_RollingDice();
		_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
	}

	// AI MovePlayer
	private void DoAction_AI_MovePlayer()
	{
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_MovePlayer(WhyMove.ROLLING_DICE, ai_id, 1005, new List<MovePassEvent>());

		_IEnumerator = DoRoutine_MovePlayer();
		_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
	}

	// AI PaymentAdmission
	private void DoAction_AI_PaymentAdmission()
	{
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		long my_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;

		game_status_player player_status = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetPlayerStatus(ai_id);
		game_status_block block_status = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetBlockStatus(player_status.current_block_id);
		BlockNation _block = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(player_status.current_block_id) as BlockNation;

		// If the block status or the BlockNation lookup fails, nothing is paid and no further
		// coroutine starts.
		if (player_status != null && block_status != null && null != _block)
		{
			// The admission is priced from the block's current grade and star card instance, then
			// passed with the AI id first and the user id second.
			long money = _block.CalMoney_Admission_If_Host_OR_TakeOver(block_status.current_grade, block_status.star_card_instance_id);
			AbstractGlobalInstance<TutorialManager>.Get().GOPT_TakeGiveMoney(WhatMoney.ADMISSION_CONCERT, ai_id, my_id, money);

			_IEnumerator = DoRoutine_PaymentAdmission();
			_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
		}
	}

	// AI NextStep
	private void DoAction_AI_NextStep()
	{
		IsNextStep = true;
	}

	
	private IEnumerator DoRoutine_RollingDice()
	{
		yield return new WaitForSeconds(2.5f);
		DoAction_AI_MovePlayer();
	}

	private IEnumerator DoRoutine_MovePlayer()
	{
		yield return new WaitForSeconds(2.5f);
		DoAction_AI_PaymentAdmission();
	}

	private IEnumerator DoRoutine_PaymentAdmission()
	{
		yield return new WaitForSeconds(3f);
		DoAction_AI_NextStep();
	}
}
