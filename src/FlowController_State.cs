/*
 * Runs a small state machine keyed by STATE_ID, where the first state added becomes the initial
 * one. UpdateState, called once per frame, enters the initial state on its first call. It then
 * applies any change queued by ChangeState, calling exit on the old state, resetting the timer and
 * calling enter on the new one. Only after that does it run the current state's update callback
 * and add the frame time.
 */
using UnityEngine;
using System.Collections.Generic;
using common.def;

public class FlowController_State<STATE_ID> where STATE_ID : System.IConvertible
{
	protected class _State
	{
		public STATE_ID id;

		public CallbackEmpty OnEnter;
		public CallbackEmpty OnUpdate;
		public CallbackEmpty OnExit;
	}

	protected Dictionary<STATE_ID, _State> AllState = new Dictionary<STATE_ID, _State>();

	protected _State CurrentState;
	/// <summary>
	/// Seconds spent in the current state; reset to 0 on every transition and by ResetStateNow,
	/// then advanced by Time.deltaTime after each update.
	/// </summary>
	protected float CurrentStateDoingTime;
	
	protected STATE_ID InitStateID;
	/// <summary>
	/// Pending target state, where default(STATE_ID) means no change is pending, so ChangeState to
	/// an id equal to the default value is ignored.
	/// </summary>
	protected STATE_ID NextStateID;
	
	public FlowController_State()
	{
		
	}
	
	public void UpdateState()
	{
		if(CurrentState == null)
		{
			// 현재 State 이 없다(최초실행)
			InitState();
		}
		
		// Update() 되기 전에 ChangeState() 됐는지 체크해서, 바뀌었으면 이전 State 빠져나가며 OnExit() 호출하고
		// 새State 로 진입하며 OnEnter() 호출해준다. (Update() 되려던 OnUpdate() 는 다음 Update() 사이클로 넘어감)
		CheckeAndChangeStateInternal();
		
		if(CurrentState.OnUpdate != null)
		{
			CurrentState.OnUpdate();
		}

		CurrentStateDoingTime += Time.deltaTime;
	}
	
	public void ChangeState(STATE_ID state_id)
	{
		NextStateID = state_id;
		
		if (!AllState.ContainsKey(NextStateID))
		{
			common.log.error ("not found next state name ,{0}", NextStateID.ToString());
		}
	}
	
	public void ResetStateNow()
	{
		if(CurrentState != null && CurrentState.OnExit != null)
		{
			CurrentState.OnExit();
		}

		CurrentStateDoingTime = 0;

		// Clears any queued change so the machine restarts in the initial state instead of
		// switching to the requested one on the next update.
		NextStateID = default(STATE_ID);

		InitState();
	}
	
	public void AddState(STATE_ID state_id, CallbackEmpty OnEnter = null, CallbackEmpty OnUpdate = null, CallbackEmpty OnExit = null)
	{
		if(AllState.ContainsKey(state_id) == true)
		{
			common.log.error("FlowController_State.AddState() : StateName is Already in");
			return;
		}
		
		_State state = new _State();
		state.id = state_id;
		state.OnEnter = OnEnter;
		state.OnUpdate = OnUpdate;
		state.OnExit = OnExit;
		
		AllState.Add(state_id, state);		// 최초추가한 State 이름이 InitState 이름으로 등록되게 되어있음
		
		if(AllState.Count == 1)
		{
			InitStateID = state_id;			// 최초추가한 State 이름이 InitState 로 되어있음
		}
	}
	
	public bool CheckState(STATE_ID state_id)
	{
		if(CurrentState != null)
		{
			return CurrentState.id.Equals(state_id);			// 현재상태의 이름과 파라미터로 넘어온 stateName 을 비교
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

		if(CurrentState.OnEnter != null)
		{
			CurrentState.OnEnter();
		}
	}
	
	void CheckeAndChangeStateInternal()
	{
		if (EqualityComparer<STATE_ID>.Default.Equals(NextStateID, default(STATE_ID)))
		{
			return;
		}
		
		if(CurrentState != null && CurrentState.OnExit != null)
		{
			CurrentState.OnExit();
		}
		
		CurrentState = AllState[NextStateID];

		CurrentStateDoingTime = 0;
		
		NextStateID = default(STATE_ID);
		
		if(CurrentState.OnEnter != null)
		{
			CurrentState.OnEnter();
		}
	}
}
