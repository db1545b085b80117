/*
 * Shows one tutor character line while highlighting the player status area. BeginStep opens the
 * character window with one text key and turns on a horizontal edge around the transform named
 * TG_EdgeArea_PlayerStatus. The window's animation events drive the rest. The centre-ready event
 * turns the edge off. The end-of-contents event hides the window and sets IsNextStep, after which
 * UpdateStep returns false.
 */
using UnityEngine;
using common;
using common.logic.game;
using common.net.msg.web.request;
using common.net.msg.web.response;
using Network.Web.Client;


//=========================================================================================
public class TutorialStep_Ch1_Step05 : TutorialStep
{
	//---------------------------------------------------------------------------------------
	public TutorialStep_Ch1_Step05()
		: base(TutorialStepID.CH1_STEP_05)
	{
		return;
	}

	//---------------------------------------------------------------------------------------
	public override void BeginStep()
	{
		// The edge and the window are both started here; the edge stays on until the window's
		// centre-ready event arrives.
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
	public override void EndStep()
	{
		// Adds nothing to the base teardown; any edge still showing is not turned off here.
		base.EndStep();
	}

	//--------------------------------------------------------------------------------------- 
	private void StartTutorialGuild()
	{
		AbstractGlobalInstance<TutorialManager>.Get().TutorCharacter.SetWindowData(LookDirection.RIGHT, 1, false, new string[]{"TUTORIAL_1_3"});
		AbstractGlobalInstance<TutorialManager>.Get().TutorCharacter.SetEventHandler(OnEventHandler_AnimationAction);
		AbstractGlobalInstance<TutorialManager>.Get().ActiveCharacterWindow(true);

		// The edge is placed from a named child found through TransfromRef; the name must match a
		// transform under it.
		AbstractGlobalInstance<TutorialManager>.Get().SetEdge(TutorialManager.EdgeType.HORIZONTAL, TransfromRef.Find("TG_EdgeArea_PlayerStatus"));
		AbstractGlobalInstance<TutorialManager>.Get().ActiveEdge(TutorialManager.EdgeType.HORIZONTAL, true);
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
			case TutorialStepEventID.ANIMATION_LEFT_READY:
			case TutorialStepEventID.ANIMATION_RIGHT_READY:
				break;
			
			// Only the centre-ready event hides the edge; the left-ready and right-ready events
			// leave it showing.
			case TutorialStepEventID.ANIMATION_CENTER_READY:
			{
				AbstractGlobalInstance<TutorialManager>.Get().ActiveEdge(TutorialManager.EdgeType.HORIZONTAL, false);
			}
			break;
			
			// Ending hides only the character window, so the edge is off only if the centre-ready
			// event came first.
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
