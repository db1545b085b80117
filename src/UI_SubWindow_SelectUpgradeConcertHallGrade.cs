using UnityEngine;
using common.logic.game;
using common.dto.game;
using System;
using common.def;

/// <summary>
/// 콘서트 홀로 만들 때 업그레이드시 일반, 스매, 매니저를 선택하는 팝업서브 윈도우.
/// 자식 슬롯을 보유하는 형태.
/// </summary>
public class UI_SubWindow_SelectUpgradeConcertHallGrade : SubWindowBase {
	/// <summary>
	/// Each grade has a holder transform found by child name in AttachBuildingSlots; renaming a
	/// child in the prefab leaves the holder null and slot creation gets a null parent.
	/// </summary>
	protected Transform OnAirSlotHolder;
	protected Transform ConcertSlotHolder;
	protected Transform SMNationSlotHolder;
	protected UIComponent_PlayerAction_BuildingSlot OnAirBuildingSlot;
	protected UIComponent_PlayerAction_BuildingSlot ConcertBuildingSlot;
	protected UIComponent_PlayerAction_BuildingSlot SMNationBuildingSlot;

	/// <summary>
	/// 컴포넌트 Linker.
	/// </summary>
	protected UILinker CompLinker;

	/// <summary>
	/// 핸들러 : 업그레이드.
	/// </summary>
	protected CallbackEmpty OnBtnClickHandler_Upgrade;
	/// <summary>
	/// 핸들러 : 취소.
	/// </summary>
	protected CallbackEmpty OnBtnClickHandler_Cancel;
	/// <summary>
	/// 이 팝업을 통해 업그레이드 시킬 블럭.
	/// </summary>
	BlockNation TargetBlock;
	/// <summary>
	/// 컨서트 리즌( 연주불가, 스매불가 슬롯 활성화로 표시하는데 필요함 )
	/// </summary>
	protected common.logic.game.WhyCantBuild ReasonConcerlt;
	/// <summary>
	/// 스매 리즌( 연주불가, 스매불가 슬롯 활성화로 표시하는데 필요함   )
	/// </summary>
	protected common.logic.game.WhyCantBuild ReasonSMNation;

	public UI_SubWindow_SelectUpgradeConcertHallGrade() {
	}

	/// <summary>
	/// 이벤트 함수 : Awake Unity API 상속
	/// </summary>
	private void Awake () {
		// LinkAllComponent must run before any price is written, because every
		// Helper_Linker.SetMoney call below looks controls up by name through this linker.
		CompLinker = GetComponent<UILinker>();
		CompLinker.LinkAllComponent();

		AttachBuildingSlots();
	}

	/// <summary>
	/// 각 건물 슬롯을 추가합니다.
	/// </summary>
	private void AttachBuildingSlots() {
		OnAirSlotHolder = transform.FindChild("OnAir_SlotHolder");
		ConcertSlotHolder = transform.FindChild("Concert_SlotHolder");
		SMNationSlotHolder = transform.FindChild("SMNation_SlotHolder");

		OnAirBuildingSlot = UIComponent_PlayerAction_BuildingSlot.CreateComponent(OnAirSlotHolder);
		ConcertBuildingSlot = UIComponent_PlayerAction_BuildingSlot.CreateComponent(ConcertSlotHolder);
		SMNationBuildingSlot = UIComponent_PlayerAction_BuildingSlot.CreateComponent(SMNationSlotHolder);

		// All three slots share one callback, so any slot click recomputes every displayed price
		// from the current selection.
		OnAirBuildingSlot.SetCallback_OnSlotClick(OnCheckDataChanged);
		ConcertBuildingSlot.SetCallback_OnSlotClick(OnCheckDataChanged);
		SMNationBuildingSlot.SetCallback_OnSlotClick(OnCheckDataChanged);
	}

	/// <summary>
	/// 선택한 콘서트 홀 등급을 반환합니다.
	/// </summary>
	public GDE_ConcertHallGrade GetSelectedGrade() {
		// Selection is checked from the highest grade down, so if several slots report IsSelected
		// the highest wins; with none selected the result falls back to ON_AIR.
		GDE_ConcertHallGrade selectGrade = GDE_ConcertHallGrade.GDE_CHG_OnAir;
		if(SMNationBuildingSlot.IsSelected) {
			selectGrade = GDE_ConcertHallGrade.GDE_CHG_SMnation;
		} else if(ConcertBuildingSlot.IsSelected) {
			selectGrade = GDE_ConcertHallGrade.GDE_CHG_Concert;
		}
		return selectGrade;
	}

