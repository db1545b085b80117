/*
 * Plays an AI turn that ends on the user's hall and pays admission. BeginStep starts turn 6. Timed
 * coroutines then roll the dice, move the AI to block 1009, and after 3 more seconds transfer the
 * admission money. The step ends 3 seconds after that, 10.5 seconds after BeginStep, when
 * IsNextStep makes UpdateStep return false. Player actions from the network are ignored.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

using common.logic.game;
using common.logic;
using common;

using common.gamedb;

using common.dto.game;
using common.protocol.client;
using common.protocol.server;
using static common.protocol.c2g;

public class TutorialStep_Ch2_Step06 : TutorialStep
{
	public TutorialStep_Ch2_Step06() : base(TutorialStepID.CH2_STEP_06) {
	}

	//! 스텝 시작 처리
	public override void BeginStep() {
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_PlayerTurnStart(ai_id, 6);
		this._IEnumerator = this.DoRoutine_TurnStart();
		this._Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(this._IEnumerator);
	}

	//! 스텝 업데이트
	public override bool UpdateStep() {
		if (IsNextStep) {
			return false;
		}
		return true;
	}

	//! 네트워크 이벤트 함수
	public override void OnNetEvent_PlayerAction(rep_player_action data) {
	}
	

	//---
	private void DoAction_AI_RollingDice() {
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_RollDice(ai_id, 6, 4, false, false, 2);
		this._IEnumerator = this.DoRoutine_RollingDice();
		this._Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(this._IEnumerator);
	}

	private void DoAction_AI_MovePlayer() {
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		// Block 1009 was given to the user in the board setup step and may have been upgraded in
		// the user's turn, so the AI lands on the user's hall.
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_MovePlayer(WhyMove.NONE, ai_id, 1009, new List<MovePassEvent>(), false);
		this._IEnumerator = this.DoRoutine_MovePlayer();
		this._Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(this._IEnumerator);
	}

	private void DoAction_AI_PaymentAdmission() {
		long user_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		game_status_player ai_player = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetPlayerStatus(ai_id);
		game_status_block block = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetBlockStatus(ai_player.current_block_id);
		BlockNation nationBlock = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(ai_player.current_block_id) as BlockNation;

		if (null != ai_player && null != block && null != nationBlock) {
			// Admission depends on the block status grade and its star card, both written by
			// earlier steps. If the player, the block status or the BlockNation is missing,
			// nothing is paid and the step never ends.
			long UsageAmount = nationBlock.CalMoney_Admission_If_Host_OR_TakeOver(block.current_grade, block.star_card_instance_id);
			// The AI ID is passed before the user ID in GOPT_TakeGiveMoney, with the block owner,
			// the user, in the second slot.
			AbstractGlobalInstance<TutorialManager>.Get().GOPT_TakeGiveMoney(WhatMoney.ADMISSION_CONCERT, ai_id, user_id, UsageAmount, false);

			this._IEnumerator = this.DoRoutine_PaymentAdmission();
			this._Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(this._IEnumerator);
		}
	}

	private void DoAction_AI_NextStep() {
		IsNextStep = true;
	}


	//--- Coroutine 함수
	IEnumerator DoRoutine_TurnStart() {
		yield return new WaitForSeconds(2f);
		this.DoAction_AI_RollingDice();
	}
	IEnumerator DoRoutine_RollingDice() {
		yield return new WaitForSeconds(2.5f);
		this.DoAction_AI_MovePlayer();
	}

	/// <summary>
	/// This wait is 3 seconds, longer than the 1.5 seconds used after moves in the upgrade steps,
	/// before the payment runs.
	/// </summary>
	IEnumerator DoRoutine_MovePlayer() {
		yield return new WaitForSeconds(3f);
		this.DoAction_AI_PaymentAdmission();
	}

	IEnumerator DoRoutine_PaymentAdmission() {
		yield return new WaitForSeconds(3f);
		this.DoAction_AI_NextStep();
	}
}
