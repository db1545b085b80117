/*
 * Pays money to players as a two-step flow. MakeInternalStep queues a wait step, which starts the
 * operation's animation and holds until the callback sets IsAniDone, and then a one-shot step that
 * writes the amounts. ParseParam fills the reason and the list of receivers. IsAniType always
 * returns true, so CheckIgnore always returns false and the animated path is taken.
 */
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOpertation_GiveMoney : ClientGameOperationBase_FlowStep
{
	protected WhatMoney why;
	protected List<TakeGiveMoneyInfo> MoneyInfo_To = new List<TakeGiveMoneyInfo>();

	/// <summary>
	/// Set to true by the animation callback and polled by the wait step.
	/// </summary>
	private bool IsAniDone = false;

	public ClientGameOpertation_GiveMoney()
		: base(GameOperationID.GIVE_MONEY)
	{
	}

	protected override void ParseParam(List<long> Params)
	{
		base.ParseParam(Params);
		MoneyInfo_To.Clear();
		GameOperationParam.ParseParam_GIVE_MONEY(Params, ref why, ref MoneyInfo_To);
	}

	protected override void ResetParamData()
	{
		base.ResetParamData();
		why = WhatMoney.NONE;
		MoneyInfo_To.Clear();
	}

	protected override bool CheckIgnore()
	{
		return !IsAniType();
	}

	private bool IsAniType()
	{
		// Every money reason of this game is given with the animation.
		return true;
	}
	protected override void ApplyStatus()
	{
		base.BeginApplyStatus();
		for (int MoneyInfoIter = 0; MoneyInfoIter < MoneyInfo_To.Count; MoneyInfoIter++)
		{
			GamePlayer player_to = GamePlayerManager.Get().GetPlayer(MoneyInfo_To[MoneyInfoIter].Who);
			// OnChangeMoney receives the player's Money as it reads before CheckAndSetMoney runs
			// for this entry.
			player_to.OnChangeMoney(player_to.Money, MoneyInfo_To[MoneyInfoIter].Money);
			AbstractGlobalInstance<GameManager>.Get().GameStatus.CheckAndSetMoney(
				MoneyInfo_To[MoneyInfoIter].Who,
				MoneyInfo_To[MoneyInfoIter].Money,
				MoneyInfo_To[MoneyInfoIter].TotalMoney);
		}
		base.EndApplyStatus();
	}

	protected override void ApplyStatusForIgnore()
	{
		ApplyStatus();
	}
	protected override void MakeInternalStep()
	{
		
		FlowControl.AddStep_WaitCondition( "PlayAniGiveMoney", DoStep_PlayAniGiveMoney, CheckCondition_PlayAniGiveMoney);
		FlowControl.AddStep_OneShot( "ApplyGameStatus", DoStep_ApplyGameStatus);

	}

	private void DoStep_PlayAniGiveMoney()
	{
		// Cleared before the animation starts, so a reused instance waits for its own callback
		// rather than a stale true.
		IsAniDone = false;
		GameUI.Get().PlayGameOperationAni(ID, CopyParams, OnAniDone);
	}
	private void OnAniDone()
	{
		IsAniDone = true;
	}
	private bool CheckCondition_PlayAniGiveMoney()
	{
		return IsAniDone;
	}
	private void DoStep_ApplyGameStatus()
	{
		ApplyStatus();
	}
}
