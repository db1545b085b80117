/*
 * Drives a plane prefab's animations through a four-state machine that Update advances every
 * frame. Fly moves it to Flying, which plays the end clip and sound. Once that clip stops, it
 * moves to Complete, which hands PlaneID to the registered callback. Ready plays the start clip
 * and falls through to the looping Idle clip when that clip finishes, and ForceChangeStateIdle
 * jumps straight to the loop. Create instantiates the prefab and attaches it to a parent.
 */
using System;
using UnityEngine;
using Singleton.Data;
using common.def;

public class Airplane : MonoBehaviour
{
	protected Animation _Anim;

	protected CallbackInt _OnComplete;

	private FlowController_State FlowControl = new FlowController_State();

	public int PlaneID
	{
		get;
		protected set;
	}

	private void Awake()
	{
		_Anim = GetComponent<Animation>();
		MakeFlowControl();
	}

	private void Update()
	{
		FlowControl.UpdateState();
	}

	/// <summary>
	/// Register the callback before calling Fly. If no callback is set when Complete is entered,
	/// the plane finishes without notifying anyone.
	/// </summary>
	public void SetHandler_OnComplete(int PlaneID, CallbackInt OnComplete)
	{
		this.PlaneID = PlaneID;
		_OnComplete = OnComplete;
	}

	public void ForceChangeStateIdle()
	{
		FlowControl.ChangeState("Idle");
	}

	public void Fly()
	{
		FlowControl.ChangeState("Flying");
	}

	/// <summary>
	/// States are keyed by string, so every name passed to ChangeState must match one of these
	/// exactly.
	/// </summary>
	private void MakeFlowControl()
	{
		FlowControl.AddState("Ready", StateReady_OnEnter, StateReady_OnUpdate, null);
		FlowControl.AddState("Idle", StateIdle_OnEnter, null, null);
		FlowControl.AddState("Flying", StateFlying_OnEnter, StateFlying_OnUpdate, null);
		FlowControl.AddState("Complete", StateComplete_OnEnter, null, null);
	}

	private void StateReady_OnEnter()
	{
		AnimationUtil.PlayAnimation(_Anim, "PassengerPlane_Start", WrapMode.Once, 1f);
		PlaySound_Map.Play(PlaySound_Map.MapSoundType.AIRPORT_START, false);
	}

	private void StateReady_OnUpdate()
	{
		if (!AnimationUtil.IsPlayingAnimation(_Anim, "PassengerPlane_Start"))
		{
			FlowControl.ChangeState("Idle");
		}
	}

	private void StateIdle_OnEnter()
	{
		AnimationUtil.PlayAnimation(_Anim, "PassengerPlane_Loop", WrapMode.Loop, 1f);
	}

	private void StateFlying_OnEnter()
	{
		AnimationUtil.PlayAnimation(_Anim, "PassengerPlane_End", WrapMode.Once, 1f);
		PlaySound_Map.Play(PlaySound_Map.MapSoundType.AIRPORT_END, false);
	}

	private void StateFlying_OnUpdate()
	{
		if (!AnimationUtil.IsPlayingAnimation(_Anim, "PassengerPlane_End"))
		{
			FlowControl.ChangeState("Complete");
		}
	}

	private void StateComplete_OnEnter()
	{
		if (_OnComplete != null)
		{
			_OnComplete(PlaneID);
		}
	}

	public static Airplane Create(Transform parent)
	{
		string path = "PassengerPlane";
		GameObject original = SingletonData<ResourceMgr>.Instance.Load<GameObject>(ResourceMgr.ResType.MAP_OBJ_BLOCK_ATTACH_OBJECT_PREFAB, path);
		GameObject obj = UnityEngine.Object.Instantiate(original);
		Airplane component = obj.GetComponent<Airplane>();
		// Passing false keeps the prefab's local position, rotation and scale relative to the new
		// parent instead of its world placement.
		obj.transform.SetParent(parent, false);
		return component;
	}
}
