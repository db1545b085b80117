/*
 * Scripts the user's active-skill turn against the AI. BeginStep starts the user's turn with 14 as
 * the second argument and, 2.5 seconds later, shows a two-line speech bubble at the user's piece.
 * Closing the bubble readies the active skill on block 1005 and hooks the dice window. That hook
 * frames a block-sized edge and makes it the only touchable area. Any player action other than
 * SELECT_SKILL_TARGET_PLAYER makes the step issue that action itself. When
 * SELECT_SKILL_TARGET_PLAYER arrives, the skill is used on block 1005. After 3 seconds the AI is
 * knocked back to block 1004, and after 3 more seconds IsNextStep is set.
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
public class TutorialStep_Ch3_Step14 : TutorialStep
{
	//---------------------------------------------------------------------------------------
	public TutorialStep_Ch3_Step14()
		:base(TutorialStepID.CH3_STEP_14)
	{
		return;
	}

	//---------------------------------------------------------------------------------------
	public override void BeginStep()
	{
		long USER_ID					= AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		// The speech bubble is not opened here; it waits for DoRoutine_TurnStart.
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_PlayerTurnStart(USER_ID, 14);
		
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
		// The target-selection action is the trigger that runs the skill; the early return keeps
		// it from also reaching DoOperation_SelectPlayer.
		if (data.action_id == (int)PlayerActionID.SELECT_SKILL_TARGET_PLAYER)
		{
			DoAction_My_UseActiveSkill();
			// This runs even when DoAction_My_UseActiveSkill finds no BlockNation and starts no
			// coroutine.
			AbstractGlobalInstance<TutorialManager>.Get().GameStep_FinishActiveSkill();
			return;
		}
		
		// Any other action ID ends up here and sends the target selection for the user.
		DoOperation_SelectPlayer();
		return;
	}

	//--------------------------------------------------------------------------------------- 
	private void StartTutorialGuild()
	{
		long USER_ID					= AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		GamePlayer tgt_pc				= AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(USER_ID);
		if (null != tgt_pc)
		{
			// Two keys, matched by the count 2 in the call below.
			string[] tutorial_text		= { "TUTORIAL_3_15", "TUTORIAL_3_16" };
			AbstractGlobalInstance<TutorialManager>.Get().TutorSpeechBubble.SetWindowData(tgt_pc.GetPos(), LookDirection.RIGHT, 2, tutorial_text);
			AbstractGlobalInstance<TutorialManager>.Get().TutorSpeechBubble.SetEventHandler(OnEventHandler_TaskComplete);
			AbstractGlobalInstance<TutorialManager>.Get().ActiveSpeechBubbleWindow(true);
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
	private void DoAction_My_UseActiveSkill()
	{
		// The same block number 1005 is used in DoOperation_UseActiveSkill and
		// DoOperation_SelectPlayer.
		int BLOCK_ID					= 1005;
		long USER_ID					= AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		BlockNation tgt_block			= AbstractGlobalInstance<GameMapManager>.Get().GetBlock(BLOCK_ID) as BlockNation;
		// If block 1005 is not a BlockNation, no skill is used and the knockback chain never
		// starts, so IsNextStep is not set along this path.
		if (null != tgt_block)
		{
			// The star card instance ID comes from the block itself, so the skill is tied to
			// whichever card block 1005 holds at that moment.
			AbstractGlobalInstance<TutorialManager>.Get().GOPT_UseActiveSkill(USER_ID, BLOCK_ID, tgt_block.CH_StarCardInstID);
			_IEnumerator		= DoRoutine_UseActiveSkill();
			_Coroutine			= AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
		}
		return;
	}
	
	//---------------------------------------------------------------------------------------
	private void DoAction_My_StarCardSkill_KnockBack()
	{
		int BLOCK_ID					= 1004;
		long AI_ID						= AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		// Moves the AI to block 1004 with the KNOCKBACK reason.
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_TeleportPlayers(AI_ID, BLOCK_ID, WhyTeleport.KNOCKBACK, false);
		
		_IEnumerator					= DoRoutine_StarCardSkill_KnockBack();
		_Coroutine						= AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
		return;
	}

	//---------------------------------------------------------------------------------------
	private void DoAction_My_NextStep()
	{
		IsNextStep				= true;
		return;
	}

	//---------------------------------------------------------------------------------------
	private void DoOperation_UseActiveSkill()
	{
		// Only block 1005 is offered as a skill target.
		int BLOCK_ID					= 1005;

		List<int> block_no_list			= new List<int>();
		block_no_list.Add(BLOCK_ID);

		// The warning list is passed empty.
		List<BlockWarningInfo> warning_block_list			= new List<BlockWarningInfo>();
		AbstractGlobalInstance<TutorialManager>.Get().GameStep_ReadyActiveSkill(block_no_list, warning_block_list);
		// The dice window is reused here only to register OnEventHandler_UseActiveSkill, which
		// sets up the touch area.
		UI_Window_PlayerAction_RollDice window_dice			= AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.PLAYERACTION_ROLL_DICE) as UI_Window_PlayerAction_RollDice;
		window_dice.OnEventHandler(OnEventHandler_UseActiveSkill);
		return;
	}

	//---------------------------------------------------------------------------------------
	private void DoOperation_SelectPlayer()
	{
		int BLOCK_ID					= 1005;
		long AI_ID						= AbstractGlobalInstance<TutorialManager>.Get().AI_ID;
		BlockNation tgt_block			= AbstractGlobalInstance<GameMapManager>.Get().GetBlock(BLOCK_ID) as BlockNation;
		if (null != tgt_block)
		{
			AbstractGlobalInstance<TutorialManager>.Get().ActiveTouchPanel(true);
			// The list holds 1, 1, the block's star card instance ID and the AI's ID, in that
			// order, passed as they stand.
			List<long> param_list		= new List<long>()
										{
											1,
											1,
											tgt_block.CH_StarCardInstID,
											AI_ID,
										};
			// The step sends the target selection itself instead of waiting for the user to pick
			// the AI.
			AbstractGlobalInstance<TutorialManager>.Get().TUT_DoAction(PlayerActionID.SELECT_SKILL_TARGET_PLAYER, param_list);
		}
		return;
	}

	//---------------------------------------------------------------------------------------
	protected void OnEventHandler_TaskComplete()
	{
		// The bubble is hidden before the skill is readied, so both never show at once.
		HideTutorialGuild();
		
		DoOperation_UseActiveSkill();
		return;
	}

	//---------------------------------------------------------------------------------------
	protected void OnEventHandler_UseActiveSkill()
	{
		// These corners give a rectangle 460 wide (-210 to 250) and 200 tall (-60 to 140).
		Vector3 left_down		= new Vector3(-210.0f, -60.0f, 0.0f);
		Vector3 right_up		= new Vector3(+250.0f, +140.0f, 0.0f);
		AbstractGlobalInstance<TutorialManager>.Get().SetEdge (TutorialManager.EdgeType.BLOCK, left_down, right_up);
		// The edge is turned off but its RectTransform is still used: its rectangle becomes the
		// part-touch area.
		AbstractGlobalInstance<TutorialManager>.Get().ActiveEdge(TutorialManager.EdgeType.BLOCK, false);
		RectTransform blockNation						= AbstractGlobalInstance<TutorialManager>.Get().GetEdge(TutorialManager.EdgeType.BLOCK);
		AbstractGlobalInstance<TutorialManager>.Get().SetPartTouchArea(blockNation);
		return;
	}

	//--------------------------------------------------------------------------------------- 
	private IEnumerator DoRoutine_TurnStart()
	{
		// 2.5 seconds pass between the turn start and the speech bubble.
		yield return new WaitForSeconds(2.5f);
		StartTutorialGuild();
	}

	//--------------------------------------------------------------------------------------- 
	private IEnumerator DoRoutine_UseActiveSkill()
	{
		// 3 seconds after the skill call, the knockback runs.
		yield return new WaitForSeconds(3.0f);
		DoAction_My_StarCardSkill_KnockBack();
	}
	
	//--------------------------------------------------------------------------------------- 
	private IEnumerator DoRoutine_StarCardSkill_KnockBack()
	{
		// 3 seconds after the knockback, the step is flagged done.
		yield return new WaitForSeconds(3.0f);
		DoAction_My_NextStep();
	}
}
