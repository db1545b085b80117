/// <summary>
/// UI_Window_HUD_PlayerTooltip
/// </summary>
public class UI_Window_HUD_PlayerTooltip : WindowInGame {
    protected UIComponent_HUD_PlayerTollipWindow_ContentBox CompTooltipContentBox;

    /// <summary>
    /// Both delays are read only once, in MakeFlowControl during InitWindow, and floats are passed
    /// by value, so changing these fields later does not alter the registered steps.
    /// </summary>
    public float RemainTimeShowWait;
    public float RemainTimeHideWait;

    /// <summary>
    /// Holds the ordered steps that run after each ShowPlayerTooltip call: a delay, the show step
    /// with its hold time, and the hide step.
    /// </summary>
    private FlowController_InternalStep FlowControl = new FlowController_InternalStep();

    //------------------------------------------------------------------------------------------------
    // public

    public UI_Window_HUD_PlayerTooltip() : base(RenneRa.Window.WindowID.HUD_PLAYER_TOOLTIP, false) {
    }

    protected override void InitWindow() {
        CompTooltipContentBox = UIComponent_HUD_PlayerTollipWindow_ContentBox.CreateComponent(transform);
        // The steps are registered before base.InitWindow runs.
        MakeFlowControl();
        base.InitWindow();
    }

    private void Update() {
        FlowControl.UpdateStep();
    }

    public void ShowPlayerTooltip(long who, common.logic.game.SystemMessageID msgID) {
        // The box is hidden while its content is set and is made visible again by the show step.
        CompTooltipContentBox.gameObject.SetActive(false);
        CompTooltipContentBox.SetTooltip(who, msgID);

        FlowControl.PlaySteps(null, false);
    }

    #region Sub Routine
    private void MakeFlowControl() {
        FlowControl.AddStep_WaitTime("ShowDelayUI", null, RemainTimeShowWait);
        // DoStep_Show is paired with a wait of RemainTimeHideWait, so this value controls how long
        // the tooltip stays up before HideUI.
        FlowControl.AddStep_WaitTime("ShowUI", DoStep_Show, RemainTimeHideWait);
        FlowControl.AddStep_OneShot("HideUI", DoStep_Hide);
    }

    private void DoStep_Show() {
        CompTooltipContentBox.gameObject.SetActive(true);
    }

    private void DoStep_Hide() {
        CompTooltipContentBox.gameObject.SetActive(false);

        // The tooltip window is closed through the window manager after its content box is hidden.
        AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(WndID, true);
    }
    #endregion
}
