/*
 * Shows one tutorial image with a text key in the image box window. The image is picked by the
 * current localization language. BeginStep fills and opens the window and registers the animation
 * handler. When the window reports ANIMATION_CONTENTS_OF_END, the handler closes the window and
 * sets IsNextStep, and UpdateStep returns false from then on.
 */
using UnityEngine;
using common;
using common.logic.game;
using common.net.msg.web.request;
using common.net.msg.web.response;
using Network.Web.Client;


//=========================================================================================
public class TutorialStep_Ch1_Step06 : TutorialStep
{
	//---------------------------------------------------------------------------------------
	public TutorialStep_Ch1_Step06()
		: base(TutorialStepID.CH1_STEP_06)
	{
		return;
	}

	//---------------------------------------------------------------------------------------
	public override void BeginStep()
	{
		StartTutorialGuild();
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
		// The path is chosen before the window data is set, because SetWindowData takes it as an
		// argument.
		string file_path		= GetImagePath();
		AbstractGlobalInstance<TutorialManager>.Get().TutorImageBox.SetWindowData(LookDirection.RIGHT, 1, file_path, new string[]{"TUTORIAL_1_4"});
		// Only the animation handler is given; the second handler slot is passed null.
		AbstractGlobalInstance<TutorialManager>.Get().TutorImageBox.SetEventHandler(OnEventHandler_AnimationAction, null);
		AbstractGlobalInstance<TutorialManager>.Get().ActiveImageBoxWindow(true);
	}

	//---------------------------------------------------------------------------------------
	private void HideTutorialGuild()
	{
		AbstractGlobalInstance<TutorialManager>.Get().ActiveImageBoxWindow(false);
	}

	//---------------------------------------------------------------------------------------
	private string GetImagePath()
	{
		// Korean and English each have their own image name; any other language gets string.Empty.
		switch (Localization.Instance.CurrentLang)
		{
			case Language.KOREAN:		return "Tutorial_1_1";
			case Language.ENGLISH:		return "Tutorial_1_1_EN";
			default:					return string.Empty;
		}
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
			
			// Closing the window and setting the flag both happen in this single event; the other
			// events are ignored.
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
