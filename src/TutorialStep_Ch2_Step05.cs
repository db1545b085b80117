/*
 * The user's second turn runs as a chain of timed stages. BeginStep starts the turn, and a
 * coroutine enables the dice. The user's roll comes back through OnNetEvent_PlayerAction, which
 * issues fixed faces and schedules the move. After the move a speech bubble appears, and
 * dismissing it opens an award prompt limited to block 1009. The user's choice returns as a second
 * player action, which opens the award and schedules the flag that ends the step. Each stage
 * stores its coroutine in the shared _IEnumerator and _Coroutine fields, replacing the previous
 * one.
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

/// <summary>
/// The user's second turn: rolls 3 and 2 to block 1014, then is guided to open an award on their
/// hall at 1009.
/// </summary>
public class TutorialStep_Ch2_Step05 : TutorialStep
{
	public TutorialStep_Ch2_Step05() : base(TutorialStepID.CH2_STEP_05) {

	}

	//! 스텝 시작 처리
	public override void BeginStep() {
		long user_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		// This only starts the turn; the dice stay disabled until DoRoutine_TurnStart calls
		// GameStep_ReadyRollingDice 2 seconds later.
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_PlayerTurnStart(user_id, 6);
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
		if (data.action_id == (int)PlayerActionID.ROLLING_DICE) {
			this.DoAction_My_RollingDice();
			// FinishRollingDice is called right after the scripted roll is issued, while the move
			// itself waits 2.5 seconds in DoRoutine_RollingDice.
			AbstractGlobalInstance<TutorialManager>.Get().GameStep_FinishRollingDice();
		} else if (data.action_id == (int)PlayerActionID.OPEN_AWARD_CONCERTHALL_BLOCK_SELECT) {
			this.DoAction_My_OpenAward(data);
		}
	}

	//---
	private void StartTutorialGuild() {
		long user_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		GamePlayer player = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(user_id);

		if (null != player) {
			// The bubble is placed at the user's piece after the move, and its completion handler
			// drives the next stage.
			AbstractGlobalInstance<TutorialManager>.Get().TutorSpeechBubble.SetWindowData(player.GetPos(), LookDirection.NONE, (int)emIconState.Speech, "TUTORIAL_2_3");
			AbstractGlobalInstance<TutorialManager>.Get().TutorSpeechBubble.SetEventHandler(this.OnEventHandler_TaskComplete);
			AbstractGlobalInstance<TutorialManager>.Get().ActiveSpeechBubbleWindow(true);
		}
	}
	private void HideTutorialGuild() {
		AbstractGlobalInstance<TutorialManager>.Get().ActiveSpeechBubbleWindow(false);
	}

	private void DoAction_My_RollingDice() {
		long user_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		// Step 3 left the user on block 1009, so a roll of 3 + 2 = 5 leads to block 1014, the
		// target of the move below.
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_RollDice (user_id, 3, 2, false, false, 2);
		this._IEnumerator = this.DoRoutine_RollingDice();
		this._Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(this._IEnumerator);
	}

	private void DoAction_My_MovePlayer() {
		long user_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		// The move jumps straight to the fixed block with an empty pass-event list, rather than
		// being derived from the dice.
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_MovePlayer(WhyMove.NONE, user_id, 1014, new List<MovePassEvent>(), false);
		this._IEnumerator = this.DoRoutine_MovePlayer();
		this._Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(this._IEnumerator);
	}

	private void DoAction_My_OpenAward(rep_player_action data) {
		// The select-block window answers [user id, block id] (UserSelectionParam.MakeParam_SelectBlock).
		long user_id = data.user_selection_list[0];
		int award_index = (int)data.user_selection_list[1];

		// Once the choice is made, the block edge and touch restriction from DoOperation_OpenAward
		// are switched off.
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_OpenAwardConcertHall(user_id, award_index);
		AbstractGlobalInstance<TutorialManager>.Get().ActiveEdge(TutorialManager.EdgeType.BLOCK, false);
		AbstractGlobalInstance<TutorialManager>.Get().ActiveTouchPanel(false);

		this._IEnumerator = this.DoRoutine_OpenAward();
		this._Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(this._IEnumerator);
	}

	private void DoAction_My_NextStep() {
		IsNextStep = true;
	}


	//---
	void DoOperation_OpenAward() {
		// Fixed screen rectangle for the award area; the BLOCK edge built from it also becomes the
		// only touchable area.
		Vector3 leftTop = new Vector3(-220f, 120f, 0);
		Vector3 rightBottom = new Vector3(200f, 140f, 0);
		AbstractGlobalInstance<TutorialManager>.Get().SetEdge(TutorialManager.EdgeType.BLOCK, leftTop, rightBottom);
		AbstractGlobalInstance<TutorialManager>.Get().ActiveEdge(TutorialManager.EdgeType.BLOCK, true);

		RectTransform tran = AbstractGlobalInstance<TutorialManager>.Get().GetEdge(TutorialManager.EdgeType.BLOCK);
		AbstractGlobalInstance<TutorialManager>.Get().SetPartTouchArea(tran);

		// The action is started only after the edge and touch area are set, so the prompt opens
		// already restricted.
		List<long> temp_param = PlayerActionParam.MakeParam_OPEN_AWARD_CONCERTHALL_SELECT(new List<int>() { 1009 });
		AbstractGlobalInstance<TutorialManager>.Get().TUT_DoAction(PlayerActionID.OPEN_AWARD_CONCERTHALL_BLOCK_SELECT, temp_param);
	}

	//---
	protected void OnEventHandler_TaskComplete() {
		// The bubble is hidden before the prompt is built, so the two windows never show together.
		this.HideTutorialGuild();
		this.DoOperation_OpenAward();
	}


	//--- Coroutine 함수
	IEnumerator DoRoutine_TurnStart() {
		yield return new WaitForSeconds(2f);
		AbstractGlobalInstance<TutorialManager>.Get().GameStep_ReadyRollingDice();
	}

	/// <summary>
	/// The wait gives the dice animation time to finish before the piece moves.
	/// </summary>
	IEnumerator DoRoutine_RollingDice() {
		yield return new WaitForSeconds(2.5f);
		this.DoAction_My_MovePlayer();
	}

	IEnumerator DoRoutine_MovePlayer() {
		yield return new WaitForSeconds(2f);
		this.StartTutorialGuild();
	}

	IEnumerator DoRoutine_OpenAward() {
		// 2.1 seconds lets the award animation play out before the step ends.
		yield return new WaitForSeconds(2.1f);
		this.DoAction_My_NextStep();
	}
}
