/*
 * Prepares the tutorial match. BeginStep sets the game manager's own ID to the tutorial user's ID,
 * then readies the game and shows the player list, in that order. This step does not override
 * UpdateStep, so how long it lasts is left to the TutorialStep_WaitTime base, which is built here
 * with 4.0 seconds.
 */
using UnityEngine;
using common;
using common.logic.game;
using common.net.msg.web.request;
using common.net.msg.web.response;
using Network.Web.Client;


//=========================================================================================
public class TutorialStep_Ch1_Step02 : TutorialStep_WaitTime
{
	//---------------------------------------------------------------------------------------
	public TutorialStep_Ch1_Step02()
		:base(TutorialStepID.CH1_STEP_02, 4.0f)
	{
		return;
	}

	//---------------------------------------------------------------------------------------
	public override void BeginStep()
	{
		long USER_ID					= AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		// The own-ID assignment comes before the game-step calls that follow it.
		AbstractGlobalInstance<GameManager>.Get().SetMyID(USER_ID);
		AbstractGlobalInstance<TutorialManager>.Get().GameStep_ReadyGame();
		AbstractGlobalInstance<TutorialManager>.Get().GameStep_ShowPlayerList();
		return;
	}
}
