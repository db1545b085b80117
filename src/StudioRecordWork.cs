/*
 * Drives the studio's on-air decoration as a state machine ticked every frame. Ready hides the
 * root; Appear and Gate play a one-shot animation with a sound and then return to Idle, which
 * loops; Disappear plays its one-shot animation and stays there. Player arrival and departure pick
 * the next state from the studio player count, and SetInitState chooses Idle or Ready directly.
 */
using UnityEngine;
using common.def;

public class StudioRecordWork : BlockAttachObject
{
	#region create
	public static StudioRecordWork Create(BlockBase OwnerBlock)
	{
		const string ObjResName = "StudioOnair"; // 리소스 이름
		GameObject FountainPrefab = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<GameObject>(ResourceMgr.ResType.MAP_OBJ_BLOCK_ATTACH_OBJECT_PREFAB, ObjResName);
		GameObject FountainObj = Object.Instantiate(FountainPrefab);
		// Parents under the owner's building attach point with worldPositionStays false, so the
		// prefab's local transform is kept.
		FountainObj.transform.SetParent(OwnerBlock.GetAttachPos(BlockBase.AttachPos.BUILDING), false);

		StudioRecordWork Fountain = FountainObj.GetComponent<StudioRecordWork>();
		Fountain.SetOwnerBlock(OwnerBlock);
		Fountain.ControlAllSpriteDepth();
		return Fountain;
	}
	#endregion

	#region member
	protected Animation _Anim;
	protected Transform _Root;

	const string IDLE_ANI_NAME = "Stuido_Idle";
	const string APPEAR_ANI_NAME = "Studio_Appear";
	const string DISAPPEAR_ANI_NAME = "Studio_Disappear";
	const string GATE_ANI_NAME = "Studio_Gate";
	#endregion

	/// <summary>
	/// The Root child and its Animation must be found here, since every state callback uses _Root
	/// or _Anim.
	/// </summary>
	protected override void InitBlockAttachObject()
	{
		_Root = transform.FindChild("Root");
		_Anim = _Root.GetComponent<Animation>();

		MakeFlowControl();
		
		base.InitBlockAttachObject();
	}


	#region flow control
	private FlowController_State FlowController = new FlowController_State();

	private void Update() 
	{
		FlowController.UpdateState();
	}

	public void SetInitState(bool isPlayerOnStuido)
	{
		if(isPlayerOnStuido)
		{
			FlowController.ChangeState("Idle");
		}
		else
		{
			FlowController.ChangeState("Ready");
		}
	}

	public void OnArrivalPlayerToStuido()
	{
		// A count of exactly 1 plays the full appear animation; any other count plays the gate
		// animation.
		int studioPlayerCount = AbstractGlobalInstance<GamePlayerManager>.Get().GetStudioPlayerCount();
		if(studioPlayerCount == 1)
		{
			FlowController.ChangeState("Appear");
		}
		else
		{
			FlowController.ChangeState("Gate");
		}
	}

	public void OnLeavePlayerFromStuido()
	{
		// Count 1 plays disappear, counts above 1 play the gate, and 0 or less leaves the state
		// unchanged.
		int studioPlayerCount = AbstractGlobalInstance<GamePlayerManager>.Get().GetStudioPlayerCount();
		if(studioPlayerCount == 1)
		{
			FlowController.ChangeState("Disappear");
		}
		else if(studioPlayerCount > 1)
		{
			FlowController.ChangeState("Gate");
		}
	}

	private void MakeFlowControl()
	{
		// Registers states by name; ChangeState calls elsewhere must use these exact strings.
		FlowController.AddState("Ready",
			OnEnter: new CallbackEmpty(StateReady_OnEnter),
			OnUpdate: null,
			OnExit: new CallbackEmpty(StateReady_OnExit)
		);

		FlowController.AddState("Appear",
			OnEnter: new CallbackEmpty(StateAppear_OnEnter),
			OnUpdate: new CallbackEmpty(StateAppear_OnUpdate),
			OnExit: null
		);

		FlowController.AddState("Idle",
			OnEnter: new CallbackEmpty(StateIdle_OnEnter),
			OnUpdate: null,
			OnExit: null
		);

		FlowController.AddState("Gate",
			OnEnter: new CallbackEmpty(StateGate_OnEnter),
			OnUpdate: new CallbackEmpty(StateGate_OnUpdate),
			OnExit: null
		);

		FlowController.AddState("Disappear",
			OnEnter: new CallbackEmpty(StateDisappear_OnEnter),
			OnUpdate: null,
			OnExit: null
		);
	}

	private void StateReady_OnEnter()
	{
		_Root.gameObject.SetActive(false);	
	}

	private void StateReady_OnExit()
	{
		// Leaving Ready re-shows the root so the next state's animation is visible.
		_Root.gameObject.SetActive(true);	
	}

	private void StateAppear_OnEnter()
	{
		AnimationUtil.PlayAnimation(_Anim, APPEAR_ANI_NAME, WrapMode.Once, 1.0f);
		PlaySound_Map.Play(PlaySound_Map.MapSoundType.STUDIO_APPEAR);
	}

	/// <summary>
	/// Polled each frame; once the one-shot appear animation stops, the studio settles into the
	/// looping idle.
	/// </summary>
	private void StateAppear_OnUpdate()
	{
		bool isPlaying = AnimationUtil.IsPlayingAnimation(_Anim, APPEAR_ANI_NAME);
		if(isPlaying == false)
		{
			FlowController.ChangeState("Idle");
		}
	}

	private void StateIdle_OnEnter()
	{
		AnimationUtil.PlayAnimation(_Anim, IDLE_ANI_NAME, WrapMode.Loop, 1.0f);
	}

	private void StateGate_OnEnter()
	{
		AnimationUtil.PlayAnimation(_Anim, GATE_ANI_NAME, WrapMode.Once, 1.0f);
		PlaySound_Map.Play(PlaySound_Map.MapSoundType.STUDIO_GATE);
	}

	private void StateGate_OnUpdate()
	{
		bool isPlaying = AnimationUtil.IsPlayingAnimation(_Anim, GATE_ANI_NAME);
		if(isPlaying == false)
		{
			FlowController.ChangeState("Idle");
		}
	}

	/// <summary>
	/// Disappear has no update callback, so it stays until another ChangeState call.
	/// </summary>
	private void StateDisappear_OnEnter()
	{
		AnimationUtil.PlayAnimation(_Anim, DISAPPEAR_ANI_NAME, WrapMode.Once, 1.0f);
		PlaySound_Map.Play(PlaySound_Map.MapSoundType.STUDIO_DISAPPEAR);
	}
	#endregion
}
