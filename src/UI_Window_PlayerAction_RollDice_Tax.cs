/*
 * Runs the tax dice roll as a fixed sequence of FlowController_InternalStep steps. Ready waits for
 * the "StartRolling" trigger from OnPointerDown. Rolling waits for "EndRolling", which OnPointerUp
 * sets only after reporting the gauge result. Show then waits 0.1 s, and Hide fades the root panel
 * over 0.5 s. EndAction force-completes the sequence.
 */
using UnityEngine;
using RenneRa.Window;
using common.def;

public class UI_Window_PlayerAction_RollDice_Tax : UI_Window_PlayerAction
{
    public delegate void CallbackUserChoice_RollDiceTax(int dice_no);

    public UIComponent_PlayerAction_RollDiceWindow_Gauge Gauge;

    protected Transform _RootPanel;
    protected Transform _GaugePanel;
    protected Vector3 _PanelOriginScale;

    private CallbackUserChoice_RollDiceTax OnUserChoice_Handler;
    private FlowController_InternalStep FlowControl = new FlowController_InternalStep();

    public UI_Window_PlayerAction_RollDice_Tax()
        : base(WindowID.PLAYERACTION_ROLL_DICE_TAX, false)
    {
        
    }

    protected override void InitWindow()
    {
        // Panels are found by child path, and the gauge scale is recorded before Rolling enlarges
        // it.
        _RootPanel = this.transform.FindChild("Button Panel");
        _GaugePanel = this.transform.FindChild("Button Panel/Gauge Panel");
        _PanelOriginScale = _GaugePanel.localScale;
        

        base.InitWindow();
        MakeFlowStep();
    }

    protected void Update()
    {
        FlowControl.UpdateStep();
    }

    public override void StartAction()
    {
        // Starts at the first added step, Ready.
        FlowControl.PlaySteps(null, false);
        base.StartAction();
    }

    public override void EndAction()
    {
        FlowControl.ForceComplete();
        base.EndAction();
    }

    public void SetUserChoiceHandler(CallbackUserChoice_RollDiceTax OnUserChoice_Handler)
    {
        this.OnUserChoice_Handler = OnUserChoice_Handler;
    }

    public void OnPointerDown()
    {
        FlowControl.SetConditionTrigger("StartRolling");
    }

    public void OnPointerUp()
    {
        // Only a release during Rolling reports a result, so a release in any other step is
        // ignored; the result is reported before the trigger advances the flow.
        if (FlowControl.CurrentStepName == "Rolling") {
            int result = Gauge.EndGaugeValue();
            OnUserChoice_Handler(result);

            FlowControl.SetConditionTrigger("EndRolling");
        }
    }

    /// <summary>
    /// Steps run in the order they are added.
    /// </summary>
    private void MakeFlowStep()
    {
        FlowControl.AddStep_WaitTrigger("Ready", new CallbackEmpty(DoStep_Ready), "StartRolling");
        FlowControl.AddStep_WaitTrigger("Rolling", new CallbackEmpty(DoStep_Rolling), "EndRolling");
        FlowControl.AddStep_WaitTime("Show", null, 0.1f);
        FlowControl.AddStep_WaitTime("Hide", new CallbackEmpty(DoStep_Hide), 0.5f);
    }

    private void DoStep_Ready()
    {
        _RootPanel.GetComponent<CanvasGroup>().alpha = 1f;
        // Resets the gauge scale, so an enlargement from an earlier roll does not carry over.
        _GaugePanel.localScale = _PanelOriginScale;
        
        Gauge.Ready(true);
    }

    private void DoStep_Rolling()
    {
        Gauge.StartRolling();
        _GaugePanel.localScale = 1.2f * _PanelOriginScale;
    }

    private void DoStep_Hide()
    {
        LeanTween.alphaCanvasGroup(_RootPanel.gameObject, 0f, 0.5f).setEase(LeanTweenType.easeOutQuad);
    }

    private void FlowStepComplete()
    {
        AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(WndID, true);
    }

}
