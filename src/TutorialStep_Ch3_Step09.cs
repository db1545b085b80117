/*
 * Scripts the user's own turn, where the flow waits on real input between timed segments.
 * BeginStep starts the turn and opens the roll 2 seconds later. A ROLLING_DICE action then forces
 * fixed dice, moves the user and, 1 second after that, opens the concert hall hosting window with
 * a prepared card list. A touch area and an arrow guide the user first to a star card and then,
 * through the window's handler, to the grade. A HOST_CONCERTHALL action hosts with card 40101,
 * removes that card, calls GOPT_GiveCard and charges the host price, and IsNextStep is set 3.25 +
 * 3 = 6.25 seconds after that action.
 */
using System.Collections;
using System.Collections.Generic;
using common.dto.game;
using common.logic.game;
using static common.protocol.c2g;
using RenneRa.Window;
using UnityEngine;

/// <summary>
/// 튜토리얼(Step09)
/// </summary>
public class TutorialStep_Ch3_Step09 : TutorialStep
{
	public TutorialStep_Ch3_Step09() : base(TutorialStepID.CH3_STEP_09)
	{
	}

	public override void BeginStep()
	{
		// My 턴시작 동작을 처리한다.
		long my_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_PlayerTurnStart(my_id, 12);
		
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
		// Only ROLLING_DICE and HOST_CONCERTHALL are handled. Any other action id is ignored.
		if ((int)PlayerActionID.ROLLING_DICE == data.action_id)
		{
			// The other fields of data are not read. The forced roll runs before
			// GameStep_FinishRollingDice, and its coroutine moves the user 2.5 seconds later.
			DoAction_My_RollingDice();

			// 탐색 시작
			AbstractGlobalInstance<TutorialManager>.Get().GameStep_FinishRollingDice();
		}
		else if ((int)PlayerActionID.HOST_CONCERTHALL == data.action_id)
		{
			DoAction_My_HostConcertHall(data);
		}
	}

	/// <summary>
	/// Points the guide at the star card selection. DoRoutine_TimeTheWindowIsOpen calls this 0.35
	/// seconds after the hosting request, and OnEventHandler_SelectStarCard later retargets the
	/// touch area and arrow to the grade selection.
	/// </summary>
	private void DoAction_My_TutorialGuide()
	{
		// 자유형 터치 범위
		string TouchAreaName = "TG_TouchArea_HostConcertHall_SelectStarCard";
		AbstractGlobalInstance<TutorialManager>.Get().SetPartTouchArea(TransfromRef.Find(TouchAreaName));
		
		// 선택 화살표
		string SelectArrowName = "TG_SelectArrow_HostConcertHall_SelectStarCard";
		AbstractGlobalInstance<TutorialManager>.Get().SetSelectArrow(TransfromRef.Find(SelectArrowName));

		// 선택 화살표 활성화
		AbstractGlobalInstance<TutorialManager>.Get().ActiveSelectArrow(true);
	}

	// MY RollingDice
	private void DoAction_My_RollingDice()
	{
		long my_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_RollDice(my_id, 1, 3);

		_IEnumerator = DoRoutine_RollingDice();
		_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
	}

	// MY MovePlayer
	private void DoAction_My_MovePlayer()
	{
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_MovePlayer(WhyMove.ROLLING_DICE, ai_id, 1009, new List<MovePassEvent>());

		_IEnumerator = DoRoutine_MovePlayer();
		_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
	}

	// My HostConcertHall
	private void DoAction_My_HostConcertHall(rep_player_action data)
	{
		// The guide shown for the selection is turned off first, because the rest of this turn
		// runs on timers without any user touches.
		AbstractGlobalInstance<TutorialManager>.Get().ActiveTouchPanel(false);
		AbstractGlobalInstance<TutorialManager>.Get().ActiveSelectArrow(false);
		AbstractGlobalInstance<TutorialManager>.Get().ActiveEdge(TutorialManager.EdgeType.HORIZONTAL, false);
		
		long my_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		// The uid is looked up before GOPT_RemoveCard, so the same uid reaches both the hosting
		// call and the removal. The grade is always GDE_CHG_SMnation and is not taken from data.
		long star_card_uid = AbstractGlobalInstance<TutorialManager>.Get().GetHoldStarCardUID(my_id, 40101);
		game_status_player player_status = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetPlayerStatus(my_id);

		// If the status is null, nothing is hosted and no coroutine follows, so IsNextStep is
		// never set.
		if (player_status != null)
		{
			AbstractGlobalInstance<TutorialManager>.Get().GOPT_HostConcertHall(my_id, player_status.current_block_id, 
																				star_card_uid, GDE_ConcertHallGrade.GDE_CHG_SMnation, false, false);
			DoAction_My_RemoveStarCard(star_card_uid);
			DoAction_My_GiveStarCard();

			_IEnumerator = DoRoutine_HostConcertHall();
			_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
		}
	}