	/// <summary>
	/// 설치페이즈에서 사용하는 세팅 함수.
	/// </summary>
	public void SetHostInfo(int TargetBlockID, common.logic.game.WhyCantBuild concertReason, common.logic.game.WhyCantBuild smNationReason) {
		// The reasons must be stored before SetupBuildingSlot, which passes them to the concert
		// and SM nation slots.
		ReasonConcerlt = concertReason;
		ReasonSMNation = smNationReason;
		// The block is cast with "as", so an ID that is not a BlockNation yields null and the
		// price calls below throw.
		TargetBlock = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(TargetBlockID) as BlockNation;
		SetupBuildingSlot();

		// Runs once here so the price labels are filled before the player clicks any slot.
		OnCheckDataChanged();
	}

	/// <summary>
	/// 건물 슬롯에 데이터를 세팅합니다.
	/// </summary>
	private void SetupBuildingSlot() {
		long myID = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe().UserID;
		
		game_status_block blockStatuts = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetBlockStatus(TargetBlock.BlockID);
		
		long priceOnAir = TargetBlock.CalMoney_UpgradePrice_Not_TakeOver_ForBuildingSlot(GDE_ConcertHallGrade.GDE_CHG_OnAir);
		long priceConcert = TargetBlock.CalMoney_UpgradePrice_Not_TakeOver_ForBuildingSlot(GDE_ConcertHallGrade.GDE_CHG_Concert);
		long priceSMNation = TargetBlock.CalMoney_UpgradePrice_Not_TakeOver_ForBuildingSlot(GDE_ConcertHallGrade.GDE_CHG_SMnation);


		// ON_AIR is always passed WhyCantBuild.NONE, so only the two higher grades can be shown as
		// blocked.
		OnAirBuildingSlot.SetData(priceOnAir, GDE_ConcertHallGrade.GDE_CHG_OnAir, TargetBlock.CH_Grade, common.logic.game.WhyCantBuild.NONE, false);
		ConcertBuildingSlot.SetData(priceConcert, GDE_ConcertHallGrade.GDE_CHG_Concert, TargetBlock.CH_Grade, ReasonConcerlt, false);
		SMNationBuildingSlot.SetData(priceSMNation, GDE_ConcertHallGrade.GDE_CHG_SMnation, TargetBlock.CH_Grade, ReasonSMNation, false);
	}

	/// <summary>
	/// 입장료를 계산합니다.
	/// </summary>
	private void CalculateAdmission() {
		// The branch order matches GetSelectedGrade, so the admission shown is always for the
		// grade that GetSelectedGrade returns.
		long admissionPrice = 0;
		if(SMNationBuildingSlot.IsSelected) {
			admissionPrice = TargetBlock.CalMoney_Admission_If_Upgrade(GDE_ConcertHallGrade.GDE_CHG_SMnation);
		} else {
			if(ConcertBuildingSlot.IsSelected) {
				admissionPrice = TargetBlock.CalMoney_Admission_If_Upgrade(GDE_ConcertHallGrade.GDE_CHG_Concert);
			} else {
				admissionPrice = TargetBlock.CalMoney_Admission_If_Upgrade(GDE_ConcertHallGrade.GDE_CHG_OnAir);
			}
		}
		Helper_Linker.SetMoney(CompLinker, "Admission", admissionPrice);
	}

	/// <summary>
	/// 업그레이드 가격을 산출합니다. ( 방문할인 제외 )
	/// </summary>
	private long CalculateUpgradePrice_NoDiscount() {
		long price = 0;
		if(SMNationBuildingSlot.IsSelected) {
			price = TargetBlock.CalMoney_UpgradePrice_Not_TakeOver_NoDiscout(GDE_ConcertHallGrade.GDE_CHG_SMnation);
		} else {
			if(ConcertBuildingSlot.IsSelected) {
				price = TargetBlock.CalMoney_UpgradePrice_Not_TakeOver_NoDiscout(GDE_ConcertHallGrade.GDE_CHG_Concert);
			} else {
				price = TargetBlock.CalMoney_UpgradePrice_Not_TakeOver_NoDiscout(GDE_ConcertHallGrade.GDE_CHG_OnAir);
			}
		}

		Helper_Linker.SetMoney(CompLinker, "Host_Price", price);
		return price;
	}

