/*
 * Opens a festival on three fixed blocks and then explains it with an image box. BeginStep
 * triggers the festival on blocks 1016, 1020 and 1023 and starts a 2.1-second coroutine. That
 * coroutine opens the image box with a fixed image name and one text key, facing no direction.
 * When the box reports end of contents, it is hidden and IsNextStep is set, so UpdateStep returns
 * false from then on.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using common;
using common.logic.game;
using common.net.msg.c2s.request.game;
using common.net.msg.web.request;
using common.net.msg.web.response;
using Network.Web.Client;

//=========================================================================================
public class TutorialStep_Ch1_Step07 : TutorialStep
{
	//---------------------------------------------------------------------------------------
	public TutorialStep_Ch1_Step07()
		:base(TutorialStepID.CH1_STEP_07)
	{
		return;
	}

	//---------------------------------------------------------------------------------------
	public override void BeginStep()
	{
		// The block numbers are passed as they stand to the festival call.
		List<int> block_no_list						= new List<int>() { 1016, 1020, 1023 };
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_OpenFestival(block_no_list);
		// The guide window is not opened here; it opens only after the delay in
		// DoAction_MusicFestival.
		_IEnumerator								= DoAction_MusicFestival();
		_Coroutine									= AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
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
	private void StartTutorialGuild()
	{
		// Unlike the language-based path in the previous image step, this image name is the same
		// for every language.
		AbstractGlobalInstance<TutorialManager>.Get().TutorImageBox.SetWindowData(LookDirection.NONE, 1, "Tutorial_1_3", new string[]{"TUTORIAL_1_5"});
		AbstractGlobalInstance<TutorialManager>.Get().TutorImageBox.SetEventHandler(OnEventHandler_AnimationAction, null);
		AbstractGlobalInstance<TutorialManager>.Get().ActiveImageBoxWindow(true);
	}

	//---------------------------------------------------------------------------------------
	private void HideTutorialGuild()
	{
		AbstractGlobalInstance<TutorialManager>.Get().ActiveImageBoxWindow(false);
	}

	//---------------------------------------------------------------------------------------
	private void DoAction_My_NextStep()
	{
		IsNextStep				= true;
		return;
	}

	//---------------------------------------------------------------------------------------
	protected void OnEventHandler_AnimationAction(int animation_action)
	{
		switch (animation_action)
		{
			case TutorialStepEventID.ANIMATION_LEFT_READY:
			case TutorialStepEventID.ANIMATION_RIGHT_READY:
			case TutorialStepEventID.ANIMATION_CENTER_READY:
				break;

			// Only the end-of-contents event closes the box and ends the step.
			case TutorialStepEventID.ANIMATION_CONTENTS_OF_END:
			{
				HideTutorialGuild();
				DoAction_My_NextStep();
			}
			break;
		}
		return;
	}

	//--------------------------------------------------------------------------------------- 
	private IEnumerator DoAction_MusicFestival()
	{
		// Waits 2.1 seconds after the festival call before showing the explanation.
		yield return new WaitForSeconds(2.1f);
		StartTutorialGuild();
	}
}
