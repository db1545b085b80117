using common;
using common.logic.game;
using UnityEngine;
using UnityEngine.UI;
using Singleton.Component;
using common.def;

/// <summary>
/// 콘서트 홀 건설 등급 선택 서브 윈도우
/// </summary>
public class UI_SubWindow_SelectHostConcertHallGrade : SubWindowBase
{
    // OnAir 슬롯 홀더 Transform
    protected Transform     OnAirSlotHolder             = null;
    
    // Concert 슬롯 홀더 Transform
    protected Transform     ConcertSlotHolder           = null;
    
    // BRITEVEX Nation 슬롯 홀더 Transform
    protected Transform     SMNationSlotHolder          = null;

    // OnAir 건설 슬롯 컴포넌트
    protected UIComponent_PlayerAction_BuildingSlot   OnAirBuildingSlot           = null;
    
    // Concert 건설 슬롯 컴포넌트
    protected UIComponent_PlayerAction_BuildingSlot   ConcertBuildingSlot         = null;
    
    // BRITEVEX Nation 건설 슬롯 컴포넌트
    protected UIComponent_PlayerAction_BuildingSlot   SMNationBuildingSlot        = null;

    // UI 링커 컴포넌트
    protected UILinker      CompLinker                  = null;

    // 호스트 버튼 클릭 핸들러
    protected CallbackEmpty OnBtnClickHandler_Host      = null;
    
    // 이전 버튼 클릭 핸들러
    protected CallbackEmpty OnBtnClickHandler_Pre       = null;

    // 대상 블록 객체
    private BlockNation     TargetBlock                 = null;
    
    // 호스트 파라미터 객체
    private ConcertHallHostParam HostParam              = new ConcertHallHostParam();
    
    /// <summary>
    /// 컴포넌트 초기화 함수
    /// </summary>
    private void Awake()
    {
        // LinkAllComponent must run before any Helper_Linker call looks up "Admission",
        // "Host_Price" and the other named entries on this linker.
        CompLinker = GetComponent<UILinker>();
        CompLinker.LinkAllComponent();

        // The slots are created here, once per instance, so SetHostInfo and GetSelectedGrade need
        // Awake to have run first.
        AttachBuildingSlots();
    }

    /// <summary>
    /// 건설 슬롯 초기화
    /// </summary>
    private void AttachBuildingSlots()
    {
        // 슬롯 홀더 Transform 찾기
        OnAirSlotHolder = transform.FindChild("OnAir_SlotHolder");
        ConcertSlotHolder = transform.FindChild("Concert_SlotHolder");
        SMNationSlotHolder = transform.FindChild("SMNation_SlotHolder");

        // 슬롯 컴포넌트 생성
        OnAirBuildingSlot = UIComponent_PlayerAction_BuildingSlot.CreateComponent(OnAirSlotHolder);
        // Each slot is a separate component under its own holder, and the three holders must exist
        // in the prefab or CreateComponent receives a null parent.
        ConcertBuildingSlot = UIComponent_PlayerAction_BuildingSlot.CreateComponent(ConcertSlotHolder);
        SMNationBuildingSlot = UIComponent_PlayerAction_BuildingSlot.CreateComponent(SMNationSlotHolder);

        // 슬롯 클릭 콜백 설정
        OnAirBuildingSlot.SetCallback_OnSlotClick(OnCheckDataChanged);
        // All three slots share one callback, so a click on any grade recomputes every cost field
        // from the slots' current IsSelected flags.
        ConcertBuildingSlot.SetCallback_OnSlotClick(OnCheckDataChanged);
        SMNationBuildingSlot.SetCallback_OnSlotClick(OnCheckDataChanged);
    }

    /// <summary>
    /// 선택된 건설 블록 등급 선택 처리
    /// </summary>
    /// <returns></returns>
    public GDE_ConcertHallGrade GetSelectedGrade()
    {
        // OnAir is the fallback: when neither Concert nor SMNation reports selected, the grade is
        // OnAir, even if no slot is selected at all.
        GDE_ConcertHallGrade SelectedGrade = GDE_ConcertHallGrade.GDE_CHG_OnAir;
        
        // BRITEVEX Nation 슬롯이 선택되면 BRITEVEX Nation 등급
        if(SMNationBuildingSlot.IsSelected == true) { SelectedGrade = GDE_ConcertHallGrade.GDE_CHG_SMnation; }
        
        // Concert 슬롯이 선택되면 Concert 등급
        else if (ConcertBuildingSlot.IsSelected == true) { SelectedGrade = GDE_ConcertHallGrade.GDE_CHG_Concert; }

        // SMNation is checked before Concert, so if both report selected, SMNation wins; the cost
        // methods below use the same order so the shown figures match this grade.
        return SelectedGrade;
    }