	/// <summary>
	/// 업그레이드 가격을 산출합니다. ( 방문할인 포함 )
	/// </summary>
	private long CalculateUpgradePrice() {
		long price = 0;
		
		long myID = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe().UserID;

		if(SMNationBuildingSlot.IsSelected) {
			price = TargetBlock.CalMoney_UpgradePrice_Not_TakeOver(GDE_ConcertHallGrade.GDE_CHG_SMnation);
		} else {
			if(ConcertBuildingSlot.IsSelected) {
				price = TargetBlock.CalMoney_UpgradePrice_Not_TakeOver(GDE_ConcertHallGrade.GDE_CHG_Concert);
			} else {
				price = TargetBlock.CalMoney_UpgradePrice_Not_TakeOver(GDE_ConcertHallGrade.GDE_CHG_OnAir);
			}
		}

		Helper_Linker.SetMoney(CompLinker, "Host_Cost", price);
		Helper_Linker.SetMoney(CompLinker, "Total_Concert_Cost_Price", price);
		return price;
	}

	/// <summary>
	/// 할인 가격을 산출합니다.
	/// </summary>
	private void CalculateDiscountPrice(long UpgradePrice_NoDiscount, long UpgradePrice) {
		// The discount is the difference of the two totals; for example 1000 without the visit
		// discount and 800 with it shows 200.
		Helper_Linker.SetMoney(CompLinker, "Discount_Cost", UpgradePrice_NoDiscount - UpgradePrice);
	}

	/// <summary>
	/// 데이터가 바뀌었을 시 콜백.
	/// </summary>
	private void OnCheckDataChanged() {
		// Both totals are computed first because CalculateDiscountPrice needs them, and each call
		// also writes its own labels.
		long priceNoDiscount = CalculateUpgradePrice_NoDiscount();
		long price = CalculateUpgradePrice();

		CalculateAdmission();
		CalculateDiscountPrice(priceNoDiscount, price);
	}

	/// <summary>
	/// 버튼의 핸들러 세팅.
	/// </summary>
	public void SetButtonHandler(CallbackEmpty Handler_Cancel, CallbackEmpty Handler_Upgrade) {
		OnBtnClickHandler_Upgrade = Handler_Upgrade;
		OnBtnClickHandler_Cancel = Handler_Cancel;
	}

	/// <summary>
	/// 업그레이드 버튼 클릭.
	/// </summary>
	public void OnBtnClick_Upgrade() {
		if(null != OnBtnClickHandler_Upgrade) {
			// The handler is cleared after one call, so repeated clicks fire it only once until
			// SetButtonHandler is called again.
			OnBtnClickHandler_Upgrade();
			OnBtnClickHandler_Upgrade = null;
		}
	}

	/// <summary>
	/// 취소 버튼 클릭.
	/// </summary>
	public void OnBtnClick_Cancel() {
		if(null != OnBtnClickHandler_Cancel) {
			OnBtnClickHandler_Cancel();
			OnBtnClickHandler_Cancel = null;
		}
	}

	/// <summary>
	/// 서브 윈도우 생성.
	/// </summary>
	public static UI_SubWindow_SelectUpgradeConcertHallGrade CreateSubWindow(Transform parent) {
		GameObject m_oSubWindowSample = UIUtility.CreateWindow_Ingame("UISubWindow_SelectUpgradeConcertHallGrade");
		// The loaded object is only a template; the clone is the window that is returned, and its
		// scale is copied from the template.
		GameObject m_oSubWindow = UnityEngine.Object.Instantiate(m_oSubWindowSample);
		UI_SubWindow_SelectUpgradeConcertHallGrade m_Win = m_oSubWindow.GetComponent<UI_SubWindow_SelectUpgradeConcertHallGrade>();
		m_oSubWindow.transform.localScale = m_oSubWindowSample.transform.localScale;
		m_oSubWindow.transform.localPosition = Vector3.zero;
		// SetParent with false keeps the local scale and the zero position set just above, instead
		// of recalculating them from world space.
		m_oSubWindow.transform.SetParent(parent, false);
		m_oSubWindow.SetActive(true);

		return m_Win;
	}
}
