/*
 * Runs the user's turn that teaches an active skill. It makes two passes through the same speech
 * bubble, and IsUseTeleportSkill tells them apart. The first bubble plays after 2.5 seconds. When
 * it completes, the skill is readied on 1024, and the roll window's handler marks a board area as
 * the touch area. The user's action uses the skill with the star card on block 1024. Timers then
 * run a PULLPLAYER teleport and, once IsUseTeleportSkill is set, the second bubble, whose
 * completion sets IsNextStep.
 */
using System.Collections;
using System.Collections.Generic;
using common.dto.game;
using common.logic.game;
using static common.protocol.c2g;
using RenneRa.Window;
using UnityEngine;

/// <summary>
/// 튜토리얼(Step11)
/// </summary>
public class TutorialStep_Ch3_Step11 : TutorialStep
{
	/// <summary>
	/// Switched once, from false to true, after the teleport. It picks the bubble text and decides
	/// what OnEventHandler_TaskComplete does next.
	/// </summary>
	protected bool IsUseTeleportSkill;

	public TutorialStep_Ch3_Step11() : base(TutorialStepID.CH3_STEP_11)
	{
	}

	public override void BeginStep()
	{
		// My 턴시작 동작을 처리한다.
		long my_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_PlayerTurnStart(my_id, 13);

		_IEnumerator = DoRoutine_TurnStart();
		_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
	}

	public override bool UpdateStep()
	{
		if (IsNextStep) return false;
		return true;
	}

	/// <summary>
	/// The action id is not checked, so any player action received in this step triggers the skill.
	/// </summary>
	public override void OnNetEvent_PlayerAction(rep_player_action data)
	{
		DoAction_My_UseActiveSkill();

		// 탐색 시작
		AbstractGlobalInstance<TutorialManager>.Get().GameStep_FinishActiveSkill();
	}

	// 튜토리얼 가이드를 시작한다.
	private void StartTutorialGuild()
	{
		long user_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		GamePlayer player = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(user_id);
		
		// If no player is found, no bubble shows and its completion handler never fires, so the
		// step does not advance.
		if (null != player)
		{
			// The first pass uses 3, LEFT and three text keys. The second pass uses 2, RIGHT and
			// two keys. Both are placed at the user's position.
			int current_lang = !IsUseTeleportSkill ? 3 : 2;
			LookDirection direction = !IsUseTeleportSkill ? LookDirection.LEFT : LookDirection.RIGHT;
			string[] content = !IsUseTeleportSkill ? new string[] { "TUTORIAL_3_10", "TUTORIAL_3_11", "TUTORIAL_3_12" } 
												: new string[] { "TUTORIAL_3_13", "TUTORIAL_3_14" };
															  
			AbstractGlobalInstance<TutorialManager>.Get().TutorSpeechBubble.SetWindowData(player.GetPos(), direction, current_lang, content);
			AbstractGlobalInstance<TutorialManager>.Get().TutorSpeechBubble.SetEventHandler(OnEventHandler_TaskComplete);
			AbstractGlobalInstance<TutorialManager>.Get().ActiveSpeechBubbleWindow(true);
		}
	}

	// 튜토리얼 가이드를 종료한다.
	private void HideTutorialGuild()
	{
		AbstractGlobalInstance<TutorialManager>.Get().ActiveSpeechBubbleWindow(false);
	}

	// MY UseActiveSkill
	private void DoAction_My_UseActiveSkill()
	{
		int block_id = 1024;
		long my_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		BlockNation curr_block = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(block_id) as BlockNation;
		
		if (null != curr_block)
		{
			// The skill is used with the star card instance held by block 1024. If the block is
			// not a BlockNation, the call is skipped and the chain stops.
			AbstractGlobalInstance<TutorialManager>.Get().GOPT_UseActiveSkill(my_id, block_id, curr_block.CH_StarCardInstID);

			_IEnumerator = DoRoutine_UseActiveSkill();
			_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
		}
	}

	// MY StarCardSkill HotLine
	private void DoAction_My_StarCardSkill_HotLine()
	{
		int block_id = 1024;
		long my_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		// Runs 3 seconds after the skill and calls a PULLPLAYER teleport with the same block 1024.
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_TeleportPlayers(my_id, block_id, WhyTeleport.PULLPLAYER, false);

		_IEnumerator = DoRoutine_StarCardSkill_HotLine();
		_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
	}

	// My NextStep
	private void DoAction_My_NextStep()
	{
		IsNextStep = true;
	}

	
	private void DoOperation_UseActiveSkill()
	{
		List<int> AbilityList = new List<int>();
		AbilityList.Add(1024);

		AbstractGlobalInstance<TutorialManager>.Get().GameStep_ReadyActiveSkill(AbilityList, new List<BlockWarningInfo>());

		UI_Window_PlayerAction_RollDice window 
		= AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.PLAYERACTION_ROLL_DICE) as UI_Window_PlayerAction_RollDice;
		window.OnEventHandler(OnEventHandler_UseActiveSkill);
	}

	protected void OnEventHandler_TaskComplete()
	{
		HideTutorialGuild();

		// The same handler ends both bubbles: on the first pass it readies the skill, and on the
		// second it finishes the step.
		if (!IsUseTeleportSkill) DoOperation_UseActiveSkill();
		else DoAction_My_NextStep();
	}

	protected void OnEventHandler_UseActiveSkill()
	{
		// 텔레포트된 지역으로 이동되는 가이드 엣지
		Vector3 TopLeft = new Vector3(140, -100, 0);
		// The rectangle from (140, -100) to (250, 140) is set as the BLOCK edge. That edge is then
		// hidden, yet its RectTransform still becomes the touch area.
		Vector3 BotRight = new Vector3(250, 140, 0);
		AbstractGlobalInstance<TutorialManager>.Get().SetEdge(TutorialManager.EdgeType.BLOCK, TopLeft, BotRight);
		AbstractGlobalInstance<TutorialManager>.Get().ActiveEdge(TutorialManager.EdgeType.BLOCK, false);

		// 터치 패널 활성화
		RectTransform rec_transform = AbstractGlobalInstance<TutorialManager>.Get().GetEdge(TutorialManager.EdgeType.BLOCK);
		AbstractGlobalInstance<TutorialManager>.Get().SetPartTouchArea(rec_transform);
	}
	
	private IEnumerator DoRoutine_TurnStart()
	{
		yield return new WaitForSeconds(2.5f);
		StartTutorialGuild();
	}

	private IEnumerator DoRoutine_UseActiveSkill()
	{
		yield return new WaitForSeconds(3f);
		DoAction_My_StarCardSkill_HotLine();
	}

	private IEnumerator DoRoutine_StarCardSkill_HotLine()
	{
		yield return new WaitForSeconds(3f);
		IsUseTeleportSkill = true;
		StartTutorialGuild();
	}
}
