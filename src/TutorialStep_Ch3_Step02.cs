/*
 * Prepares the board for this chapter, starts the tutorial game, and ends the step after a fixed
 * delay. BeginStep first writes the player positions and tour counts. It then assigns seven blocks
 * their owners, grades and placed star cards, and only after that runs StartGame, so the game
 * starts from the prepared state. StartGame walks the GameManager through its ready and start
 * states and launches a coroutine that sets IsNextStep after 5 seconds. UpdateStep returns true
 * until that flag is set, and player actions are ignored for the whole step.
 */
using common.dto.game;
using common.logic.game;
using static common.protocol.c2g;
using System.Collections;
using UnityEngine;

public class TutorialStep_Ch3_Step02 : TutorialStep
{
	public TutorialStep_Ch3_Step02() : base(TutorialStepID.CH3_STEP_02)
	{
	}

	public override void BeginStep()
	{
		SetPlayerStatus();
		SetBlockStatus();

		StartGame();
	}

	/// <summary>
	/// Returns true while the step is still running. The only path here that sets IsNextStep is the
	/// 5-second coroutine started in StartGame, so the step cannot end earlier.
	/// </summary>
	public override bool UpdateStep()
	{
		if (IsNextStep)
			return false;

		return true;
	}

	/// <summary>
	/// Empty, so any player action that arrives during this step is dropped.
	/// </summary>
	public override void OnNetEvent_PlayerAction(rep_player_action data)
	{
	}

	/// <summary>
	/// Writes world_tour_count 10 into both the user and the AI status, and puts the user on block
	/// 1020 and the AI on block 1024. A player whose status lookup returns null is skipped without
	/// error, and the other player is still set.
	/// </summary>
	private void SetPlayerStatus()
	{
		long user_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;

		game_status_player player = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetPlayerStatus(user_id);
		if (null != player)
		{
			player.world_tour_count = 10;
			player.current_block_id = 1020;
		}

		game_status_player player2 = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetPlayerStatus(ai_id);
		if (null != player2)
		{
			player2.world_tour_count = 10;
			player2.current_block_id = 1024;
		}
	}
	/// <summary>
	/// Assigns block 1004 to the user and blocks 1011, 1012, 1013, 1015, 1016 and 1017 to the AI,
	/// all at GDE_CHG_SMnation; only the six AI blocks get is_monopoly set. Each block stores the
	/// UID of the owner's held star card with the given number, and that same field is passed to
	/// PlaceStarCard, so it must be written before the call. A block whose lookup returns null is
	/// left out entirely, and its card is not placed.
	/// </summary>
	private void SetBlockStatus()
	{
		long user_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		long ai_id = AbstractGlobalInstance<TutorialManager>.Get().AI_ID;

		{
			game_status_block block = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetBlockStatus(1004);
			if (null != block)
			{
				block.owner_user_id = user_id;
				block.current_grade = GDE_ConcertHallGrade.GDE_CHG_SMnation;

				// 내가 스타카드를 배치함.
				block.star_card_instance_id = AbstractGlobalInstance<TutorialManager>.Get().GetHoldStarCardUID(user_id, 30102);
				DoAction_PlaceStarCard(user_id, block.star_card_instance_id);
			}
		}

		// AI가 스타카드를 배치함.
		{
			game_status_block block = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetBlockStatus(1011);
			if (null != block)
			{
				block.is_monopoly = true;
				block.owner_user_id = ai_id;
				block.current_grade = GDE_ConcertHallGrade.GDE_CHG_SMnation;

				block.star_card_instance_id = AbstractGlobalInstance<TutorialManager>.Get().GetHoldStarCardUID(ai_id, 10101);
				DoAction_PlaceStarCard(ai_id, block.star_card_instance_id);
			}
		}

		// AI가 스타카드를 배치함.
		{
			game_status_block block = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetBlockStatus(1012);
			if (null != block)
			{
				block.is_monopoly = true;
				block.owner_user_id = ai_id;
				block.current_grade = GDE_ConcertHallGrade.GDE_CHG_SMnation;

				block.star_card_instance_id = AbstractGlobalInstance<TutorialManager>.Get().GetHoldStarCardUID(ai_id, 10102);
				DoAction_PlaceStarCard(ai_id, block.star_card_instance_id);
			}
		}

		// AI가 스타카드를 배치함.
		{
			game_status_block block = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetBlockStatus(1013);
			if (null != block)
			{
				block.is_monopoly = true;
				block.owner_user_id = ai_id;
				block.current_grade = GDE_ConcertHallGrade.GDE_CHG_SMnation;

				block.star_card_instance_id = AbstractGlobalInstance<TutorialManager>.Get().GetHoldStarCardUID(ai_id, 20101);
				DoAction_PlaceStarCard(ai_id, block.star_card_instance_id);
			}
		}

		// AI가 스타카드를 배치함.
		{
			game_status_block block = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetBlockStatus(1015);
			if (null != block)
			{
				block.is_monopoly = true;
				block.owner_user_id = ai_id;
				block.current_grade = GDE_ConcertHallGrade.GDE_CHG_SMnation;

				block.star_card_instance_id = AbstractGlobalInstance<TutorialManager>.Get().GetHoldStarCardUID(ai_id, 20102);
				DoAction_PlaceStarCard(ai_id, block.star_card_instance_id);
			}
		}

		// AI가 스타카드를 배치함.
		{
			game_status_block block = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetBlockStatus(1016);
			if (null != block)
			{
				block.is_monopoly = true;
				block.owner_user_id = ai_id;
				block.current_grade = GDE_ConcertHallGrade.GDE_CHG_SMnation;

				block.star_card_instance_id = AbstractGlobalInstance<TutorialManager>.Get().GetHoldStarCardUID(ai_id, 20104);
				DoAction_PlaceStarCard(ai_id, block.star_card_instance_id);
			}
		}

		// AI가 스타카드를 배치함.
		{
			game_status_block block = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetBlockStatus(1017);
			if (null != block)
			{
				block.is_monopoly = true;
				block.owner_user_id = ai_id;
				block.current_grade = GDE_ConcertHallGrade.GDE_CHG_SMnation;

				block.star_card_instance_id = AbstractGlobalInstance<TutorialManager>.Get().GetHoldStarCardUID(ai_id, 20105);
				DoAction_PlaceStarCard(ai_id, block.star_card_instance_id);
			}
		}

	}

