/*
 * Runs a dialogue-only tutorial step. BeginStep opens the tutor character window facing right with
 * two text keys and hooks OnEventHandler_AnimationAction to it. The step then waits, with
 * UpdateStep returning true, until the window reports ANIMATION_CONTENTS_OF_END. At that point the
 * handler hides the window and sets IsNextStep, and UpdateStep returns false from then on.
 */
using UnityEngine;
using common;
using common.logic.game;
using common.net.msg.web.request;
using common.net.msg.web.response;
using Network.Web.Client;


//=========================================================================================
public class TutorialStep_Ch1_Step01 : TutorialStep
{
	//---------------------------------------------------------------------------------------
	public TutorialStep_Ch1_Step01()
		: base(TutorialStepID.CH1_STEP_01)
	{
		return;
	}

	//---------------------------------------------------------------------------------------
	public override void BeginStep()
	{
		// Nothing else moves this step forward; it only ends when the character window raises its
		// end-of-contents event.
		StartTutorialGuild();
	}

	//---------------------------------------------------------------------------------------
	public override bool UpdateStep()
	{
		// Returns true on every call until the end event sets IsNextStep, then returns false.
		if (true == IsNextStep)
			return false;

		return true;
	}

	//--------------------------------------------------------------------------------------- 
	private void StartTutorialGuild()
	{
		// The 2 equals the number of text keys in the array, as in the other steps' calls, where
		// one key goes with 1 and two keys go with 2.
		AbstractGlobalInstance<TutorialManager>.Get().TutorCharacter.SetWindowData(LookDirection.RIGHT, 2, false, new string[]{"TUTORIAL_1_1", "TUTORIAL_1_2"});
		// The handler is registered before the window is activated, so the step is already wired
		// up when the window shows.
		AbstractGlobalInstance<TutorialManager>.Get().TutorCharacter.SetEventHandler(OnEventHandler_AnimationAction);
		AbstractGlobalInstance<TutorialManager>.Get().ActiveCharacterWindow(true);
	}

	//---------------------------------------------------------------------------------------
	private void HideTutorialGuild()
	{
		AbstractGlobalInstance<TutorialManager>.Get().ActiveCharacterWindow(false);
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
			// The ready events for each side are ignored here; only the end-of-contents event has
			// an effect.
			case TutorialStepEventID.ANIMATION_LEFT_READY:
			case TutorialStepEventID.ANIMATION_RIGHT_READY:
			case TutorialStepEventID.ANIMATION_CENTER_READY:
				break;

			// The window is hidden first and the flag set second; UpdateStep sees the flag on its
			// next call.
			case TutorialStepEventID.ANIMATION_CONTENTS_OF_END:
			{
				HideTutorialGuild();
				DoAction_My_NextStep();
			}
			break;
		}
		return;
	}
}
