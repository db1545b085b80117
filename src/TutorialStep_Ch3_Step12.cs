/*
 * Plays a scripted AI turn that upgrades a concert hall on block 1027 and pays for it. After the
 * turn start, timers run a fixed roll, a move using 1000, the upgrade and the charge, then set
 * IsNextStep 2 + 2.5 + 2.5 + 1 + 3 = 11 seconds after BeginStep. The cost is computed during the
 * upgrade and kept in UpgradeCost until the charge reads it one second later. Player actions are
 * ignored.
 */
using System.Collections;
using System.Collections.Generic;
using common.dto.game;
using common.logic.game;
using static common.protocol.c2g;
using RenneRa.Window;
using UnityEngine;

/// <summary>
/// 튜토리얼(Step12)
/// </summary>
public class TutorialStep_Ch3_Step12 : TutorialStep
{
	public TutorialStep_Ch3_Step12() : base(TutorialStepID.CH3_STEP_12)
	{
	}

	public override void BeginStep()
	{
		// AI의 턴시작 동작을 처리한다.
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_PlayerTurnStart(ai_id, 13);
		
		_IEnumerator = DoRoutine_TurnStart();
		_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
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
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_RollDice(ai_id, 6, 6);

		_IEnumerator = DoRoutine_RollingDice();
		_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
	}

	// AI MoveBlock
	private void DoAction_AI_MovePlayer()
	{
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_MovePlayer(WhyMove.ROLLING_DICE, ai_id, 1000, new List<MovePassEvent>());

		_IEnumerator = DoRoutine_MovePlayer();
		_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
	}

	// AI SelectUpgradeBlock
	private void DoAction_AI_SelectUpgradeBlock()
	{
		// The upgrade targets the fixed block 1027, not the 1000 that the move used.
		int block_id = 1027;
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		game_status_block block_status = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetBlockStatus(block_id);
		BlockNation _block = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(block_id) as BlockNation;

		// If either lookup fails, UpgradeCost keeps its earlier value, and neither the charge nor
		// IsNextStep follows.
		if (null != block_status && null != _block)
		{
			// The cost is taken for the next grade before GOPT_UpgradeConcertHall runs. For
			// example, a CH_Grade of 1 gives the price for grade 2, and the request also asks for
			// current_grade + 1.
			UpgradeCost = _block.CalMoney_UpgradePrice_Not_TakeOver(_block.CH_Grade + 1);
			AbstractGlobalInstance<TutorialManager>.Get().GOPT_UpgradeConcertHall(ai_id, block_id, block_status.current_grade + 1);

			_IEnumerator = DoAction_SelectUpgradeBlock();
			_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
		}
	}

	// AI CH_UpdatrePrice
	private void DoAction_AI_CH_UpgradePrice()
	{
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		game_status_player player_status = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetPlayerStatus(ai_id);

		if (player_status != null)
		{
			// Charges the cost saved by DoAction_AI_SelectUpgradeBlock, under
			// WhatMoney.HOST_CONCERTHALL.
			AbstractGlobalInstance<TutorialManager>.Get().GOPT_TakeMoney(WhatMoney.HOST_CONCERTHALL, ai_id, UpgradeCost);
			
			_IEnumerator = DoRoutine_CH_UpgradePrice();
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
		yield return new WaitForSeconds(2.5f);
		DoAction_AI_SelectUpgradeBlock();
	}		

	/// <summary>
	/// Coroutine started by DoAction_AI_SelectUpgradeBlock. It waits one second, then charges
	/// UpgradeCost.
	/// </summary>
	private IEnumerator DoAction_SelectUpgradeBlock()
	{
		yield return new WaitForSeconds(1f);
		DoAction_AI_CH_UpgradePrice();
	}	

	private IEnumerator DoRoutine_CH_UpgradePrice()
	{
		yield return new WaitForSeconds(3f);
		DoAction_AI_NextStep();
	}
}
