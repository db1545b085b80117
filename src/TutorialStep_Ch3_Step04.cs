/*
 * Guides the user through hosting a concert hall and then charges the hosting price. BeginStep
 * opens the host window through TUT_DoAction with three offered star cards and shows a tutor image
 * box. When the box reports it is shown, it is hidden and a touch area and arrow point at
 * star-card selection; the window's select callback then moves them to grade selection. When the
 * HOST_CONCERTHALL action comes back, the guides are turned off, the hall is hosted with card
 * 30107, and that card is removed before a card is given. The price is taken 3.25 seconds later,
 * and IsNextStep is set 3 seconds after that.
 */
using common.dto.game;
using common.logic.game;
using static common.protocol.c2g;
using RenneRa.UI;
using RenneRa.Window;
using System.Collections;
using UnityEngine;

public class TutorialStep_Ch3_Step04 : TutorialStep
{
	/// <summary>
	/// Text keys handed as-is to TutorImageBox.SetWindowData in StartTutorialGuild.
	/// </summary>
	protected string[] LocalArray = new string[] { "TUTORIAL_3_2", "TUTORIAL_3_3", "TUTORIAL_3_4", "TUTORIAL_3_5" };

	public TutorialStep_Ch3_Step04() : base(TutorialStepID.CH3_STEP_04)
	{
	}

	public override void BeginStep()
	{
		DoOperation_HostConcertHall();
	}

	public override bool UpdateStep()
	{
		if (IsNextStep)
			return false;

		return true;
	}
	/// <summary>
	/// Only HOST_CONCERTHALL starts the hosting sequence. The data argument is passed on, but the
	/// hosting uses fixed values and reads nothing from it.
	/// </summary>
	public override void OnNetEvent_PlayerAction(rep_player_action data)
	{
		if (data.action_id == (int)PlayerActionID.HOST_CONCERTHALL)
		{
			DoAction_My_HostConcertHall(data);
		}
	}

	/// <summary>
	/// Configures the image box and registers OnEventHandler_AnimationAction before the box is
	/// activated, so the SHOWED notification can reach this step.
	/// </summary>
	private void StartTutorialGuild()
	{
		AbstractGlobalInstance<TutorialManager>.Get().TutorImageBox.SetWindowData(LookDirection.LEFT, 4, string.Empty, this.LocalArray);
		AbstractGlobalInstance<TutorialManager>.Get().TutorImageBox.SetEventHandler(OnEventHandler_AnimationAction, null);
		AbstractGlobalInstance<TutorialManager>.Get().ActiveImageBoxWindow(true);
	}
	private void HideTutorialGuild()
	{
		AbstractGlobalInstance<TutorialManager>.Get().ActiveImageBoxWindow(false);
	}
	private void DoAction_My_TutorialGuide()
	{
		string touch_local_path01 = "TG_TouchArea_HostConcertHall_SelectStarCard";
		AbstractGlobalInstance<TutorialManager>.Get().SetPartTouchArea(TransfromRef.Find(touch_local_path01));
		string select_local_path02 = "TG_SelectArrow_HostConcertHall_SelectStarCard";
		AbstractGlobalInstance<TutorialManager>.Get().SetSelectArrow(TransfromRef.Find(select_local_path02));
		AbstractGlobalInstance<TutorialManager>.Get().ActiveSelectArrow(true);
	}
	/// <summary>
	/// Hosts on the block the user's status records at this moment, at GDE_CHG_SMnation with card
	/// 30107, which is also the first card offered in DoOperation_HostConcertHall. The hosted card
	/// is removed before a replacement is given. If the user status is null, the guides are still
	/// turned off, but nothing is hosted and no later part of this chain runs.
	/// </summary>
	private void DoAction_My_HostConcertHall(rep_player_action data)
	{
		AbstractGlobalInstance<TutorialManager>.Get().ActiveTouchPanel(false);
		AbstractGlobalInstance<TutorialManager>.Get().ActiveSelectArrow(false);
		AbstractGlobalInstance<TutorialManager>.Get().ActiveEdge(TutorialManager.EdgeType.HORIZONTAL, false);

		long my_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		long my_starcard_id = AbstractGlobalInstance<TutorialManager>.Get().GetHoldStarCardUID(my_id, 30107);
		game_status_player player = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetPlayerStatus(my_id);
		if (null != player)
		{
			AbstractGlobalInstance<TutorialManager>.Get().GOPT_HostConcertHall(my_id, player.current_block_id, my_starcard_id, GDE_ConcertHallGrade.GDE_CHG_SMnation, false, false);
			DoAction_My_RemoveStarCard(my_starcard_id);
			DoAction_My_GiveStarCard();

			_IEnumerator = DoRoutine_HostConcertHall();
			_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
		}
	}
	private void DoAction_My_RemoveStarCard(long starcard_uid)
	{
		long my_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;

		System.Collections.Generic.List<long> starcard_uids = new System.Collections.Generic.List<long>();
		starcard_uids.Add(starcard_uid);
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_RemoveCard(my_id, starcard_uids);
	}
	private void DoAction_My_GiveStarCard()
	{
		long my_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		AbstractGlobalInstance<TutorialManager>.Get().GOPT_GiveCard(my_id);
	}
	/// <summary>
	/// Computes the ticket with CalMoney_HostPrice from the map block's CH_StarCardInstID, using
	/// the same grade as the hosting call, then takes that amount from the user. Keep this grade
	/// matched to the one passed to GOPT_HostConcertHall. The chain continues only when the map
	/// block is a BlockNation.
	/// </summary>
	private void DoAction_My_CH_HostPrice()
	{
		long my_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		game_status_player player = AbstractGlobalInstance<TutorialManager>.Get().GameStatus.GetPlayerStatus(my_id);
		BlockNation block = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(player.current_block_id) as BlockNation;
		if (null != player && null != block)
		{
			long ticket = block.CalMoney_HostPrice(my_id, block.CH_StarCardInstID, GDE_ConcertHallGrade.GDE_CHG_SMnation);
			AbstractGlobalInstance<TutorialManager>.Get().GOPT_TakeMoney(WhatMoney.HOST_CONCERTHALL, my_id, ticket, false);

			_IEnumerator = DoRoutine_CH_HostPrice();
			_Coroutine = AbstractGlobalInstance<TutorialManager>.Get().StartCoroutine(_IEnumerator);
		}
	}
	private void DoAction_My_NextStep()
	{
		IsNextStep = true;
	}