    /// <summary>
    /// 호스트 정보 설정 함수
    /// </summary>
    /// <param name="TargetBlockID">대상 블록 ID</param>
    /// <param name="HostParam">호스트 파라미터</param>
    public void SetHostInfo(int TargetBlockID, ConcertHallHostParam HostParam)
    {
        // A null param leaves the previous host info, target block and slot data in place, with no
        // refresh.
        if (HostParam == null) { return; }
        // 호스트 파라미터 설정
        this.HostParam.StarCardInstID = HostParam.StarCardInstID;
        // The fields are copied into this window's own instance, so later changes to the caller's
        // object do not reach it.
        this.HostParam.CanBuildGrade = HostParam.CanBuildGrade;
        this.HostParam.Concert_Reason = HostParam.Concert_Reason;
        this.HostParam.SMNation_Resaon = HostParam.SMNation_Resaon;

        // 대상 블록 얻기
        TargetBlock = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(TargetBlockID) as BlockNation;

        // 건설 슬롯 설정
        SetupBuildingSlot();

        // 데이터 갱신
        OnCheckDataChanged();
    }

    /// <summary>
    /// 건설 슬롯 상태 설정 함수
    /// </summary>
    private void SetupBuildingSlot()
    {
        // 현재 플레이어 ID 가져오기
        long CurrentPlayerID = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe().UserID;
        
        // OnAir, Concert, BRITEVEX Nation 가격 계산
        long OnAirPrice = TargetBlock.CalMoney_HostPrice_ForBuildingSlot(CurrentPlayerID, HostParam.StarCardInstID, GDE_ConcertHallGrade.GDE_CHG_OnAir);
        // These are the per-slot prices for the local player and the chosen star card; TargetBlock
        // must be a BlockNation here, or the cast above yields null and this throws.
        long ConcertPrice = TargetBlock.CalMoney_HostPrice_ForBuildingSlot(CurrentPlayerID, HostParam.StarCardInstID, GDE_ConcertHallGrade.GDE_CHG_Concert);
        long SMNationPrice = TargetBlock.CalMoney_HostPrice_ForBuildingSlot(CurrentPlayerID, HostParam.StarCardInstID, GDE_ConcertHallGrade.GDE_CHG_SMnation);
        
        // 슬롯 데이터 설정
        OnAirBuildingSlot.SetData(OnAirPrice, GDE_ConcertHallGrade.GDE_CHG_OnAir, TargetBlock.CH_Grade, common.logic.game.WhyCantBuild.NONE, false);
        // OnAir is always passed WhyCantBuild.NONE, while Concert and SMNation take the reasons
        // supplied in the host param.
        ConcertBuildingSlot.SetData(ConcertPrice, GDE_ConcertHallGrade.GDE_CHG_Concert, TargetBlock.CH_Grade, HostParam.Concert_Reason, false);
        SMNationBuildingSlot.SetData(SMNationPrice, GDE_ConcertHallGrade.GDE_CHG_SMnation, TargetBlock.CH_Grade, HostParam.SMNation_Resaon, false);
    }

    /// <summary>
    /// 입장권 금액 계산
    /// </summary>
    private void CalculateAdmission()
    {
        // Ticket price follows the same SMNation, Concert, OnAir precedence as GetSelectedGrade.
        long AddmissionPrice = 0;

        // 선택된 등급에 따른 관람료 계산
        if (SMNationBuildingSlot.IsSelected == true) { AddmissionPrice = TargetBlock.CalMoney_Admission_If_Host_OR_TakeOver(GDE_ConcertHallGrade.GDE_CHG_SMnation, HostParam.StarCardInstID); }
        else if (ConcertBuildingSlot.IsSelected == true) { AddmissionPrice = TargetBlock.CalMoney_Admission_If_Host_OR_TakeOver(GDE_ConcertHallGrade.GDE_CHG_Concert, HostParam.StarCardInstID); }
        else { AddmissionPrice = TargetBlock.CalMoney_Admission_If_Host_OR_TakeOver(GDE_ConcertHallGrade.GDE_CHG_OnAir, HostParam.StarCardInstID); }
        // "Admission" here is the ticket price the hall would charge after hosting with this grade
        // and card.
        Helper_Linker.SetMoney(CompLinker, "Admission", AddmissionPrice);
    }

    /// <summary>
    /// 할인 전 호스트 비용 계산
    /// </summary>
    /// <returns></returns>
    private long CalculateHostPrice_NoDiscount()
    {
        // 현재 플레이어 ID 가져오기
        long CurrentPlayerID = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe().UserID;

        // 호스트 비용 계산 및 설정
        long HostPrice = 0;
        // The undiscounted price takes no player or card, so any star card effect is left out of
        // this figure.
        if (SMNationBuildingSlot.IsSelected == true) { HostPrice = TargetBlock.CalMoney_HostPrice_NoDicount(GDE_ConcertHallGrade.GDE_CHG_SMnation); }
        else if (ConcertBuildingSlot.IsSelected == true) { HostPrice = TargetBlock.CalMoney_HostPrice_NoDicount(GDE_ConcertHallGrade.GDE_CHG_Concert); }
        else { HostPrice = TargetBlock.CalMoney_HostPrice_NoDicount(GDE_ConcertHallGrade.GDE_CHG_OnAir); }
        // This shows the list price; the discounted figure goes to separate fields in
        // CalculateHostPrice.
        Helper_Linker.SetMoney(CompLinker, "Host_Price", HostPrice);
        
        // The return value feeds the discount difference in OnCheckDataChanged.
        return HostPrice;
    }

