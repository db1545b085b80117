/*
 * Plays a short reward animation after a gold or gem store purchase. PlayAni places the window,
 * sets the goods icon and starts a state machine that Update steps each frame. The
 * MAKE_MOVING_OBJS state fades the window frame out over two seconds and spawns one flying goods
 * object aimed at the lobby's gold or gem display. After one update it moves to CHECK_ALL_ARRIVED,
 * which just waits two seconds; COMPLETE then destroys the spawned objects, returns to READY and
 * hides the window. InitWindow must run before PlayAni, because it links the components and
 * registers the states.
 */
using UnityEngine;
using UnityEngine.UI;

using System;
using Random = UnityEngine.Random;

using Database;
using GameData;

public class UI_Window_RelatedStore_Getting_Goods : WindowOutGame
{
	enum StateID
	{
		NONE = 0,
		READY,
		MAKE_MOVING_OBJS,
		CHECK_ALL_ARRIVED,
		COMPLETE,
	}

	FlowController_State<StateID> FlowControl = new FlowController_State<StateID>();

	public GameObject Prefab_Gold;
	public GameObject Prefab_Gem;

	protected UILinker Linker;
	protected Transform trFromPos;

	/// <summary>
	/// Parent of the spawned objects; COMPLETE destroys all of its children.
	/// </summary>
	protected Transform trMovingObjRoot;

	protected GDE_GoodsType GoodsType;
	protected CanvasGroup WindowFrame;
	/// <summary>
	/// Seconds left in CHECK_ALL_ARRIVED, counted down by frame time.
	/// </summary>
	private float WaitTime;

	public UI_Window_RelatedStore_Getting_Goods() : base(RenneRa.Window.WindowID.RELATED_STORE_WINDOW_GETTING_GOODS, true)
	{
	}

	// 초기화를 수행해주세여.
	protected override void InitWindow()
	{
		Linker = GetComponent<UILinker>();
		Linker.LinkAllComponent();

		trFromPos = Linker.GetLinked_Image("Goods").transform;
		trMovingObjRoot = transform.FindChild("MovingObjects").transform;

		WindowFrame = transform.FindChild("Window_Frame").GetComponent<CanvasGroup>();

		this.MakeFlowState();
	}

	// Update is called once per frame
	public void Update ()
	{
		FlowControl.UpdateState();
	}

	/// <summary>
	/// vPos moves both the spawn root and the frame; a shop item that is neither gold nor gem only
	/// logs an error, and the state stays unchanged.
	/// </summary>
	public void PlayAni(int ShopID, long Amount, Vector3 vPos)
	{
		trMovingObjRoot.position = vPos;
        WindowFrame.transform.position = vPos;

		var shopData = common.util.singleton<common.GameDB>.instance.FindShop(ShopID);
		if (shopData.GoodsType == GDE_GoodsType.GDE_GT_Dia || shopData.GoodsType == GDE_GoodsType.GDE_GT_Gold)
		{
			var SpriteData = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_STORE, shopData.Icon);
			Helper_Linker.SetSprite(Linker, "Goods", SpriteData);

            GoodsType = shopData.GoodsType;

			FlowControl.ChangeState(StateID.MAKE_MOVING_OBJS);
		}
		else
		{
			common.log.error("UI_Window_RelatedStore_Getting_Goods.PlayUIAni() ==> Use Only Gold or Gem !!");
		}
	}

	void MakeMovingObject()
	{
		// Used as the target when no lobby anchor is found: 3000 units straight above this window.
		Vector3 TargetPos = this.transform.position + Vector3.up * 3000.0f;
		if (GoodsType == GDE_GoodsType.GDE_GT_Gold)
		{
			var Trans = TransfromRef.Find ("Lobby_Gold");
			if (Trans != null) {
				TargetPos = Trans.transform.position;
			}
		}
		else if (GoodsType == GDE_GoodsType.GDE_GT_Dia)
		{
			var Trans = TransfromRef.Find ("Lobby_Gem");
			if (Trans != null) {
				TargetPos = Trans.transform.position;
			}
		}
	
		// Any type other than gold takes the gem prefab; PlayAni lets only gold and gem reach this
		// point.
		var objPrefab = GoodsType == GDE_GoodsType.GDE_GT_Gold ? Prefab_Gold : Prefab_Gem;

		GameObject MovingObj = Instantiate(objPrefab);
		MovingObj.transform.position = trFromPos.position;
		MovingObj.transform.localScale = Vector3.one;
		MovingObj.transform.SetParent(trMovingObjRoot, false);

		GraphicComponent_PaticleMoveTarget Particle = MovingObj.GetComponent<GraphicComponent_PaticleMoveTarget>();
		Particle.SetTargetPos(TargetPos);
	}

	private void MakeFlowState()
	{
		FlowControl.AddState(StateID.READY, null, null, null);

		FlowControl.AddState(StateID.MAKE_MOVING_OBJS, StateMakeMovingObjs_OnEnter, 
		                     StateMakeMovingObjs_OnUpdate, null);

		FlowControl.AddState(StateID.CHECK_ALL_ARRIVED, StateCheckAllArrived_OnEnter,
		                     StateCheckAllArrived_OnUpdate, null);

		FlowControl.AddState(StateID.COMPLETE, StateComplete_OnEnter, null, null);
	}

	void StateMakeMovingObjs_OnEnter()
	{
        WindowFrame.alpha = 1.0f;
        LeanTween.alphaCanvasGroup(WindowFrame.gameObject, 0.0f, 2.0f);

		MakeMovingObject();
	}
	
	/// <summary>
	/// Leaves after the first update, so each PlayAni spawns exactly one object.
	/// </summary>
	void StateMakeMovingObjs_OnUpdate()
	{
        FlowControl.ChangeState(StateID.CHECK_ALL_ARRIVED);
	}

	void StateCheckAllArrived_OnEnter()
	{
		WaitTime = 2.0f;
	}
	
	void StateCheckAllArrived_OnUpdate()
	{
		WaitTime -= Time.deltaTime;

		// At 60 fps this is roughly 120 frames before COMPLETE.
		if(WaitTime < 0.0f)
			FlowControl.ChangeState(StateID.COMPLETE);
	}
	
	void StateComplete_OnEnter()
	{
		for (int iIndex = trMovingObjRoot.childCount - 1; iIndex >= 0; --iIndex)
		{
			Destroy(trMovingObjRoot.GetChild(iIndex).gameObject);
		}

		// READY has no handlers, so the machine idles until the next PlayAni.
		FlowControl.ChangeState(StateID.READY);
		HideWindow(true);
	}
}
