/*
 * Moves money between players as a per-frame state machine. Begin parses the reason and the payer
 * and receiver lists, starts the operation's animation with OnCompleteAni as its callback, and
 * sets STARTANI. Each Update advances one step and returns true until COMPLETE. COMPLETE writes
 * the payers' and receivers' amounts and returns false. The callback releases the wait, and a
 * one-second countdown then runs before the amounts are applied.
 */
using System.Collections.Generic;
using common.logic.game;
using UnityEngine;

public class ClientGameOpertation_TakeAndGiveMoney : ClientGameOperationBase
{
	protected WhatMoney why;
	protected List<TakeGiveMoneyInfo> MoneyInfo_From = new List<TakeGiveMoneyInfo>();
	protected List<TakeGiveMoneyInfo> MoneyInfo_To = new List<TakeGiveMoneyInfo>();

	private enum InternalStep
	{
		NONE = 0,
		STARTANI,
		WAITANI,
		WAITANI_PLAYER_STATUS_MONEY_ANI,
		COMPLETE,
	}

	/// <summary>
	/// Written both by the UpdateStep handlers and by the animation callback. In NONE, Update
	/// returns true and does nothing.
	/// </summary>
	private InternalStep CurStep;

	public ClientGameOpertation_TakeAndGiveMoney()
		: base(GameOperationID.TAKEGIVE_MONEY)
	{
	}

	public override void Begin(List<long> Params)
	{
		base.Begin(Params);

		ParseParam(Params);
		GameUI.Get().PlayGameOperationAni(ID, Params,OnCompleteAni);
		CurStep = InternalStep.STARTANI;
	}
	public override bool Update()
	{
		return UpdateStep();
	}
	public override void Reset()
	{
		why = WhatMoney.NONE;
		MoneyInfo_From.Clear();
		MoneyInfo_To.Clear();
	}

	private void ParseParam(List<long> Params)
	{
		MoneyInfo_From.Clear();
		MoneyInfo_To.Clear();
		GameOperationParam.ParseParam_TAKEGIVE_MONEY(Params, ref why, ref MoneyInfo_From,ref MoneyInfo_To);
	}

	protected override void ApplyStatus()
	{
		base.BeginApplyStatus();
		for (int MoneyInfoIter = 0; MoneyInfoIter < MoneyInfo_From.Count; MoneyInfoIter++)
		{
			// Entries whose Who is 0 or less are skipped in both lists and get no status write.
			if (MoneyInfo_From[MoneyInfoIter].Who > 0)
			{
				AbstractGlobalInstance<GameManager>.Get().GameStatus.CheckAndSetMoney(
					MoneyInfo_From[MoneyInfoIter].Who,
					MoneyInfo_From[MoneyInfoIter].Money,
					MoneyInfo_From[MoneyInfoIter].TotalMoney);
			}
		}
		for (int MoneyInfoIter = 0; MoneyInfoIter < MoneyInfo_To.Count; MoneyInfoIter++)
		{
			if (MoneyInfo_To[MoneyInfoIter].Who > 0)
			{
				AbstractGlobalInstance<GameManager>.Get().GameStatus.CheckAndSetMoney(
					MoneyInfo_To[MoneyInfoIter].Who,
					MoneyInfo_To[MoneyInfoIter].Money,
					MoneyInfo_To[MoneyInfoIter].TotalMoney);
			}
		}
		base.EndApplyStatus();
	}

	private bool UpdateStep()
	{
		switch (CurStep)
		{
			case InternalStep.STARTANI:
				{
					UpdateStep_STARTANI();
					break;
				}
			case InternalStep.WAITANI:
				{
					UpdateStep_WAITANI();
					break;
				}
			case InternalStep.WAITANI_PLAYER_STATUS_MONEY_ANI:
				{
					UpdateStep_WAITANI_PLAYER_STATUS_MONEY_ANI();
					break;
				}
			case InternalStep.COMPLETE:
				{
					UpdateStep_COMPLETE();
					return false;
				}
			default:
				{
					break;
				}
		}
		return true;
	}

	/// <summary>
	/// Seconds left before COMPLETE. It is set back to 1 when it runs out, so a later run of this
	/// instance waits a full second again.
	/// </summary>
	float Duration_StatuPingAni = 1;
	private void UpdateStep_STARTANI()
	{

		//コンサートやグローバルTVの収入時は受け取ったプレイヤーが笑顔になる
		if (why == WhatMoney.ADMISSION_CONCERT)
		{
			for (int MoneyInfoIter = 0; MoneyInfoIter < MoneyInfo_To.Count; MoneyInfoIter++)
			{
				GamePlayer player_to = GamePlayerManager.Get().GetPlayer(MoneyInfo_To[MoneyInfoIter].Who);
				player_to.Model.DoSocialAni(GamePlayerModelBase.SocialAniType.Smile);
			}
		}
		
		CurStep = InternalStep.WAITANI;
	}

	/// <summary>
	/// Does nothing; only OnCompleteAni moves the machine out of this state.
	/// </summary>
	private void UpdateStep_WAITANI()
	{

	}
	private void OnCompleteAni()
	{
		CurStep = InternalStep.WAITANI_PLAYER_STATUS_MONEY_ANI;

	}

	private void UpdateStep_WAITANI_PLAYER_STATUS_MONEY_ANI()
	{
		// At 60 frames per second each frame takes off about 0.0167, so about 60 frames pass
		// before the state moves to COMPLETE.
		Duration_StatuPingAni -= Time.deltaTime;
		if (Duration_StatuPingAni <= 0)
		{
			Duration_StatuPingAni = 1f;
			CurStep = InternalStep.COMPLETE;
		}
	}
	private void UpdateStep_COMPLETE()
	{
		ApplyStatus();
		CurStep = InternalStep.NONE;
	}


}
