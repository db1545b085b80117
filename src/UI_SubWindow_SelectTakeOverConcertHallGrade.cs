using common;
using common.def;
using common.logic.game;
using UnityEngine;

/// <summary>
/// Grade choice for a take-over: the take-over price is always paid, and a grade above the current
/// one adds its upgrade price after the take-over.
/// </summary>
public class UI_SubWindow_SelectTakeOverConcertHallGrade : SubWindowBase
{
    protected UIComponent_PlayerAction_BuildingSlot   OnAirBuildingSlot           = null;
    protected UIComponent_PlayerAction_BuildingSlot   ConcertBuildingSlot         = null;
    protected UIComponent_PlayerAction_BuildingSlot   SMNationBuildingSlot        = null;

    protected UILinker      CompLinker                  = null;
    protected CallbackEmpty OnBtnClickHandler_TakeOver  = null;
    protected CallbackEmpty OnBtnClickHandler_Pre       = null;

    private BlockNation     TargetBlock                 = null;
    private ConcertHallHostParam TakeOverParam          = new ConcertHallHostParam();

    private void Awake()
    {
        CompLinker = GetComponent<UILinker>();
        CompLinker.LinkAllComponent();

        // The three holder children must exist under this window, and each slot is built inside
        // its holder.
        OnAirBuildingSlot = UIComponent_PlayerAction_BuildingSlot.CreateComponent(transform.FindChild("OnAir_SlotHolder"));
        ConcertBuildingSlot = UIComponent_PlayerAction_BuildingSlot.CreateComponent(transform.FindChild("Concert_SlotHolder"));
        SMNationBuildingSlot = UIComponent_PlayerAction_BuildingSlot.CreateComponent(transform.FindChild("SMNation_SlotHolder"));

        // Any slot click recalculates the totals.
        OnAirBuildingSlot.SetCallback_OnSlotClick(OnCheckDataChanged);
        ConcertBuildingSlot.SetCallback_OnSlotClick(OnCheckDataChanged);
        SMNationBuildingSlot.SetCallback_OnSlotClick(OnCheckDataChanged);
    }

    /// <summary>
    /// SMNation before Concert, OnAir when neither is selected.
    /// </summary>
    public GDE_ConcertHallGrade GetSelectedGrade()
    {
        if (SMNationBuildingSlot.IsSelected == true) { return GDE_ConcertHallGrade.GDE_CHG_SMnation; }
        if (ConcertBuildingSlot.IsSelected == true) { return GDE_ConcertHallGrade.GDE_CHG_Concert; }
        return GDE_ConcertHallGrade.GDE_CHG_OnAir;
    }

    /// <summary>
    /// A null param leaves the previous data in place.
    /// </summary>
    public void SetHostInfo(int TargetBlockID, ConcertHallHostParam Param)
    {
        // Only these four fields are copied in; Param itself is not kept.
        if (Param == null) { return; }
        TakeOverParam.StarCardInstID = Param.StarCardInstID;
        TakeOverParam.CanBuildGrade = Param.CanBuildGrade;
        TakeOverParam.Concert_Reason = Param.Concert_Reason;
        TakeOverParam.SMNation_Resaon = Param.SMNation_Resaon;

        // TargetBlockID must name a BlockNation block. The cast gives null for any other type, and
        // the next lines use TargetBlock.
        TargetBlock = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(TargetBlockID) as BlockNation;

        long Me = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe().UserID;
        // Each slot shows the upgrade price after the take-over for its grade. OnAir always gets
        // WhyCantBuild.NONE, while Concert and SMNation take their reasons from the param.
        OnAirBuildingSlot.SetData(TargetBlock.CalMoney_UpgradePrice_IfAfterTakeOver_ForBuildingSlot(Me, TakeOverParam.StarCardInstID, GDE_ConcertHallGrade.GDE_CHG_OnAir), GDE_ConcertHallGrade.GDE_CHG_OnAir, TargetBlock.CH_Grade, WhyCantBuild.NONE, false);
        ConcertBuildingSlot.SetData(TargetBlock.CalMoney_UpgradePrice_IfAfterTakeOver_ForBuildingSlot(Me, TakeOverParam.StarCardInstID, GDE_ConcertHallGrade.GDE_CHG_Concert), GDE_ConcertHallGrade.GDE_CHG_Concert, TargetBlock.CH_Grade, TakeOverParam.Concert_Reason, false);
        SMNationBuildingSlot.SetData(TargetBlock.CalMoney_UpgradePrice_IfAfterTakeOver_ForBuildingSlot(Me, TakeOverParam.StarCardInstID, GDE_ConcertHallGrade.GDE_CHG_SMnation), GDE_ConcertHallGrade.GDE_CHG_SMnation, TargetBlock.CH_Grade, TakeOverParam.SMNation_Resaon, false);

        // OnCheckDataChanged reads TargetBlock, so slot clicks are only handled correctly after
        // this method has run.
        OnCheckDataChanged();
    }

