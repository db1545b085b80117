/*
 * Scripts the user's first dice roll. BeginStep starts the user's turn with 1 as the second
 * argument and, 2 seconds later, shows a speech bubble at the user's piece together with a
 * vertical edge. Completing the bubble turns off the edge, readies the dice roll and hides the
 * bubble. A ROLLING_DICE player action then runs a roll with fixed arguments and finishes the dice
 * step. After 2.5 seconds the user moves to block 1004, and after 2 more seconds IsNextStep is
 * set. Each stage replaces the handle in _Coroutine.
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
public class TutorialStep_Ch1_Step08 : TutorialStep
{
	//---------------------------------------------------------------------------------------
	public TutorialStep_Ch1_Step08()
		:base(TutorialStepID.CH1_STEP_08)
	{
		return;
	}

	//---------------------------------------------------------------------------------------
	public override void BeginStep()
	{
		long USER_ID					= AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		// The guide is not shown here; it waits for DoRoutine_TurnStart.
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_PlayerTurnStart(USER_ID, 1);
		
		_IEnumerator			= DoRoutine_TurnStart();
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
		// Only ROLLING_DICE is handled; every other action ID returns without effect.
		if (data.action_id == (int)PlayerActionID.ROLLING_DICE)
		{
			DoAction_My_RollingDice();
			// The roll and its coroutine start before the dice step is finished; the move follows
			// 2.5 seconds later.
			AbstractGlobalInstance<TutorialManager>.Get().GameStep_FinishRollingDice();
		}
		return;
	}

	//--------------------------------------------------------------------------------------- 
	private void StartTutorialGuild()
	{
		long USER_ID					= AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		GamePlayer tgt_pc				= AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(USER_ID);
		// If the user's player is not found, no bubble or edge appears and
		// GameStep_ReadyRollingDice is not called from this step.
		if (null != tgt_pc)
		{
			AbstractGlobalInstance<TutorialManager>.Get().TutorSpeechBubble.SetWindowData(tgt_pc.GetPos(), LookDirection.NONE, 1, new string[]{"TUTORIAL_1_6"});
			AbstractGlobalInstance<TutorialManager>.Get().TutorSpeechBubble.SetEventHandler(OnEventHandler_TaskComplete);
			AbstractGlobalInstance<TutorialManager>.Get().ActiveSpeechBubbleWindow(true);

			// These corners give a rectangle 120 wide (0 to 120) and 440 tall (-220 to 220), in
			// whatever units SetEdge uses.
			Vector2 left_down		= new Vector2(0.0f, -220.0f);
			Vector2 right_up		= new Vector2(120.0f, 220.0f);
			AbstractGlobalInstance<TutorialManager>.Get().SetEdge (TutorialManager.EdgeType.VERTICAL, left_down, right_up);
			AbstractGlobalInstance<TutorialManager>.Get().ActiveEdge(TutorialManager.EdgeType.VERTICAL, true);
		}
		return;
	}

	//--------------------------------------------------------------------------------------- 
	private void HideTutorialGuild()
	{
		AbstractGlobalInstance<TutorialManager>.Get().ActiveSpeechBubbleWindow(false);
		return;
	}

	//--------------------------------------------------------------------------------------- 
	private void DoAction_My_RollingDice()
	{
		long USER_ID					= AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		// All roll arguments are literals, so this step passes the same values on every run
		// whatever the user does.
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_RollDice(USER_ID, 2, 2, false, false, 2);

		_IEnumerator					= DoRoutine_RollingDice();
		_Coroutine						= AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
		return;
	}

	//--------------------------------------------------------------------------------------- 
	private void DoAction_My_MovePlayer()
	{
		long USER_ID					= AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		// The destination block 1004 is fixed and the pass-event list is empty, so no pass events
		// are sent with the move.
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_MovePlayer(WhyMove.ROLLING_DICE, USER_ID, 1004, new List<MovePassEvent>(), false);
		
		_IEnumerator					= DoRoutine_MovePlayer();
		_Coroutine						= AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
		return;
	}
	
	//---------------------------------------------------------------------------------------
	private void DoAction_My_NextStep()
	{
		IsNextStep						= true;
		return;
	}

	//---------------------------------------------------------------------------------------
	protected void OnEventHandler_TaskComplete()
	{
		// The edge is turned off before the dice step is readied, and the bubble is hidden last.
		AbstractGlobalInstance<TutorialManager>.Get().ActiveEdge(TutorialManager.EdgeType.VERTICAL, false);
		AbstractGlobalInstance<TutorialManager>.Get().GameStep_ReadyRollingDice();
		HideTutorialGuild();
	}

	//--------------------------------------------------------------------------------------- 
	private IEnumerator DoRoutine_TurnStart()
	{
		yield return new WaitForSeconds(2.0f);
		StartTutorialGuild();
	}

	//--------------------------------------------------------------------------------------- 
	private IEnumerator DoRoutine_RollingDice()
	{
		// The 2.5-second delay separates the roll call from the move call.
		yield return new WaitForSeconds(2.5f);
		DoAction_My_MovePlayer();
	}

	//--------------------------------------------------------------------------------------- 
	private IEnumerator DoRoutine_MovePlayer()
	{
		// After the move, 2 more seconds pass before the step is flagged done.
		yield return new WaitForSeconds(2.0f);
		DoAction_My_NextStep();
	}
}
