/*
 * Tracks airplane objects on an airplane block, one per arriving player, each matched by PlaneID
 * to the player's team color index. A player's arrival creates a plane, leaving makes every plane
 * with that index fly, and cancel or the plane's completion callback destroys them. The first
 * status update after load or restart rebuilds planes for the current passengers in idle state.
 */
using UnityEngine;
using System.Collections.Generic;

using common;


public class BlockAirplane : BlockBase
{
	#region member
	protected List<Airplane>			AllAirplanes = new List<Airplane>();
	/// <summary>
	/// True until the first CheckAndUpdateStatus rebuilds passenger planes; OnRestartGame sets it
	/// back.
	/// </summary>
	private bool IsFirstStatusUpdate = true;
	#endregion
	

	#region logic
	public void OnPlayerArriveAirplane(long Who)
	{
		MakeAirplane(false, Who);
	}
	
	public void OnPlayerLeaveAirplane(long Who)
	{
		FlyAirplane(Who);
	}

	private void MakeAirplane(bool IsApplyBlockStatus, long PlayerID)
	{
		Airplane NewAirplane = Airplane.Create(GetAttachPos(BlockBase.AttachPos.BUILDING));

		int TeamIndex = (int)AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(PlayerID).TeamColor;
		// Registers DestroyAirplane as the completion callback with the team index, the same value
		// that FlyAirplane and DestroyAirplane compare against PlaneID.
		NewAirplane.SetHandler_OnComplete(TeamIndex, DestroyAirplane);

		if(IsApplyBlockStatus == true)
		{
			NewAirplane.ForceChangeStateIdle();
		}

		AllAirplanes.Add(NewAirplane);
	}

	private void FlyAirplane(long Who)
	{
		int TeamIndex = (int)AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(Who).TeamColor;

		for(int i = 0; i < AllAirplanes.Count; ++i)
		{
			if(AllAirplanes[i].PlaneID == TeamIndex)
			{
				AllAirplanes[i].Fly();
			}
		}
	}

	public void CancleAirplane(long Who)
	{
		int TeamIndex = (int)AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(Who).TeamColor;
		DestroyAirplane(TeamIndex);
	}

	// Airplane에서 불리는 함수...
	private void DestroyAirplane(int PlaneID)
	{
		bool isAnythingRemoved = false;
		// Walks backwards so RemoveAt never shifts an element that has not been visited yet; an
		// error is logged only when no plane matched.
		for(int i = AllAirplanes.Count - 1; i >= 0; --i)
		{
			if(AllAirplanes[i].PlaneID == PlaneID)
			{
				Destroy(AllAirplanes[i].gameObject);
				AllAirplanes.RemoveAt(i);
				isAnythingRemoved = true;
			}
		}

		if(isAnythingRemoved == false)
		{
			common.log.error("DestroyAirplane() ==> Not Removed Airplane");
		}
	}

	protected override void CheckAndUpdateStatus()
	{
		if(IsFirstStatusUpdate == true)
		{
			List<long> passenger = new List<long>();
			int passengerCount = AbstractGlobalInstance<GamePlayerManager>.Get().GetAirplanePassengers(ref passenger);
			for(int i = 0, n = passenger.Count; i < n; ++i)
			{
				MakeAirplane(true, passenger[i]);
			}

			IsFirstStatusUpdate = false;
		}
		
		base.CheckAndUpdateStatus();
	}
	
	public override void OnRestartGame()
	{
		base.OnRestartGame();

		for(int i = AllAirplanes.Count - 1; i >= 0; --i)
		{
			Destroy(AllAirplanes[i].gameObject);
			AllAirplanes.RemoveAt(i);
		}
		
		IsFirstStatusUpdate = true;
	}
	#endregion
}
