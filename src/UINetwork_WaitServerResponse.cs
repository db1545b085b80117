/*
 * Shows a wait indicator on the topmost canvas, run by a Ready/Show/Hide flow controller that
 * Update ticks each frame. Show, when not already showing, activates the root fully transparent
 * and makes it opaque only after more than a second in Show, so short waits never appear. Hide has
 * an effect only from Show, and the Hide state switches to Ready on its first update, deactivating
 * the root.
 */
using UnityEngine;
using UnityEngine.UI;
using common.def;


public class UINetwork_WaitServerResponse : AbstractGlobalInstance<UINetwork_WaitServerResponse>
{
    protected FlowController_State FlowContoller    = new FlowController_State();

    protected CanvasGroup _AlphaGroup               = null;
	protected Transform _Root                       = null;

    private float _updatetime_Show                  = 0.0f;

    void Awake()
    {
		_Root = transform.FindChild("Root");

		_AlphaGroup = transform.FindChild("Root").GetComponent<CanvasGroup>();

        MakeFlowContoller();
    }

    void Update()
    {
        FlowContoller.UpdateState();
    }

    public void Show()
    {
        // Because of this guard, repeated Show calls while already showing leave the running timer
        // alone instead of calling ChangeState again.
        if (false == FlowContoller.CheckState("Show"))
        {
		    FlowContoller.ChangeState("Show");
        }
    }

    public void Hide()
    {
        // Calling Hide in Ready or Hide does nothing.
        if (true == FlowContoller.CheckState("Show"))
        {
            FlowContoller.ChangeState("Hide");
        }
    }

    public static void CreateInstance()
    {
        if (null == AbstractGlobalInstance<UINetwork_WaitServerResponse>.Get())
        {
            Transform parent = MostTopWindowRoot.CheckAndCreateMostTopWindowCanvas();

			GameObject prefab = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<GameObject>(ResourceMgr.ResType.USE_RESDIR_BEGIN, "UINetwork_WaitServerResponse");
            GameObject go = GameObject.Instantiate<GameObject>(prefab);
            go.transform.localPosition = Vector3.zero;
            go.transform.SetParent( parent , false );
            go.transform.localScale = Vector3.one;
        }
    }


    #region FlowController

    private void MakeFlowContoller()
    {
        FlowContoller.AddState("Ready", new CallbackEmpty(StateReady_OnEnter), null, null);
        FlowContoller.AddState("Show", new CallbackEmpty(StateShow_OnEnter), new CallbackEmpty(StateShow_OnUpdate), null);
        FlowContoller.AddState("Hide", null, new CallbackEmpty(StateHide_OnUpdate), null);
    }

    private void StateReady_OnEnter()
    {
        _Root.gameObject.SetActive(false);
    }

    private void StateShow_OnEnter()
    {
        _Root.gameObject.SetActive(true);

        _AlphaGroup.alpha       = 0.0f;
        _updatetime_Show        = 0.0f;
    }

    private void StateShow_OnUpdate()
    {
        _updatetime_Show        += Time.deltaTime;

        // Example: a wait that is hidden at 0.8 seconds is never seen, and at exactly 1.0 the root
        // is still transparent because the test is strictly greater.
        if (_updatetime_Show > 1.0f) //1초 이후 나타나기
        {
            _AlphaGroup.alpha = 1.0f;
        }
    }

    private void StateHide_OnUpdate()
    {
        // There is no fade here; the alpha is left as it is, and the next Show resets it to 0.
        FlowContoller.ChangeState("Ready");
    }
    #endregion
}