	/// <summary>
	/// Builds the parameter list as a count followed by one group of four per star: the card UID
	/// and then three zeros. Three stars therefore give 1 + 3 × 4 = 13 values, and the leading 3
	/// equals the number of groups that follow.
	/// </summary>
	private void DoOperation_HostConcertHall()
	{
		long my_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		System.Collections.Generic.List<long> paras = new System.Collections.Generic.List<long>();
		// 스타 개수.
		paras.Add(3);
		// 스타 1
		paras.Add(AbstractGlobalInstance<TutorialManager>.Get().GetHoldStarCardUID(my_id, 30107));
		paras.Add(0);
		paras.Add(0);
		paras.Add(0);
		// 스타 2
		paras.Add(AbstractGlobalInstance<TutorialManager>.Get().GetHoldStarCardUID(my_id, 40105));
		paras.Add(0);
		paras.Add(0);
		paras.Add(0);
		// 스타 3
		paras.Add(AbstractGlobalInstance<TutorialManager>.Get().GetHoldStarCardUID(my_id, 40101));
		paras.Add(0);
		paras.Add(0);
		paras.Add(0);
		AbstractGlobalInstance<TutorialManager>.Get().TUT_DoAction(PlayerActionID.HOST_CONCERTHALL, paras);

		// 튜토리얼 가이드.
		StartTutorialGuild();

		// The window is looked up after TUT_DoAction has run. The callback registered on it is
		// what moves the guide from star-card selection to grade selection.
		UI_Window_PlayerAction_Host_ConcertHall window = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.PLAYERACTION_HOST_CONCERTHALL) as UI_Window_PlayerAction_Host_ConcertHall;
		window.OnEventHandler(OnEventHandler_SelectStarCard);
	}

	/// <summary>
	/// Only value 3 acts; 0, 1, 2 and any other value do nothing. On 3 the image box is closed, and
	/// the star-card selection touch area and arrow are shown.
	/// </summary>
	protected void OnEventHandler_AnimationAction(int animation_action)
	{
		switch (animation_action)
		{
			case 0:	// START
			case 1:	// LOOP
			case 2:	// HIDE
				break;
			case 3: // SHOWED
				HideTutorialGuild();
				DoAction_My_TutorialGuide();
				break;
		}
	}
	/// <summary>
	/// Moves the touch area and arrow to the grade-selection objects. The arrow stays active from
	/// DoAction_My_TutorialGuide, so it is not switched on again here.
	/// </summary>
	protected void OnEventHandler_SelectStarCard()
	{
		string touch_local_path01 = "TG_TouchArea_HostConcertHall_SelectGrade";
		AbstractGlobalInstance<TutorialManager>.Get().SetPartTouchArea(TransfromRef.Find(touch_local_path01));
		string select_local_path02 = "TG_SelectArrow_HostConcertHall_SelectGrade";
		AbstractGlobalInstance<TutorialManager>.Get().SetSelectArrow(TransfromRef.Find(select_local_path02));
	}

	private IEnumerator DoRoutine_HostConcertHall()
	{
		yield return new WaitForSeconds(3.25f);
		DoAction_My_CH_HostPrice();
	}
	private IEnumerator DoRoutine_CH_HostPrice()
	{
		yield return new WaitForSeconds(3.0f);
		DoAction_My_NextStep();
	}
}
