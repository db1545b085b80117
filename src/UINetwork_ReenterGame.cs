/*
 * Shows a reconnect notice on the topmost canvas through a three-state flow controller that Update
 * ticks every frame. Show enters the Show state, which activates the root, sets the localized
 * message and pulses the window's alpha. Hide fades the alpha out and then switches to Ready,
 * which deactivates the root. Awake must find Root, Root/Window and its Message child before any
 * state runs.
 */
using UnityEngine;
using UnityEngine.UI;
using common.def;

public class UINetwork_ReenterGame : AbstractGlobalInstance<UINetwork_ReenterGame>
{
    protected FlowController_State FlowContoller = new FlowController_State();

    protected CanvasGroup _AlphaGroup = null;
    protected Text _MessageTxt = null;
	protected Transform _Root = null;

    private float _updatetime_Show = 0.0f;

    void Awake()
    {
		_Root = transform.FindChild("Root");

		_AlphaGroup = transform.FindChild("Root/Window").GetComponent<CanvasGroup>();
        _MessageTxt = transform.FindChild("Root/Window/Message").GetComponent<Text>();

        MakeFlowContoller();
    }

    void Update()
    {
        FlowContoller.UpdateState();
    }

    public void Show()
    {
        FlowContoller.ChangeState("Show");
    }

    public void Hide()
    {
        FlowContoller.ChangeState("Hide");
    }

    public static void CreateInstance()
    {
        if (null == AbstractGlobalInstance<UINetwork_ReenterGame>.Get())
        {
            Transform parent = MostTopWindowRoot.CheckAndCreateMostTopWindowCanvas();

			GameObject prefab = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<GameObject>(ResourceMgr.ResType.USE_RESDIR_BEGIN, "UINetwork_ReenterGame");
            GameObject go = GameObject.Instantiate<GameObject>(prefab);
            go.transform.localPosition = Vector3.zero;
            go.transform.SetParent(parent , false );
            go.transform.localScale = Vector3.one;
        }
    }


    #region FlowController

    private void MakeFlowContoller()
    {
        FlowContoller.AddState("Ready", new CallbackEmpty(StateReady_OnEnter), null, null);
        FlowContoller.AddState("Show", new CallbackEmpty(StateShow_OnEnter), new CallbackEmpty(StateShow_OnUpdate), null);
        // Hide has no enter callback, so the root stays active and the message stays in place
        // while the alpha fades.
        FlowContoller.AddState("Hide", null, new CallbackEmpty(StateHide_OnUpdate), null);
    }

    private void StateReady_OnEnter()
    {
        _Root.gameObject.SetActive(false);
    }

    private void StateShow_OnEnter()
    {
        _Root.gameObject.SetActive(true);

        _MessageTxt.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CONNECTION_RELOAD"); 
        _AlphaGroup.alpha = 1.0f;
        // The pulse timer starts at 0.5, so on the first update the alpha drops from 1.0 to about
        // 0.75.
        _updatetime_Show = 0.5f;
    }

    private void StateShow_OnUpdate()
    {
        _updatetime_Show += Time.deltaTime;
        // PingPong keeps the alpha between 0.5 and 1.0 over a two-second cycle: t=1.0 gives 1.0,
        // t=1.5 gives 0.75, t=2.0 gives 0.5.
        _AlphaGroup.alpha = Mathf.PingPong(_updatetime_Show, 1.0f) * 0.5f + 0.5f;
    }

    private void StateHide_OnUpdate()
    {
        // The alpha falls one unit per second from wherever the pulse left it, so from 1.0 it
        // reaches 0.1 after about 0.9 seconds, and Ready then hides the root.
        _AlphaGroup.alpha -= Time.deltaTime;
        if (_AlphaGroup.alpha <= 0.1)
        {
            FlowContoller.ChangeState("Ready");
        }
    }
    #endregion
}
