/*
 * Scripts the user's turn: dice, a move, a guided concert hall upgrade and its payment. BeginStep
 * starts turn 5, and after 2 seconds it readies the dice. A network ROLLING_DICE action triggers a
 * scripted roll. Each later stage is a timed coroutine that calls the next DoAction, moving to
 * block 1009 and then showing a speech bubble. When the bubble completes, the upgrade UI opens
 * with touch, arrow and edge guides. A network UPGRADE_CONCERTHALL action then performs the
 * upgrade, takes the stored UpgradeCost, and ends the step 3 seconds later.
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

public class TutorialStep_Ch2_Step03 : TutorialStep
{
	/// <summary>
	/// This cost is computed in DoAction_My_UpgradeConcertHall and charged one second later in
	/// DoAction_My_CH_UpgradePrice. It stays 0 until the upgrade runs.
	/// </summary>
	private long UpgradeCost = 0;


	public TutorialStep_Ch2_Step03() : base(TutorialStepID.CH2_STEP_03) {
	}

	//! 스텝 시작 처리
	public override void BeginStep() {
		long user_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_PlayerTurnStart(user_id, 5);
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
		// The incoming action only triggers the roll: GOPT_RollDice always gets fixed arguments.
		// GameStep_FinishRollingDice is called at once, while the move waits 2.5 seconds in
		// DoRoutine_RollingDice.
		if (data.action_id == (int)PlayerActionID.ROLLING_DICE) {
			this.DoAction_My_RollingDice();
			AbstractGlobalInstance<TutorialManager>.Get().GameStep_FinishRollingDice();
		} else if (data.action_id == (int)PlayerActionID.UPGRADE_CONCERTHALL) {
			this.DoAction_My_UpgradeConcertHall();
		}
	}

	//---
	private void StartTutorialGuild() {
		long user_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		GamePlayer player = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(user_id);

		if (null != player) {
			AbstractGlobalInstance<TutorialManager>.Get().TutorSpeechBubble.SetWindowData(player.GetPos(), LookDirection.NONE, (int)emIconState.Speech, "TUTORIAL_2_2");
			// When the bubble completes, it calls OnEventHandler_TaskComplete, which goes on to
			// the upgrade guidance.
			AbstractGlobalInstance<TutorialManager>.Get().TutorSpeechBubble.SetEventHandler(this.OnEventHandler_TaskComplete);
			AbstractGlobalInstance<TutorialManager>.Get().ActiveSpeechBubbleWindow(true);
		}
	}
	private void HideTutorialGuild() {
		AbstractGlobalInstance<TutorialManager>.Get().ActiveSpeechBubbleWindow(false);
	}

	private void DoAction_My_RollingDice() {
		long user_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_RollDice(user_id, 3, 2, false, false, 2);
		this._IEnumerator = this.DoRoutine_RollingDice();
		this._Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(this._IEnumerator);
	}

	private void DoAction_My_MovePlayer() {
		long user_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		// The user always lands on block 1009, the block given to the user at OnAir grade in the
		// board setup step.
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_MovePlayer(WhyMove.NONE, user_id, 1009, new List<MovePassEvent>(), false);
		this._IEnumerator = this.DoRoutine_MovePlayer();
		this._Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(this._IEnumerator);
	}

	private void DoAction_My_UpgradeConcertHall() {
		// Clears the guides that DoOperation_UpgradeConcertHall turned on, now that the upgrade
		// action has arrived.
		AbstractGlobalInstance<TutorialManager>.Get().ActiveTouchPanel(false);
		AbstractGlobalInstance<TutorialManager>.Get().ActiveSelectArrow(false);
		AbstractGlobalInstance<TutorialManager>.Get().ActiveEdge(TutorialManager.EdgeType.HORIZONTAL, false);

		long user_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		game_status_player player = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetPlayerStatus(user_id);
		game_status_block block = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetBlockStatus(player.current_block_id);
		BlockNation nationBlock = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(player.current_block_id) as BlockNation;

		if (null != player && null != block && null != nationBlock) {
			// The price is read before GOPT_UpgradeConcertHall runs, so it is priced from the
			// grade before the upgrade. Both calls target the grade one enum value higher: for
			// OnAir, that is the member whose int value is one more than OnAir's.
			this.UpgradeCost = nationBlock.CalMoney_UpgradePrice_Not_TakeOver((GDE_ConcertHallGrade)((int)nationBlock.CH_Grade + 1));
			AbstractGlobalInstance<TutorialManager>.Get().GOPT_UpgradeConcertHall(user_id, player.current_block_id, (GDE_ConcertHallGrade)((int)block.current_grade + 1), false);

			// Each new coroutine overwrites _IEnumerator and _Coroutine, so these fields hold only
			// the latest stage of the chain.
			this._IEnumerator = this.DoRoutine_UpgradeConcertHall();
			this._Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(this._IEnumerator);
		}
	}

	private void DoAction_My_CH_UpgradePrice() {
		long user_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		game_status_player player = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetPlayerStatus(user_id);

		if (null != player) {
			// Charges the UpgradeCost stored during the upgrade. If the player status is missing,
			// nothing is charged and the step never ends.
			AbstractGlobalInstance<TutorialManager>.Get().GOPT_TakeMoney(WhatMoney.UPGRADE_CONCERTHALL, user_id, this.UpgradeCost, false);
			this._IEnumerator = this.DoRoutine_CH_UpgradePrice();
			this._Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(this._IEnumerator);
		}
	}

	private void DoAction_My_NextStep() {
		IsNextStep = true;
	}

	//---
	void DoOperation_UpgradeConcertHall() {
		List<long> temp_param = new List<long>() { 0, 1 };
		// TUT_DoAction runs before the three Find lookups, which target objects named for grade
		// selection.
		AbstractGlobalInstance<TutorialManager>.Get().TUT_DoAction(PlayerActionID.UPGRADE_CONCERTHALL, temp_param);

		string targetname1 = "TG_TouchArea_UpgradeConcertHall_SelectGrade";
		// The touch area, arrow and edge all point at the grade selector, and the arrow and edge
		// are then switched on.
		AbstractGlobalInstance<TutorialManager>.Get().SetPartTouchArea(TransfromRef.Find(targetname1));

		string targetname2 = "TG_SelectArrow_UpgradeConcertHall_SelectGrade";
		AbstractGlobalInstance<TutorialManager>.Get().SetSelectArrow(TransfromRef.Find(targetname2));
		AbstractGlobalInstance<TutorialManager>.Get().ActiveSelectArrow(true);


		string targetname3 = "TG_EdgeArea_UpgradeConcertHall_SelectGrade";
		AbstractGlobalInstance<TutorialManager>.Get().SetEdge(TutorialManager.EdgeType.HORIZONTAL, TransfromRef.Find(targetname3));
		AbstractGlobalInstance<TutorialManager>.Get().ActiveEdge(TutorialManager.EdgeType.HORIZONTAL, true);
	}
	

	//---
	protected void OnEventHandler_TaskComplete() {
		// The bubble is hidden before the upgrade guides are shown, so only one prompt is visible
		// at a time.
		this.HideTutorialGuild();
		this.DoOperation_UpgradeConcertHall();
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

	IEnumerator DoRoutine_MovePlayer() {
		yield return new WaitForSeconds(1.5f);
		this.StartTutorialGuild();
	}

	/// <summary>
	/// The upgrade is charged 1 second after it runs, and the step ends 3 seconds after the charge,
	/// so 4 seconds after the upgrade action arrives.
	/// </summary>
	IEnumerator DoRoutine_UpgradeConcertHall() {
		yield return new WaitForSeconds(1f);
		this.DoAction_My_CH_UpgradePrice();
	}

	IEnumerator DoRoutine_CH_UpgradePrice() {
		yield return new WaitForSeconds(3f);
		this.DoAction_My_NextStep();
	}
}
