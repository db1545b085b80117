/*
 * Takes money from players as a per-frame state machine. Begin parses the reason and the payer
 * list. Because IsAniType always returns true, Begin starts the operation's animation with
 * OnCompleteAni as its callback and sets STARTANI. Update moves STARTANI to WAITANI and idles
 * until the callback sets COMPLETE, then applies the amounts and returns false. Unlike the
 * take-and-give operation, there is no extra one-second wait.
 */
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOpertation_TakeMoney : ClientGameOperationBase
{
	protected WhatMoney why;
	protected List<TakeGiveMoneyInfo> MoneyInfo_From = new List<TakeGiveMoneyInfo>();

	private enum InternalStep
	{
		NONE = 0,
		STARTANI,
		WAITANI,
		COMPLETE,
	}

	private InternalStep CurStep;

	public ClientGameOpertation_TakeMoney()
		: base(GameOperationID.TAKE_MONEY)
	{
	}

	public override void Begin(List<long> Params)
	{
		base.Begin(Params);

		ParseParam(Params);

		if (IsAniType())
		{
			GameUI.Get().PlayGameOperationAni(ID, Params, OnCompleteAni);
			CurStep = InternalStep.STARTANI;
		}
		else
		{
			// On this path the amounts are applied on the first Update, with no animation.
			CurStep = InternalStep.COMPLETE;
		}
	}
	public override bool Update()
	{
		return UpdateStep();
	}
	public override void Reset()
	{
		why = WhatMoney.NONE;
		MoneyInfo_From.Clear();
	}

	private void ParseParam(List<long> Params)
	{
		MoneyInfo_From.Clear();
		GameOperationParam.ParseParam_TAKE_MONEY(Params, ref why, ref MoneyInfo_From);
	}

	protected override void ApplyStatus()
	{
		base.BeginApplyStatus();
		long TotleTake = 0;
		for (int MoneyInfoIter = 0; MoneyInfoIter < MoneyInfo_From.Count; MoneyInfoIter++)
		{
			// Every entry is looked up and used directly, with no check on Who. OnChangeMoney is
			// called before CheckAndSetMoney for the same entry.
			GamePlayer player_from = GamePlayerManager.Get().GetPlayer(MoneyInfo_From[MoneyInfoIter].Who);
			player_from.OnChangeMoney(player_from.Money, MoneyInfo_From[MoneyInfoIter].Money);
			AbstractGlobalInstance<GameManager>.Get().GameStatus.CheckAndSetMoney(
				MoneyInfo_From[MoneyInfoIter].Who,
				MoneyInfo_From[MoneyInfoIter].Money,
				MoneyInfo_From[MoneyInfoIter].TotalMoney);
			TotleTake += MoneyInfo_From[MoneyInfoIter].Amount;

		}
		base.EndApplyStatus();
	}
	private bool IsAniType()
	{
		// Every money reason of this game is taken with the animation.
		return true;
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
			case InternalStep.COMPLETE:
				{
					UpdateStep_Complete();
					return false;
				}
			default:
				{
					break;
				}
		}
		return true;
	}
	private void UpdateStep_STARTANI()
	{
		CurStep = InternalStep.WAITANI;
	}

	private void UpdateStep_WAITANI()
	{

	}
	/// <summary>
	/// Fires once the animation ends and skips straight to COMPLETE, so the next Update applies the
	/// amounts.
	/// </summary>
	private void OnCompleteAni()
	{
		CurStep = InternalStep.COMPLETE;
	}

	private void UpdateStep_Complete()
	{
		ApplyStatus();
		// NONE makes any further Update return true with no work.
		CurStep = InternalStep.NONE;
	}
}
