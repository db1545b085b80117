/*
 * Plays a short user turn: turn 7 starts, the dice are readied after 2 seconds, and a network
 * ROLLING_DICE action triggers a scripted roll. A move to block 1022 follows 2.5 seconds later.
 * The step ends 2.5 seconds after the move, when IsNextStep makes UpdateStep return false. No
 * guide or purchase is shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

using common.logic.game;
using common.logic;
using common;
using common.dto;

using common.gamedb;

using common.dto.game;
using common.protocol.client;
using common.protocol.server;
using static common.protocol.c2g;

public class TutorialStep_Ch2_Step07 : TutorialStep
{
	public TutorialStep_Ch2_Step07() : base(TutorialStepID.CH2_STEP_07) {

	}

	//! 스텝 시작 처리
	public override void BeginStep() {
		long user_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_PlayerTurnStart(user_id, 7);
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
		// Only ROLLING_DICE is handled here; any other action ID is ignored.
		if (data.action_id == (int)PlayerActionID.ROLLING_DICE) {
			this.DoAction_My_RollingDice();
			// The finish step is called right after the roll is scheduled, while the move waits in
			// DoRoutine_RollingDice.
			AbstractGlobalInstance<TutorialManager>.Get().GameStep_FinishRollingDice();
		} 
	}

	//---
	private void DoAction_My_RollingDice() {
		long user_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_RollDice(user_id, 2, 6, false, false, 2);
		this._IEnumerator = this.DoRoutine_RollingDice();
		this._Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(this._IEnumerator);
	}

	private void DoAction_My_MovePlayer() {
		long user_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		// The fixed destination ignores the actual roll, so every run of this step moves the user
		// to block 1022.
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_MovePlayer(WhyMove.NONE, user_id, 1022, new List<MovePassEvent>(), false);
		this._IEnumerator = this.DoRoutine_MovePlayer();
		this._Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(this._IEnumerator);
	}

	private void DoAction_My_NextStep() {
		IsNextStep = true;
	}


	//--- Coroutine 함수
	IEnumerator DoRoutine_TurnStart() {
		yield return new WaitForSeconds(2f);
		AbstractGlobalInstance<TutorialManager>.Get().GameStep_ReadyRollingDice();
	}
	
	IEnumerator DoRoutine_RollingDice() {
		yield return new WaitForSeconds(2.5f);
		this.DoAction_My_MovePlayer();
	}

	/// <summary>
	/// This coroutine replaces the enumerator stored for the roll. The step ends 5 seconds after
	/// the dice action arrives.
	/// </summary>
	IEnumerator DoRoutine_MovePlayer() {
		yield return new WaitForSeconds(2.5f);
		this.DoAction_My_NextStep();
	}
}
