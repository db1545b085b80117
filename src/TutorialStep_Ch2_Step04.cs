/*
 * Plays the AI's turn with no user input: turn start, dice, a move onto block 1027, a concert hall
 * upgrade and its payment. Each stage is a timed coroutine that calls the next DoAction_AI method.
 * From BeginStep, the delays of 2, 2.5, 1.5, 1 and 3 seconds add up to 10 seconds before
 * IsNextStep is set and UpdateStep returns false. UpgradeCost carries the price from the upgrade
 * stage to the payment stage.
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

public class TutorialStep_Ch2_Step04 : TutorialStep
{
	/// <summary>
	/// This price is set before GOPT_UpgradeConcertHall runs and charged one second later. It stays
	/// 0 if the upgrade stage finds no player, block or BlockNation.
	/// </summary>
	private long UpgradeCost = 0;


	public TutorialStep_Ch2_Step04() : base(TutorialStepID.CH2_STEP_04) {
	}

	//! 스텝 시작 처리
	public override void BeginStep() {
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_PlayerTurnStart(ai_id, 5);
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
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_RollDice(ai_id, 1, 3, false, false, 2);
		this._IEnumerator = this.DoRoutine_RollingDice();
		this._Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(this._IEnumerator);
	}

	private void DoAction_AI_MovePlayer() {
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		// Block 1027 was given to the AI at OnAir grade in the board setup step, so the AI lands
		// on its own hall.
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_MovePlayer(WhyMove.NONE, ai_id, 1027, new List<MovePassEvent>(), false);
		this._IEnumerator = this.DoRoutine_MovePlayer();
		this._Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(this._IEnumerator);
	}

	private void DoAction_AI_UpgradeConcertHall() {
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		game_status_player player = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetPlayerStatus(ai_id);
		game_status_block block = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetBlockStatus(player.current_block_id);
		BlockNation nationBlock = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(player.current_block_id) as BlockNation;

		if (null != player && null != block && null != nationBlock) {
			// The cost uses the map block's CH_Grade, while the upgrade uses the status block's
			// current_grade. Both target the enum value one above the current grade, and the price
			// is read before the upgrade changes the grade.
			this.UpgradeCost = nationBlock.CalMoney_UpgradePrice_Not_TakeOver((GDE_ConcertHallGrade)((int)nationBlock.CH_Grade + 1));
			AbstractGlobalInstance<TutorialManager>.Get().GOPT_UpgradeConcertHall(ai_id, player.current_block_id, (GDE_ConcertHallGrade)((int)block.current_grade + 1), false);

			this._IEnumerator = this.DoRoutine_UpgradeConcertHall();
			this._Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(this._IEnumerator);
		}
	}

	private void DoAction_AI_CH_UpgradePrice() {
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		game_status_player player = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetPlayerStatus(ai_id);

		if (null != player) {
			AbstractGlobalInstance<TutorialManager>.Get().GOPT_TakeMoney(WhatMoney.UPGRADE_CONCERTHALL, ai_id, this.UpgradeCost, false);
			this._IEnumerator = this.DoRoutine_CH_UpgradePrice();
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

	IEnumerator DoRoutine_MovePlayer() {
		yield return new WaitForSeconds(1.5f);
		this.DoAction_AI_UpgradeConcertHall();
	}

	IEnumerator DoRoutine_UpgradeConcertHall() {
		yield return new WaitForSeconds(1f);
		this.DoAction_AI_CH_UpgradePrice();
	}

	/// <summary>
	/// The final 3-second wait ends the step, 10 seconds after BeginStep.
	/// </summary>
	IEnumerator DoRoutine_CH_UpgradePrice() {
		yield return new WaitForSeconds(3f);
		this.DoAction_AI_NextStep();
	}
}
