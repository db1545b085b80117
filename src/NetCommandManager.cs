using System;
using System.Collections.Generic;

using common;
using common.def;
using common.logic.game;
using common.protocol;

/// <summary>
/// Queues the game operations and player-action requests the server sends and hands them on in
/// arrival order. ClientGameOperationController runs one operation at a time and drops a second
/// one, so the next command waits until the running operation has released its caller; a command
/// is never started from inside that release, which the controller would reject.
/// </summary>
public class NetCommandManager
{
	private Queue<object> Commands = new Queue<object>();
	private bool IsWaitingOperation = false;
	private DateTime ForceSyncEndTime = DateTime.MinValue;
	private CallbackEmpty OnClearedForReconnect = null;

	public void AddNetCommand_GameOp(g2c.ntf_game_operation msg)
	{
		Commands.Enqueue(msg);
	}

	public void AddNetCommand_PlayerAct(g2c.req_player_action msg)
	{
		Commands.Enqueue(msg);
	}

	/// <summary>
	/// Plays the queued commands at fast speed for the given seconds, so a client that fell behind
	/// catches up with the server.
	/// </summary>
	public void SetForceSyncFastTime(float fast_mode_time)
	{
		ForceSyncEndTime = DateTime.UtcNow + TimeSpan.FromSeconds(fast_mode_time);
	}

	/// <summary>
	/// Drops every command not yet started. OnCleared runs once the operations already running have
	/// finished, so the reentry status is not overwritten by them.
	/// </summary>
	public void ClearForReconnect(CallbackEmpty OnCleared)
	{
		Commands.Clear();
		OnClearedForReconnect = OnCleared;
	}

	public void ProcessNetCommands()
	{
		if (ForceSyncEndTime != DateTime.MinValue)
		{
			// Below one second left the time scale goes back to normal.
			float remain = (float)(ForceSyncEndTime - DateTime.UtcNow).TotalSeconds;
			AbstractGlobalInstance<GameManager>.Get().ControlTimeScale_ForBrokenSyncControl(remain);
			if (remain <= 0f)
				ForceSyncEndTime = DateTime.MinValue;
		}

		if (OnClearedForReconnect != null)
		{
			if (IsWaitingOperation || AbstractGlobalInstance<ClientGameOperationController>.Get().HasRunningOperations())
				return;

			CallbackEmpty OnCleared = OnClearedForReconnect;
			OnClearedForReconnect = null;
			OnCleared();
		}

		// A player action waits behind the operations sent before it; operations sent after it keep
		// running while the action is open.
		while (!IsWaitingOperation && Commands.Count > 0)
		{
			object cmd = Commands.Dequeue();
			g2c.ntf_game_operation op = cmd as g2c.ntf_game_operation;
			if (op != null)
			{
				IsWaitingOperation = true;
				AbstractGlobalInstance<ClientGameOperationController>.Get().DoOperation((GameOperationID)op.game_operation.id, op.game_operation.param_list, OnCompleteOperation, null, op.game_operation.sequence_no);
			}
			else
			{
				AbstractGlobalInstance<ClientGamePlayerActionController>.Get().StartPlayerAction((g2c.req_player_action)cmd);
			}
		}
	}

	private void OnCompleteOperation()
	{
		IsWaitingOperation = false;
	}
}
