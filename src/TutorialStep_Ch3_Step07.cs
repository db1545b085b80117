/*
 * Guides the user through a second concert-hall hosting, with the same flow as
 * TutorialStep_Ch3_Step04 but different text keys and cards. BeginStep opens the host window
 * offering held cards 40105, 40101 and 40102 and shows the tutor image box. Once the box reports
 * it is shown, guides point first at star-card selection and, after the window's callback, at
 * grade selection. The HOST_CONCERTHALL action turns the guides off, hosts with card 40105 at
 * GDE_CHG_SMnation, removes that card and gives one. The price is taken 3.25 seconds later, and
 * IsNextStep is set 3 seconds after that.
 */
using common.dto.game;
using common.logic.game;
using static common.protocol.c2g;
using RenneRa.UI;
using RenneRa.Window;
using System.Collections;
using UnityEngine;

public class TutorialStep_Ch3_Step07 : TutorialStep
{
	/// <summary>
	/// Text keys handed as-is to TutorImageBox.SetWindowData, distinct from the keys used by step
	/// 04.
	/// </summary>
	protected string[] LocalArray = new string[] { "TUTORIAL_3_6", "TUTORIAL_3_7", "TUTORIAL_3_8", "TUTORIAL_3_9" };

	public TutorialStep_Ch3_Step07() : base(TutorialStepID.CH3_STEP_07)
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
	/// Only HOST_CONCERTHALL starts the hosting sequence; its data is forwarded but nothing is read
	/// from it.
	/// </summary>
	public override void OnNetEvent_PlayerAction(rep_player_action data)
	{
		if (data.action_id == (int)PlayerActionID.HOST_CONCERTHALL)
		{
			DoAction_My_HostConcertHall(data);
		}
	}

	/// <summary>
	/// Sets the box to look left with these keys and registers the animation callback before
	/// activating the box, so the SHOWED notification reaches this step.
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
	/// Card 40105 is also the first card offered in DoOperation_HostConcertHall; changing one
	/// without the other makes hosting use a card other than the first one offered. If the user
	/// status is null, the guides are turned off but nothing is hosted and the timed chain never
	/// starts.
	/// </summary>
	private void DoAction_My_HostConcertHall(rep_player_action data)
	{
		AbstractGlobalInstance<TutorialManager>.Get().ActiveTouchPanel(false);
		AbstractGlobalInstance<TutorialManager>.Get().ActiveSelectArrow(false);
		AbstractGlobalInstance<TutorialManager>.Get().ActiveEdge(TutorialManager.EdgeType.HORIZONTAL, false);

		long my_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		long my_starcard_id = AbstractGlobalInstance<TutorialManager>.Get().GetHoldStarCardUID(my_id, 40105);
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
	/// Prices the hall from the map block's CH_StarCardInstID at the same GDE_CHG_SMnation grade
	/// used for hosting, then takes that ticket from the user. The chain continues only when the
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
	/// Parameter layout: the count 3, then for each star its card UID followed by three zeros,
	/// giving 1 + 3 × 4 = 13 values. Here the offered UIDs are those of held cards 40105, 40101 and
	/// 40102, in that order.
	/// </summary>
	private void DoOperation_HostConcertHall()
	{
		long my_id = AbstractGlobalInstance<TutorialManager>.Get().User_ID;
		System.Collections.Generic.List<long> paras = new System.Collections.Generic.List<long>();
		// 스타 개수.
		paras.Add(3);
		// 스타 1
		paras.Add(AbstractGlobalInstance<TutorialManager>.Get().GetHoldStarCardUID(my_id, 40105));
		paras.Add(0);
		paras.Add(0);
		paras.Add(0);
		// 스타 2
		paras.Add(AbstractGlobalInstance<TutorialManager>.Get().GetHoldStarCardUID(my_id, 40101));
		paras.Add(0);
		paras.Add(0);
		paras.Add(0);
		// 스타 3
		paras.Add(AbstractGlobalInstance<TutorialManager>.Get().GetHoldStarCardUID(my_id, 40102));
		paras.Add(0);
		paras.Add(0);
		paras.Add(0);
		AbstractGlobalInstance<TutorialManager>.Get().TUT_DoAction(PlayerActionID.HOST_CONCERTHALL, paras);

		StartTutorialGuild();

		// Registers the select callback on the host window that TUT_DoAction has just opened; that
		// callback is the only thing that moves the guide on to grade selection.
		UI_Window_PlayerAction_Host_ConcertHall window = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.PLAYERACTION_HOST_CONCERTHALL) as UI_Window_PlayerAction_Host_ConcertHall;
		window.OnEventHandler(OnEventHandler_SelectStarCard);
	}

	/// <summary>
	/// Only value 3 acts; it closes the image box and shows the star-card selection touch area with
	/// its arrow turned on. Every other value is ignored.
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
	/// Retargets the touch area and arrow to grade selection. The arrow is left active from the
	/// earlier guide and is switched off only when the hosting action arrives.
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
	/// <summary>
	/// Last link of the chain: 3 seconds after the price is taken, the step is flagged as finished,
	/// so UpdateStep turns false 6.25 seconds after the hosting action.
	/// </summary>
	private IEnumerator DoRoutine_CH_HostPrice()
	{
		yield return new WaitForSeconds(3.0f);
		DoAction_My_NextStep();
	}
}
