/*
 * A tutorial speech bubble whose visibility is driven by a small state machine stepped in Update.
 * START plays the intro clip and, once it ends, LOOP plays a looping idle clip until CloseAnim is
 * called. END then plays the outro clip and moves to CLOSED, whose enter handler does nothing.
 */
using Singleton.Data;
using UnityEngine;
using UnityEngine.UI;

public class UIComponent_Tutorial_SpeechBubble : MonoBehaviour
{
    private enum StateID
    {
        NONE = 0,
        CLOSED = 1,
        START = 2,
        LOOP = 3,
        END = 4,
    }

    private const string ANI_NAME_START = "Tutorial_SpeechBubble_Start";
    private const string ANI_NAME_LOOP = "Tutorial_SpeechBubble_Loop";
    private const string ANI_NAME_END = "Tutorial_SpeechBubble_End";

    protected Text SpeechBubbleText;
    protected Animation SpeechBubbleAnim;
    private FlowController_State<StateID> FlowControl = new FlowController_State<StateID>();

    void Awake()
    {
        this.SpeechBubbleAnim = GetComponent<Animation>();
        // The Animation and the Text are both read from this same GameObject.
        this.SpeechBubbleText = GetComponent<Text>();

        MakeFlowControl();
    }

    void Update()
    {
        this.FlowControl.UpdateState();
    }

    public void StartAnim()
    {
        // Can be called in any state, so it restarts from the intro clip.
        this.FlowControl.ChangeState(StateID.START);
    }

    public void CloseAnim()
    {
        // END plays its clip and then moves itself to CLOSED.
        this.FlowControl.ChangeState(StateID.END);
    }

    public void SetText(string message)
    {
        // The message is used as a localization key, not shown as literal text.
        this.SpeechBubbleText.text = SingletonData<Localization>.Instance.GetLocalizeStr(message);
    }

    static public UIComponent_Tutorial_SpeechBubble CreateComponenet(Transform transform)
    {
        GameObject cachePrefab = UIUtility.CreateComponent_Ingame("UIComponent_Tutorial_SpeechBubble");

        GameObject clone = GameObject.Instantiate(cachePrefab);
        clone.transform.localScale = cachePrefab.transform.localScale;
        clone.transform.localPosition = Vector3.zero;
        clone.transform.SetParent(transform, false);

        // Returned inactive; the caller activates it before StartAnim so that Update runs.
        clone.SetActive(false);

        return clone.GetComponent<UIComponent_Tutorial_SpeechBubble>();
    }

    private void MakeFlowControl()
    {
        this.FlowControl.AddState(StateID.CLOSED, this.StateClosed_OnEnter, null, null);
        this.FlowControl.AddState(StateID.START, this.StateStart_OnEnter, this.StateStart_OnUpdate, null);
        // LOOP has no update handler, so it stays until StartAnim or CloseAnim changes the state.
        this.FlowControl.AddState(StateID.LOOP, this.StateLoop_OnEnter, null, null);
        this.FlowControl.AddState(StateID.END, this.StateEnd_OnEnter, this.StateEnd_OnUpdate, null);
    }

    private void StateClosed_OnEnter()
    {
    }

    private void StateStart_OnEnter()
    {
        AnimationUtil.PlayAnimation(this.SpeechBubbleAnim, ANI_NAME_START, WrapMode.Once, 1.0f);
    }

    private void StateStart_OnUpdate()
    {
        // Polled every frame until the intro clip ends, then LOOP takes over.
        if (false == AnimationUtil.IsPlayingAnimation(this.SpeechBubbleAnim, ANI_NAME_START))
        {
            this.FlowControl.ChangeState(StateID.LOOP);
        }
    }

    private void StateLoop_OnEnter()
    {
        AnimationUtil.PlayAnimation(this.SpeechBubbleAnim, ANI_NAME_LOOP, WrapMode.Loop, 1.0f);
    }

    private void StateEnd_OnEnter()
    {
        AnimationUtil.PlayAnimation(this.SpeechBubbleAnim, ANI_NAME_END, WrapMode.Once, 1.0f);
    }

    private void StateEnd_OnUpdate()
    {
        if (false == AnimationUtil.IsPlayingAnimation(this.SpeechBubbleAnim, ANI_NAME_END))
        {
            this.FlowControl.ChangeState(StateID.CLOSED);
        }
    }
}
