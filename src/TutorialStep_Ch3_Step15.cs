/*
 * Makes the AI pay an admission fee to the user and then go bankrupt. BeginStep reads the AI's
 * status and the status and BlockNation of the block it stands on. It works out the fee from the
 * block's grade and star card and transfers it, capped at the AI's money. After 3 seconds it
 * declares the AI bankrupt, and after 3 more it sets IsNextStep. Player actions are ignored
 * throughout.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Facebook.Unity;
using common;
using common.dto.game;
using common.logic.game;
using common.net.msg.c2s.request.game;
using common.net.msg.web.request;
using common.net.msg.web.response;
using common.protocol;
using static common.protocol.c2g;
using Network.Web.Client;
using RenneRa.Window;

//=========================================================================================
public class TutorialStep_Ch3_Step15 : TutorialStep
{
	//---------------------------------------------------------------------------------------
	public TutorialStep_Ch3_Step15()
		:base(TutorialStepID.CH3_STEP_15)
	{
		return;
	}

	//---------------------------------------------------------------------------------------
	public override void BeginStep()
	{
		// The step starts straight away with no guide window; the whole flow is driven by timers.
		DoAction_AI_PaymentAdmission();
		return;
	}

	//---------------------------------------------------------------------------------------
	public override bool UpdateStep()
	{
		if (true == IsNextStep)
			return false;

		return true;
	}

	//---------------------------------------------------------------------------------------
	public override void OnNetEvent_PlayerAction(rep_player_action data)
	{
		// Overridden to do nothing, so user actions cannot change this step's flow.
		return;
	}

	//---------------------------------------------------------------------------------------
	private void DoAction_AI_PaymentAdmission()
	{
		// The block lookups below use the AI's current_block_id, so the fee is for the block it
		// currently stands on.
		game_status_player status_player 		= AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetPlayerStatus(AbstractGlobalInstance<TutorialManager>.Get().AI_ID);
		game_status_block status_block 			= AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetBlockStatus(status_player.current_block_id);
		BlockNation block_no					= AbstractGlobalInstance<GameMapManager>.Get().GetBlock(status_player.current_block_id) as BlockNation;
		// If any of the three lookups is null, nothing is paid and no coroutine starts, so
		// IsNextStep is never set by this step.
		if (null != status_player && null != status_block && null != block_no)
		{
			// The fee depends on the block's current grade and its star card instance.
			long calc_fee			= block_no.CalMoney_Admission_If_Host_OR_TakeOver(status_block.current_grade, status_block.star_card_instance_id);
			// Pays the smaller of the fee and the AI's money: a fee of 500 against 300 money pays
			// 300, while a fee of 200 pays 200.
			AbstractGlobalInstance<TutorialManager>.Get().GOPT_TakeGiveMoney(WhatMoney.ADMISSION_CONCERT
																			, AbstractGlobalInstance<TutorialManager>.Get().AI_ID
																			, AbstractGlobalInstance<TutorialManager>.Get().User_ID
																			, (calc_fee > status_player.money ? status_player.money : calc_fee)
																			, false);
			_IEnumerator			= DoRoutine_PaymentAdmission();
			_Coroutine				= AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
		}
		return;
	}

	//---------------------------------------------------------------------------------------
	private void DoAction_AI_Bankruptcy()
	{
		long AI_ID						= AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		// Bankruptcy comes 3 seconds after the payment, so the two are shown one after the other.
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_Bankruptcy(AI_ID);
		
		_IEnumerator					= DoRoutine_Bankruptcy();
		_Coroutine						= AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
		return;
	}

	//---------------------------------------------------------------------------------------
	private void DoAction_AI_NextStep()
	{
		IsNextStep				= true;
		return;
	}

	//--------------------------------------------------------------------------------------- 
	private IEnumerator DoRoutine_PaymentAdmission()
	{
		// Waits 3 seconds after the payment call before the bankruptcy.
		yield return new WaitForSeconds(3.0f);
		DoAction_AI_Bankruptcy();
	}

	//--------------------------------------------------------------------------------------- 
	private IEnumerator DoRoutine_Bankruptcy()
	{
		// Waits 3 seconds after the bankruptcy before flagging the step done.
		yield return new WaitForSeconds(3.0f);
		DoAction_AI_NextStep();
	}
}
