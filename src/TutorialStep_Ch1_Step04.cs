/*
 * Plays out the order result and the start of the game as a timed chain. BeginStep broadcasts the
 * order result and starts a 2-second coroutine, which calls StartGame. StartGame runs the
 * game-start step and starts a 3-second coroutine that sets IsNextStep. Each stage replaces the
 * handle in _Coroutine, so IsNextStep is set about 5 seconds after BeginStep.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using common;
using common.logic.game;
using common.net.msg.web.request;
using common.net.msg.web.response;
using Network.Web.Client;


//=========================================================================================
public class TutorialStep_Ch1_Step04 : TutorialStep
{
	protected GameObject Tutorial_GO;
	
	//---------------------------------------------------------------------------------------
	public TutorialStep_Ch1_Step04()
		: base(TutorialStepID.CH1_STEP_04)
	{
		return;
	}

	//---------------------------------------------------------------------------------------
	public override void BeginStep()
	{
		// Broadcasts the order result before any delay, so it is shown during the first 2-second
		// wait.
		AbstractGlobalInstance<TutorialManager>.Get().BroadcastOrderResult();
		
		_IEnumerator			= DoRoutine_OrderCardresult();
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
	private void StartGame()
	{
		AbstractGlobalInstance<TutorialManager>.Get().GameStep_StartGame();
		
		// This overwrites the handle of the finished order-result coroutine.
		_IEnumerator			= DoRoutine_StartGame();
		_Coroutine				= AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
		return;
	}

	//---------------------------------------------------------------------------------------
	private void DoActionNextStep()
	{
		IsNextStep		= true;
		return;
	}

	//--------------------------------------------------------------------------------------- 
	private IEnumerator DoRoutine_OrderCardresult()
	{
		// The 2-second gap separates the order result from the game-start call.
		yield return new WaitForSeconds(2.0f);
		StartGame();
	}

	//--------------------------------------------------------------------------------------- 
	private IEnumerator DoRoutine_StartGame()
	{
		// After 3 more seconds, about 5 in all since BeginStep, the step flags itself done.
		yield return new WaitForSeconds(3.0f);
		DoActionNextStep();
	}
}
