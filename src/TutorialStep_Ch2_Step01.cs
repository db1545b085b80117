/*
 * Shows the tutor character window for this step, then waits for its animation to finish before
 * the step can end. BeginStep opens the window and registers OnEventHandler_AnimationAction as its
 * callback. When that handler gets Finish, it hides the window and sets IsNextStep, and from then
 * on UpdateStep returns false.
 */
using UnityEngine.UI;
using UnityEngine;

using common.logic.game;
using common.logic;
using common;
using common.dto;

using common.gamedb;

public class TutorialStep_Ch2_Step01 : TutorialStep
{
	public TutorialStep_Ch2_Step01() : base(TutorialStepID.CH2_STEP_01) {
		
	}

	//! 스텝 시작 처리
	public override void BeginStep() {
		StartTutorialGuild();
	}
	
	//! 스텝 업데이트
	public override bool UpdateStep() {
		// Returns true while the step keeps running and false once the Finish handler has set
		// IsNextStep.
		if (IsNextStep) {
			return false;
		}
		return true;
	}

	//---
	private void StartTutorialGuild() {
		AbstractGlobalInstance<TutorialManager>.Get().TutorCharacter.SetWindowData(LookDirection.RIGHT, (int)emIconState.Speech, false, "TUTORIAL_2_1");
		AbstractGlobalInstance<TutorialManager>.Get().TutorCharacter.SetEventHandler(this.OnEventHandler_AnimationAction);
		AbstractGlobalInstance<TutorialManager>.Get().ActiveCharacterWindow(true);
	}
	private void HideTutorialGuild() {
		AbstractGlobalInstance<TutorialManager>.Get().ActiveCharacterWindow(false);
	}

	private void DoAction_My_NextStep() {
		IsNextStep = true;
	}
	

	//---
	protected void OnEventHandler_AnimationAction(int animation_action) {
		// The bubble actions are ignored, as is any value not listed; only Finish closes the
		// window and ends the step.
		switch (animation_action) {
		case (int)emAnimationAction.PlayBubble:
		case (int)emAnimationAction.PlayingBubble:
		case (int)emAnimationAction.FinishBubble:
			break;
		case (int)emAnimationAction.Finish:
			HideTutorialGuild();
			DoAction_My_NextStep();
			break;
		}
	}
}