	/// <summary>
	/// Sets the local player ID first. It then sets GameManager.CurStep to WAIT_READYGAME just
	/// before GameStep_ReadyGame, and to WAIT_STARTGAME just before GameStep_StartGame. Keep each
	/// CurStep assignment ahead of its matching GameStep call.
	/// </summary>
	private void StartGame()
	{
		long my_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;

		AbstractGlobalInstance<GameManager>.Get().SetMyID(my_id);
		AbstractGlobalInstance<GameManager>.Get().CurStep = GameManager.PlayStep.WAIT_READYGAME;
		AbstractGlobalInstance<TutorialManager>.Get().GameStep_ReadyGame();

		AbstractGlobalInstance<GameManager>.Get().CurStep = GameManager.PlayStep.WAIT_STARTGAME;
		AbstractGlobalInstance<TutorialManager>.Get().GameStep_StartGame();

		// The enumerator and coroutine handles go into the base-class fields, replacing whatever
		// those fields held before.
		_IEnumerator = DoRoutine_StartGame();
		_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
	}
	private void DoAction_PlaceStarCard(long user_id, long starcard_uid)
	{
		AbstractGlobalInstance<TutorialManager>.Get().PlaceStarCard(user_id, starcard_uid);
	}
	private void DoAction_NextStep()
	{
		IsNextStep = true;
	}

	/// <summary>
	/// Waits 5 seconds of scaled game time and then flags the step as finished.
	/// </summary>
	private IEnumerator DoRoutine_StartGame()
	{
		yield return new WaitForSeconds(5.0f);
		DoAction_NextStep();
	}
}
