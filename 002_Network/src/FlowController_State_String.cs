using UnityEngine;
using System.Collections.Generic;
using common.def;

/// <summary>
/// FlowController_State with string state ids. The first state added is the init state; a
/// ChangeState takes effect at the next UpdateState (OnExit of the old, then OnEnter of the new).
/// </summary>
public class FlowController_State
{
	protected class _State
	{
		public string id;

		public CallbackEmpty OnEnter;
		public CallbackEmpty OnUpdate;
		public CallbackEmpty OnExit;
	}

	protected Dictionary<string, _State> AllState = new Dictionary<string, _State>();

	protected _State CurrentState;
	protected float CurrentStateDoingTime;

	protected string InitStateID;
	protected string NextStateID;

	public void UpdateState()
	{
		if (CurrentState == null)
		{
			InitState();
		}

		CheckeAndChangeStateInternal();

		if (CurrentState.OnUpdate != null)
		{
			CurrentState.OnUpdate();
		}

		CurrentStateDoingTime += Time.deltaTime;
	}

	public void ChangeState(string state_id)
	{
		NextStateID = state_id;

		if (!AllState.ContainsKey(NextStateID))
		{
			common.log.error("not found next state name ,{0}", NextStateID);
		}
	}

	public void AddState(string state_id, CallbackEmpty OnEnter = null, CallbackEmpty OnUpdate = null, CallbackEmpty OnExit = null)
	{
		if (AllState.ContainsKey(state_id))
		{
			common.log.error("FlowController_State.AddState() : StateName is Already in");
			return;
		}

		_State state = new _State();
		state.id = state_id;
		state.OnEnter = OnEnter;
		state.OnUpdate = OnUpdate;
		state.OnExit = OnExit;

		AllState.Add(state_id, state);

		if (AllState.Count == 1)
		{
			InitStateID = state_id;
		}
	}

	public bool CheckState(string state_id)
	{
		if (CurrentState != null)
		{
			return CurrentState.id == state_id;
		}
		return false;
	}

	public float GetCurrentStateDoingTime()
	{
		return CurrentStateDoingTime;
	}

	void InitState()
	{
		CurrentState = AllState[InitStateID];
		CurrentStateDoingTime = 0;

		if (CurrentState.OnEnter != null)
		{
			CurrentState.OnEnter();
		}
	}

	void CheckeAndChangeStateInternal()
	{
		if (NextStateID == null)
		{
			return;
		}

		if (CurrentState.OnExit != null)
		{
			CurrentState.OnExit();
		}

		CurrentState = AllState[NextStateID];
		CurrentStateDoingTime = 0;
		NextStateID = null;

		if (CurrentState.OnEnter != null)
		{
			CurrentState.OnEnter();
		}
	}
}
