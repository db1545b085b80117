/*
 * Builds a fixed mid-game board and then starts the game with no user input. Both players get
 * world tour count 2, the user is placed on block 1004 and the AI on block 1023. Blocks 1009, 1020
 * and 1027 get an owner, OnAir grade and a placed star card. StartGame then moves GameManager
 * through the ready and start states. A five-second coroutine sets IsNextStep, after which
 * UpdateStep returns false. The order in BeginStep means the ready and start game steps run after
 * all player and block status has been written.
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

public class TutorialStep_Ch2_Step02 : TutorialStep
{
	public TutorialStep_Ch2_Step02() : base(TutorialStepID.CH2_STEP_02) {
		
	}
	

	//! 스텝 시작 처리
	public override void BeginStep() {
		this.SetPlayerStatus();
		this.SetBlockStatus();
		this.StartGame();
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


	//--- Status 설정
	private void SetPlayerStatus() {
		long user_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;

		game_status_player user_player = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetPlayerStatus(user_id);
		// A player missing from GameStatus is skipped, so the other player's values are still
		// written.
		if (null != user_player) {
			user_player.world_tour_count = 2;
			user_player.current_block_id = 1004;
		}
		game_status_player ai_player = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetPlayerStatus(ai_id);
		if (null != ai_player) {
			ai_player.world_tour_count = 2;
			ai_player.current_block_id = 1023;
		}
	}
	

	private void SetBlockStatus() {
		long user_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;

		// Block 1009 goes to the user at OnAir grade, with the user's held star card 601. Later
		// steps move players onto this block.
		game_status_block block1 = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetBlockStatus(1009);
		if (null != block1) {
			block1.owner_user_id = user_id;
			block1.current_grade = GDE_ConcertHallGrade.GDE_CHG_OnAir;
			block1.star_card_instance_id = AbstractGlobalInstance<TutorialManager>.Get().GetHoldStarCardUID(user_id, 601);

			// The card UID stored on the block just above is passed on here, so the placed card
			// matches the block status.
			this.DoAction_PlaceStarCard(user_id, block1.star_card_instance_id);
		}

		// Blocks 1020 and 1027 are set up the same way for the AI, with star cards 608 and 607.
		game_status_block block2 = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetBlockStatus(1020);
		if (null != block2) {
			block2.owner_user_id = ai_id;
			block2.current_grade = GDE_ConcertHallGrade.GDE_CHG_OnAir;
			block2.star_card_instance_id = AbstractGlobalInstance<TutorialManager>.Get().GetHoldStarCardUID(ai_id, 608);

			this.DoAction_PlaceStarCard(ai_id, block2.star_card_instance_id);
		}

		game_status_block block3 = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetBlockStatus(1027);
		if (null != block3) {
			block3.owner_user_id = ai_id;
			block3.current_grade = GDE_ConcertHallGrade.GDE_CHG_OnAir;
			block3.star_card_instance_id = AbstractGlobalInstance<TutorialManager>.Get().GetHoldStarCardUID(ai_id, 607);

			this.DoAction_PlaceStarCard(ai_id, block3.star_card_instance_id);
		}
	}

	
	private void StartGame() {
		long user_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;

		// The ID is set before the ready and start steps run. Each CurStep assignment comes just
		// before the matching GameStep call, so each call runs with GameManager in the waiting
		// state that pairs with it.
		AbstractGlobalInstance<GameManager>.Get().SetMyID(user_id);
		AbstractGlobalInstance<GameManager>.Get().CurStep = GameManager.PlayStep.WAIT_READYGAME;
		AbstractGlobalInstance<TutorialManager>.Get().GameStep_ReadyGame();
		AbstractGlobalInstance<GameManager>.Get().CurStep = GameManager.PlayStep.WAIT_STARTGAME;
		AbstractGlobalInstance<TutorialManager>.Get().GameStep_StartGame();

		// The coroutine runs on TutorialManager's StartCoroutine, and the step keeps both the
		// enumerator and the handle in its _IEnumerator and _Coroutine fields.
		this._IEnumerator = this.DoRoutine_StartGame();
		this._Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(this._IEnumerator);
	}

	private void DoAction_PlaceStarCard(long user_id, long starcard_uid) {
		AbstractGlobalInstance<TutorialManager>.Get().PlaceStarCard(user_id, starcard_uid);
	}

	private void DoAction_NextStep() {
		this.IsNextStep = true;
	}


	//--- Coroutine 함수
	IEnumerator DoRoutine_StartGame() {
		// The step ends five seconds after the game starts.
		yield return new WaitForSeconds(5f);
		this.DoAction_NextStep();
	}
}
