/*
 * Plays the AI's turn with no input from the user, driven entirely by a chain of coroutines.
 * BeginStep starts the AI turn with argument 10, and the dice are rolled with fixed arguments 2
 * seconds later. After 2.5 seconds more the AI is moved to block 1027, and 1 second after that a
 * hall is hosted there at GDE_CHG_Concert with held card 206. The hosting price is taken 3.25
 * seconds later, and IsNextStep is set 3 seconds after that: 2 + 2.5 + 1 + 3.25 + 3 = 11.75
 * seconds from BeginStep to the end.
 */
using common.dto.game;
using common.logic.game;
using static common.protocol.c2g;
using System.Collections;
using UnityEngine;

public class TutorialStep_Ch3_Step05 : TutorialStep
{
	public TutorialStep_Ch3_Step05() : base(TutorialStepID.CH3_STEP_05)
	{
	}

	public override void BeginStep()
	{
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_PlayerTurnStart(ai_id, 10);
		_IEnumerator = DoRoutine_TurnStart();
		_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
	}
	public override bool UpdateStep()
	{
		if (IsNextStep)
			return false;

		return true;
	}
	/// <summary>
	/// Empty, so any player action received during the AI turn is dropped.
	/// </summary>
	public override void OnNetEvent_PlayerAction(rep_player_action data)
	{
	}

	private void DoAction_AI_RollingDice()
	{
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_RollDice(ai_id, 2, 1, false, false, 2);
		_IEnumerator = DoRoutine_RollingDice();
		_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
	}
	private void DoAction_AI_MovePlayer()
	{
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_MovePlayer(WhyMove.ROLLING_DICE, ai_id, 1027, new System.Collections.Generic.List<MovePassEvent>(), false);
		_IEnumerator = DoRoutine_MovePlayer();
		_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
	}
	/// <summary>
	/// Hosts on whatever block the AI's status records after the move, at GDE_CHG_Concert. The
	/// hosted card is removed and then a card is given. A null AI status stops the chain here, and
	/// IsNextStep is not reached.
	/// </summary>
	private void DoAction_AI_HostConcertHall()
	{
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		long random_starcard_id = AbstractGlobalInstance<TutorialManager>.Get().GetHoldStarCardUID(ai_id, 206);
		game_status_player player = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetPlayerStatus(ai_id);
		if (null != player)
		{
			AbstractGlobalInstance<TutorialManager>.Get().GOPT_HostConcertHall(ai_id, player.current_block_id, random_starcard_id, GDE_ConcertHallGrade.GDE_CHG_Concert, false, false);
			DoAction_AI_RemoveStarCard(random_starcard_id);
			DoAction_AI_GiveStarCard();

			_IEnumerator = DoRoutine_HostConcertHall();
			_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
		}
	}
	private void DoAction_AI_RemoveStarCard(long starcard_uid)
	{
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;

		System.Collections.Generic.List<long> starcard_uids = new System.Collections.Generic.List<long>();
		starcard_uids.Add(starcard_uid);
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_RemoveCard(ai_id, starcard_uids);
	}
	private void DoAction_AI_GiveStarCard()
	{
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_GiveCard(ai_id);
	}
	/// <summary>
	/// Reads the hosted card UID from the block status rather than from the map block, and prices
	/// it at GDE_CHG_Concert to match the hosting call. The money is taken and the chain goes on
	/// only when the player status, the block status and the BlockNation block are all non-null.
	/// </summary>
	private void DoAction_AI_CH_HostPrice()
	{
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		game_status_player player = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetPlayerStatus(ai_id);
		game_status_block block_status = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetBlockStatus(player.current_block_id);
		BlockNation block = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(player.current_block_id) as BlockNation;
		if (null != player && null != block_status && null != block)
		{
			long ticket = block.CalMoney_HostPrice(ai_id, block_status.star_card_instance_id, GDE_ConcertHallGrade.GDE_CHG_Concert);
			AbstractGlobalInstance<TutorialManager>.Get().GOPT_TakeMoney(WhatMoney.HOST_CONCERTHALL, ai_id, ticket, false);

			_IEnumerator = DoRoutine_CH_HostPrice();
			_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
		}
	}
	private void DoAction_AI_NextStep()
	{
		IsNextStep = true;
	}

	private IEnumerator DoRoutine_TurnStart()
	{
		yield return new WaitForSeconds(2.0f);
		DoAction_AI_RollingDice();
	}
	private IEnumerator DoRoutine_RollingDice()
	{
		yield return new WaitForSeconds(2.5f);
		DoAction_AI_MovePlayer();
	}
	private IEnumerator DoRoutine_MovePlayer()
	{
		yield return new WaitForSeconds(1.0f);
		DoAction_AI_HostConcertHall();
	}
	private IEnumerator DoRoutine_HostConcertHall()
	{
		yield return new WaitForSeconds(3.25f);
		DoAction_AI_CH_HostPrice();
	}
	private IEnumerator DoRoutine_CH_HostPrice()
	{
		yield return new WaitForSeconds(3.0f);
		DoAction_AI_NextStep();
	}
}
