/*
 * Runs the turn-order card pick. BeginStep enables the touch panel, asks for the select-order
 * action, and starts an 8-second fallback coroutine that picks card 0 or 1 at random. If the
 * player's action arrives first, the fallback is stopped and the chosen card index is read from
 * the reply. Both paths end in DoAction_SelectCard. It announces the user's card and gives the AI
 * the other one, then starts a 1-second coroutine that sets IsNextStep. The _Coroutine field holds
 * whichever coroutine was started last.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using common;
using common.logic.game;
using common.net.msg.web.request;
using common.net.msg.web.response;
using Network.Web.Client;
using static common.protocol.c2g;


//=========================================================================================
public class TutorialStep_Ch1_Step03 : TutorialStep
{
	//---------------------------------------------------------------------------------------
	public TutorialStep_Ch1_Step03()
		: base(TutorialStepID.CH1_STEP_03)
	{
		return;
	}

	//---------------------------------------------------------------------------------------
	public override void BeginStep()
	{
		AbstractGlobalInstance<TutorialManager>.Get().ActiveTouchPanel(true);
		AbstractGlobalInstance<TutorialManager>.Get().RequestPlayerActionSelectOrder();
		_IEnumerator			= DoAction_TurnOrderSelection();
		// Keeping the handle in _Coroutine lets OnNetEvent_PlayerAction cancel the timeout.
		_Coroutine				= AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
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
		// Stopping the pending fallback means the random pick does not also select a card.
		if (null != _Coroutine)
			AbstractGlobalInstance<TutorialManager>.Get().StopCoroutine(_Coroutine);

		long USER_ID			= 0;
		int cardIdx				= 0;
		// Both outputs start at 0, so if the parse leaves cardIdx unassigned, card 0 is selected.
		UserSelectionParam.ParseParam_SelectOrderCard(data.user_selection_list, ref USER_ID, ref cardIdx);
		DoAction_SelectCard(cardIdx);
		return;
	}

	//---------------------------------------------------------------------------------------
	private void DoAction_SelectCard(int card_idx)
	{
		long USER_ID			= AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		long AI_ID				= AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		AbstractGlobalInstance<TutorialManager>.Get().BroadcastWhoSelectCard(USER_ID, card_idx);
		// The AI always gets the opposite card: 0 maps to 1, and any other index maps to 0.
		AbstractGlobalInstance<TutorialManager>.Get().BroadcastWhoSelectCard(AI_ID, (card_idx == 0 ? 1 : 0));
		AbstractGlobalInstance<TutorialManager>.Get().ActiveTouchPanel(false);

		_IEnumerator			= DoAction_OrderCardResult();
		_Coroutine				= AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
		return;
	}
	
	//---------------------------------------------------------------------------------------
	private void DoAction_NextStep()
	{
		IsNextStep				= true;
		return;
	}

	//--------------------------------------------------------------------------------------- 
	IEnumerator DoAction_TurnOrderSelection()
	{
		yield return new WaitForSeconds(8.0f);
		// Random.Range with int arguments excludes its upper bound, so this yields 0 or 1.
		DoAction_SelectCard(Random.Range(0, 2));
	}

	//--------------------------------------------------------------------------------------- 
	IEnumerator DoAction_OrderCardResult()
	{
		// A 1-second pause after both picks are announced, before the step is flagged as done.
		yield return new WaitForSeconds(1.0f);
		DoAction_NextStep();
	}
}