    /// <summary>
    /// 호스트 비용 계산
    /// </summary>
    /// <returns></returns>    
    private long CalculateHostPrice()
    {
        // Unlike the undiscounted figure, this price depends on the local player and the star
        // card.
        long HostPrice = 0;
        long CurrentPlayerID = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe().UserID;

        // 選択された建設ブロックに応じた等級を選ぶ。 BRITEVEX Nationを基準にした条件選択。
        if (SMNationBuildingSlot.IsSelected == true) { HostPrice = TargetBlock.CalMoney_HostPrice(CurrentPlayerID, HostParam.StarCardInstID, GDE_ConcertHallGrade.GDE_CHG_SMnation); }
        else if (ConcertBuildingSlot.IsSelected == true) { HostPrice = TargetBlock.CalMoney_HostPrice(CurrentPlayerID, HostParam.StarCardInstID, GDE_ConcertHallGrade.GDE_CHG_Concert); }
        else { HostPrice = TargetBlock.CalMoney_HostPrice(CurrentPlayerID, HostParam.StarCardInstID, GDE_ConcertHallGrade.GDE_CHG_OnAir); }

        // Host cost and total concert cost show the same value, since no other charge is added
        // here.
        Helper_Linker.SetMoney(CompLinker, "Host_Cost", HostPrice);
        Helper_Linker.SetMoney(CompLinker, "Total_Concert_Cost_Price", HostPrice);

        return HostPrice;
    }

    /// <summary>
    /// 할인 금액 계산
    /// </summary>
    /// <param name="hostPrice_NonDicount"></param>
    /// <param name="hostPrice"></param>
    private void CalculateDiscountPrice(long hostPrice_NonDicount, long hostPrice)
    {
        // Discount is list price minus actual price; e.g. 1000 and 800 show 200. If the actual
        // price is higher, the shown value is negative.
        Helper_Linker.SetMoney(CompLinker, "Discount_Cost", hostPrice_NonDicount - hostPrice);
    }

    /// <summary>
    /// 비용 정보 갱신
    /// </summary>
    private void OnCheckDataChanged()
    {
        // 비용 계산
        long hostPrice_NonDicount = CalculateHostPrice_NoDiscount();
        // Both prices must be computed before the discount, which is derived from the pair.
        long hostPrice = CalculateHostPrice();

        // Admission does not depend on the two host prices, so its position in this sequence does
        // not matter.
        CalculateAdmission();
        CalculateDiscountPrice(hostPrice_NonDicount, hostPrice);
    }

    /// <summary>
    /// 버튼 핸들러 설정
    /// </summary>
    /// <param name="Handler_Pre"></param>
    /// <param name="Handler_Host"></param>
    public void SetButtonHandler(CallbackEmpty Handler_Pre, CallbackEmpty Handler_Host)
    {
        // The handlers are one-shot; they must be set again before each reuse of this window.
        OnBtnClickHandler_Host = Handler_Host;
        OnBtnClickHandler_Pre = Handler_Pre;
    }

    /// <summary>
    /// 호스트 버튼 클릭
    /// </summary>
    public void OnBtnClick_Host()
    {
        if (OnBtnClickHandler_Host != null)
        {
            // The handler is invoked before the field is cleared, so a re-entrant click during the
            // call can fire it again.
            OnBtnClickHandler_Host();
            OnBtnClickHandler_Host = null;
        }
    }

    /// <summary>
    /// 이전 단계 버튼 클릭
    /// </summary>
    public void OnBtnClick_Pre()
    {
        if (OnBtnClickHandler_Pre != null)
        {
            OnBtnClickHandler_Pre();
            OnBtnClickHandler_Pre = null;
        }
    }

    /// <summary>
    /// 서브 윈도우 생성 함수 (static)
    /// </summary>
    /// <param name="parent">생성될 부모 Transform</param>
    /// <returns>생성된 UI_SubWindow_SelectHostConcertHallGrade 컴포넌트</returns>
    public static UI_SubWindow_SelectHostConcertHallGrade CreateSubWindow(Transform parent)
    {
        // The loaded asset is a template; a fresh copy is instantiated, and its scale is reset
        // from the template.
        GameObject asset = UIUtility.CreateWindow_Ingame("UISubWindow_SelectHostConcertHallGrade");
        GameObject instance_go = GameObject.Instantiate(asset);
        UI_SubWindow_SelectHostConcertHallGrade Component = instance_go.GetComponent<UI_SubWindow_SelectHostConcertHallGrade>();

        // UI 설정
        instance_go.transform.localScale = asset.transform.localScale;
        instance_go.transform.localPosition = Vector3.zero;
        // With worldPositionStays false, the local position and scale set above are kept under the
        // new parent.
        instance_go.transform.SetParent(parent, false);
        instance_go.SetActive(true);

        return Component;
    }
}
