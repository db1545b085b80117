/*
 * Closes the chapter. BeginStep shows a final tutor character line, and when that window reports
 * end of contents, it is hidden and a tutorial_update request is sent with the current chapter ID.
 * A successful response sends the game to the lobby. This step never sets IsNextStep, so
 * UpdateStep keeps returning true and the step is left only through the lobby transition.
 */
using UnityEngine;

using Facebook.Unity;
using common;
using common.dto.game;
using common.logic.game;
using common.net.msg.c2s.request.game;
using common.net.msg.web;
using common.net.msg.web.request;
using common.net.msg.web.response;
using common.protocol;
using static common.protocol.c2g;
using Network.Web.Client;
using RenneRa.Window;

//=========================================================================================
public class TutorialStep_Ch3_Step16 : TutorialStep
{
	//---------------------------------------------------------------------------------------
	public TutorialStep_Ch3_Step16()
		:base(TutorialStepID.CH3_STEP_16)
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
		// IsNextStep is never set in this step, so this always returns true here.
		if (true == IsNextStep)
			return false;

		return true;
	}

	//---------------------------------------------------------------------------------------
	public override void OnNetEvent_PlayerAction(rep_player_action data)
	{
		// Overridden to do nothing, so player actions have no effect at the end of the chapter.
		return;
	}

	//--------------------------------------------------------------------------------------- 
	private void StartTutorialGuild()
	{
		// The third argument is true here, where the chapter one character steps pass false.
		AbstractGlobalInstance<TutorialManager>.Get().TutorCharacter.SetWindowData(LookDirection.NONE, 1, true, new string[]{"TUTORIAL_3_17"});
		AbstractGlobalInstance<TutorialManager>.Get().TutorCharacter.SetEventHandler(OnEventHandler_AnimationAction);
		AbstractGlobalInstance<TutorialManager>.Get().ActiveCharacterWindow(true);
	}

	//---------------------------------------------------------------------------------------
	private void HideTutorialGuild()
	{
		AbstractGlobalInstance<TutorialManager>.Get().ActiveCharacterWindow(false);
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
			
			case TutorialStepEventID.ANIMATION_CONTENTS_OF_END:
			{	
				HideTutorialGuild();
				
				// The request is sent only after the window is hidden, and only once per
				// end-of-contents event.
				OnRequest_ChapterComplete();
			}
			break;
		}
		return;
	}

	//---------------------------------------------------------------------------------------
	private void OnRequest_ChapterComplete()
	{
		common.net.msg.web.request.tutorial_update client_request	= new common.net.msg.web.request.tutorial_update();
		if (null != client_request)
		{
			// The chapter ID comes from SceneSharedData, not from this step's own ID.
			client_request.chapter_id	= SceneSharedData.Instance.TutorialChapter;
			// Only a success callback is given; the third argument is null.
			HttpProtocolManager.GetInstance().Request(client_request, OnSuccess_ChapterComplete, null, true);
		}
	}
	
	//---------------------------------------------------------------------------------------
	private void OnSuccess_ChapterComplete(common.net.msg.web.response.header response)
	{
		// Any result code other than success leaves the player in the tutorial with the window
		// already hidden.
		if (result.success == response.result_code)
		{
			AbstractGlobalInstance<GameManager>.Get().GoToLobby();
		}
		return;
	}
}