	// My RemoveCard
	private void DoAction_My_RemoveStarCard(long starcard_uid)
	{
		long my_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		
		// GOPT_RemoveCard takes a list, so the single uid is wrapped in a one-element list.
		List<long> starcards = new List<long>();
		starcards.Add(starcard_uid);
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_RemoveCard(my_id, starcards);
	}

	// My GiveCard
	private void DoAction_My_GiveStarCard()
	{
		long my_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_GiveCard(my_id);
	}

	// My CH_Admission_Price
	private void DoAction_My_CH_HostPrice()
	{
		long my_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		game_status_player player_status = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetPlayerStatus(my_id);
		BlockNation _block = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(player_status.current_block_id) as BlockNation;

		if (player_status != null && null != _block)
		{
			// The price uses the block's CH_StarCardInstID and the same fixed grade that was used
			// for hosting.
			long money = _block.CalMoney_HostPrice(my_id, _block.CH_StarCardInstID, GDE_ConcertHallGrade.GDE_CHG_SMnation);
			AbstractGlobalInstance<TutorialManager>.Get().GOPT_TakeMoney(WhatMoney.HOST_CONCERTHALL, my_id, money);

			_IEnumerator = DoRoutine_CH_HostPrice();
			_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
		}
	}

	// My NextStep
	private void DoAction_My_NextStep()
	{
		IsNextStep = true;
	}

	
	/// <summary>
	/// Builds the 13 values for TUT_DoAction: first the grade cast to int and widened to long,
	/// then, for each of cards 40101, 40102 and 40103, its held uid followed by three zeros (1 + 3
	/// × 4 = 13).
	/// </summary>
	private void DoOperation_HostConcertHall()
	{
		long my_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;

		List<long> list = new List<long>();
		list.Add((int)GDE_ConcertHallGrade.GDE_CHG_SMnation);
		list.Add(AbstractGlobalInstance<TutorialManager>.Get().GetHoldStarCardUID(my_id, 40101));
		list.Add(0);
		list.Add(0);
		list.Add(0);
		list.Add(AbstractGlobalInstance<TutorialManager>.Get().GetHoldStarCardUID(my_id, 40102));
		list.Add(0);
		list.Add(0);
		list.Add(0);
		list.Add(AbstractGlobalInstance<TutorialManager>.Get().GetHoldStarCardUID(my_id, 40103));
		list.Add(0);
		list.Add(0);
		list.Add(0);

		AbstractGlobalInstance<TutorialManager>.Get().TUT_DoAction(PlayerActionID.HOST_CONCERTHALL, list);

		UI_Window_PlayerAction_Host_ConcertHall window 
		= AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.PLAYERACTION_HOST_CONCERTHALL) as UI_Window_PlayerAction_Host_ConcertHall;
		// Registers OnEventHandler_SelectStarCard, so the window's event moves the guide on from
		// star card to grade.
		window.OnEventHandler(OnEventHandler_SelectStarCard);

		_IEnumerator = DoRoutine_TimeTheWindowIsOpen();
		_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
	}

	/// <summary>
	/// Retargets only the touch area and the arrow. The arrow stays active from
	/// DoAction_My_TutorialGuide.
	/// </summary>
	protected void OnEventHandler_SelectStarCard()
	{
		// 자유형 터치 범위
		string TouchAreaName = "TG_TouchArea_HostConcertHall_SelectGrade";
		AbstractGlobalInstance<TutorialManager>.Get().SetPartTouchArea(TransfromRef.Find(TouchAreaName));
		
		// 선택 화살표
		string SelectArrowName = "TG_SelectArrow_HostConcertHall_SelectGrade";
		AbstractGlobalInstance<TutorialManager>.Get().SetSelectArrow(TransfromRef.Find(SelectArrowName));
	}

	
	private IEnumerator DoRoutine_TimeTheWindowIsOpen()
	{
		yield return new WaitForSeconds(0.35f);
		DoAction_My_TutorialGuide();
	}
	
	/// <summary>
	/// Unlike the AI steps, this chain stops after opening the roll and resumes only when
	/// OnNetEvent_PlayerAction receives ROLLING_DICE.
	/// </summary>
	private IEnumerator DoRoutine_TurnStart()
	{
		yield return new WaitForSeconds(2f);
		AbstractGlobalInstance<TutorialManager>.Get().GameStep_ReadyRollingDice();
	}

	private IEnumerator DoRoutine_RollingDice()
	{
		yield return new WaitForSeconds(2.5f);
		DoAction_My_MovePlayer();
	}

	private IEnumerator DoRoutine_MovePlayer()
	{
		yield return new WaitForSeconds(1f);
		DoOperation_HostConcertHall();
	}

	private IEnumerator DoRoutine_HostConcertHall()
	{
		yield return new WaitForSeconds(3.25f);
		DoAction_My_CH_HostPrice();
	}

	private IEnumerator DoRoutine_CH_HostPrice()
	{
		yield return new WaitForSeconds(3f);
		DoAction_My_NextStep();
	}
}
