/*
 * Asks the player to choose a grade for upgrading a concert hall on a nation block. One grade
 * sub-window is also told why the arena and dome options may be unavailable. SetWindowdata stores
 * the block and both reasons and shows the nation name, and StartAction passes them on and opens
 * the sub-window. Upgrade reports YES with the chosen grade. Cancel, Close, and Escape outside the
 * tutorial report NO with grade 0.
 */
using UnityEngine;

using common.util;
using common.logic.game;


using RenneRa.Window;


public class UI_Window_PlayerAction_Upgrade_ConcertHall : UI_Window_PlayerAction
{
    public delegate void CallbackUserChoice_UpgradeConcertHall(UserSelectionID selection, GDE_ConcertHallGrade grade);

    protected UILinker Linker;

    protected BlockNation NationBolck;
    
    protected GDE_ConcertHallGrade SelectedGrade;

    protected UI_SubWindow_SelectUpgradeConcertHallGrade SubWindow_SelectGrade;

    /// <summary>
    /// This window only stores these; StartAction passes them to the sub-window unchanged.
    /// </summary>
    protected WhyCantBuild Arena_Reason;
    protected WhyCantBuild Dome_Reason;

    private CallbackUserChoice_UpgradeConcertHall OnUserChoice_Handler;

    // Constructor
    public UI_Window_PlayerAction_Upgrade_ConcertHall()
        : base(WindowID.PLAYERACTION_UPGRADE_CONCERTHALL, false) { }

    protected override void InitWindow()
    {
        Linker = GetComponent<UILinker>();
        Linker.LinkAllComponent();

        SubWindow_SelectGrade = UI_SubWindow_SelectUpgradeConcertHallGrade.CreateSubWindow(transform);
        SubWindow_SelectGrade.CloseSubWindow();

        base.InitWindow();
    }

    public override void ShowWindow(bool isAnimation)
    {
        // Escape is routed here only while the window is shown, matching the removal in
        // HideWindow.
        WindowEscapeMgr.Instance.AddEscapeWindow(OnEscape_Cancle);

        base.ShowWindow(isAnimation);
    }

    public override void HideWindow(bool isAnimation)
    {
        WindowEscapeMgr.Instance.RemoveEscapeWindow(OnEscape_Cancle);

        base.HideWindow(isAnimation);
    }

    void OnEscape_Cancle()
    {
        if (false == SceneSharedData.Instance.IsTutorial)
        {
            // Grade 0 is passed as the enum value for NO; SelectedGrade is not touched.
            OnUserChoice_Handler(UserSelectionID.NO, 0);
        }
    }

    public void SetWindowdata(BlockNation block, WhyCantBuild arenaReason, WhyCantBuild domeReason)
    {
        NationBolck = block;

        Arena_Reason = arenaReason;
        Dome_Reason = domeReason;

        SetupComponent();
    }

    protected void SetupComponent()
    {
        if (null == NationBolck)
        {
            return;
        }

        GDS_ClientDefine.GDS_Block db = NationBolck.GetDB();

        if (null != db)
        {
            string nationName = UIUtility.GetBlock_Name_LK(db.DisplayName);

            Helper_Linker.SetText(Linker, "NationName", nationName);
        }
    }

    public override void StartAction()
    {
        SelectedGrade = GDE_ConcertHallGrade.GDE_CHG_None;

        // Reads BlockID directly, so SetWindowdata must have set the block before StartAction.
        SubWindow_SelectGrade.SetHostInfo(NationBolck.BlockID, Arena_Reason, Dome_Reason);
        SubWindow_SelectGrade.SetButtonHandler(OnBtnClick_Cancel, OnBtnClick_Upgrade);
        SubWindow_SelectGrade.OpenSubWindow();

        base.StartAction();
    }

    public void SetUserChoiceHandler(CallbackUserChoice_UpgradeConcertHall handler)
    {
        OnUserChoice_Handler = handler;
    }

    public override void OnBtnClick_Close()
    {
        OnUserChoice_Handler(UserSelectionID.NO, 0);
    }

    public void OnBtnClick_Upgrade()
    {
        SelectedGrade = SubWindow_SelectGrade.GetSelectedGrade();

        // Reports the choice without hiding the window.
        OnUserChoice_Handler(UserSelectionID.YES, SelectedGrade);
    }

    public void OnBtnClick_Cancel()
    {
        OnUserChoice_Handler(UserSelectionID.NO, 0);
    }
}