    /// <summary>
    /// Cost = take-over price plus the upgrade to the selected grade; the discount is the list
    /// price (no taker, no card) minus that cost.
    /// </summary>
    private void OnCheckDataChanged()
    {
        long Me = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe().UserID;
        GDE_ConcertHallGrade Grade = GetSelectedGrade();

        // For example, a list take-over of 1000 plus a list upgrade of 500 gives 1500. With 800
        // and 400 for this player and card, the cost is 1200 and the discount shown is 300.
        long Price_NoDiscount = TargetBlock.CalMoney_TakeOverPrice_NoDiscount() + TargetBlock.CalMoney_UpgradePrice_IfAfterTakeOver_NoDiscount(Grade);
        long Price = TargetBlock.CalMoney_TakeOverPrice(Me) + TargetBlock.CalMoney_UpgradePrice_IfAfterTakeOver(Me, TakeOverParam.StarCardInstID, Grade);

        Helper_Linker.SetMoney(CompLinker, "Host_Price", Price_NoDiscount);
        Helper_Linker.SetMoney(CompLinker, "Host_Cost", Price);
        // Host_Cost and Total_Concert_Cost_Price both show the same discounted price.
        Helper_Linker.SetMoney(CompLinker, "Total_Concert_Cost_Price", Price);
        Helper_Linker.SetMoney(CompLinker, "Discount_Cost", Price_NoDiscount - Price);
        // Admission depends on the selected grade and the star card, not on the price.
        Helper_Linker.SetMoney(CompLinker, "Admission", TargetBlock.CalMoney_Admission_If_Host_OR_TakeOver(Grade, TakeOverParam.StarCardInstID));
    }

    /// <summary>
    /// Pre comes first in the arguments but is stored second.
    /// </summary>
    public void SetButtonHandler(CallbackEmpty Handler_Pre, CallbackEmpty Handler_TakeOver)
    {
        OnBtnClickHandler_TakeOver = Handler_TakeOver;
        OnBtnClickHandler_Pre = Handler_Pre;
    }

    public void OnBtnClick_TakeOver()
    {
        if (OnBtnClickHandler_TakeOver != null)
        {
            OnBtnClickHandler_TakeOver();
            // This handler is one-shot like Pre, and running one does not clear the other.
            OnBtnClickHandler_TakeOver = null;
        }
    }

    public void OnBtnClick_Pre()
    {
        if (OnBtnClickHandler_Pre != null)
        {
            OnBtnClickHandler_Pre();
            OnBtnClickHandler_Pre = null;
        }
    }

    public static UI_SubWindow_SelectTakeOverConcertHallGrade CreateSubWindow(Transform parent)
    {
        GameObject asset = UIUtility.CreateWindow_Ingame("UISubWindow_SelectTakeOverConcertHallGrade");
        GameObject instance_go = GameObject.Instantiate(asset);
        UI_SubWindow_SelectTakeOverConcertHallGrade Component = instance_go.GetComponent<UI_SubWindow_SelectTakeOverConcertHallGrade>();
        instance_go.transform.localScale = asset.transform.localScale;
        instance_go.transform.localPosition = Vector3.zero;
        instance_go.transform.SetParent(parent, false);
        instance_go.SetActive(true);
        return Component;
    }
}
