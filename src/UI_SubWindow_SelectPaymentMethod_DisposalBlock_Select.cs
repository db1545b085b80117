using common;
using common.logic.game; // SelectPaymentMethodParam 사용
using Singleton.Component; // WindowEscapeMgr 사용
using System.Collections.Generic; // List, Dictionary 사용
using UnityEngine;
using common.def;

/// <summary>
/// 처분 블록 선택 서브 윈도우
/// </summary>
public class UI_SubWindow_SelectPaymentMethod_DisposalBlock_Select : SubWindowBase
{
    // UI 링커 컴포넌트
    protected UILinker          Linker                  = null;

    // 블록 체크 마크 루트 Transform
    protected Transform         TrBlockCheckMarkRoot    = null;

    // 블록 체크 마크 컴포넌트 딕셔너리 (블록 ID 별)
    private Dictionary<int, UIComponent_HUD_DisposalBlockSelectWindow_BlockCheck> AllBlockCheckMark 
                                                        = new Dictionary<int, UIComponent_HUD_DisposalBlockSelectWindow_BlockCheck>();

    // 블록 선택 정보 딕셔너리 (블록 ID 별)
    private Dictionary<int, bool>   BlockSelectInfo     = new Dictionary<int, bool>();

    // 블록 가격 정보 딕셔너리 (블록 ID 별)
    private Dictionary<int, long>   BlockPrice          = new Dictionary<int, long>();

    // 납입 방식 파라미터
    protected common.logic.game.SelectPaymentMethodParam PaymentParam = null;

    // 처분 클릭 핸들러
    protected CallbackEmpty         OnClickHandler_Disposal = null;
    
    // 취소 클릭 핸들러
    protected CallbackEmpty         OnClickHandler_Cancle   = null;

    /// <summary>
    /// 컴포넌트 초기화 함수
    /// </summary>
    private void Awake()
    {
        // 체크마크 루트 찾기
        TrBlockCheckMarkRoot = transform.FindChild("BlockCheckMarkRoot");

        Linker = GetComponent<UILinker>();
        Linker.LinkAllComponent();
    }

    /// <summary>
    /// 윈도우 데이터 설정
    /// </summary>
    /// <param name="paymentParam">납입 방식 파라미터</param>
    public void SetWindowData(common.logic.game.SelectPaymentMethodParam paymentParam)
    {
        // 체크마크 미생성시 생성
        if(AllBlockCheckMark.Count == 0)
        {
            // The check marks are built on first use only; later calls reuse them and just reset
            // the selection and prices.
            CacheAllBlockCheckMarks();
        }

        // 파라미터 저장
        PaymentParam = paymentParam;

        // 블록 터치 핸들 등록
        AbstractGlobalInstance<GameMapManager>.Get().SetBlockTochedHandler(OnBlockTouched);

        // 판매 가능 블록 하이라이트
        if (PaymentParam.CanSellBlocks == true)
        {
            // Only blocks listed in CanDisposalBlocks are highlighted; AutoSelectedBlocks may
            // still mark others in the selection.
            List<int> CanSellBlockIDs = new List<int>();
            for (int i = 0; i != PaymentParam.CanDisposalBlocks.Count; ++i) { CanSellBlockIDs.Add(PaymentParam.CanDisposalBlocks[i].BlockID); }
            AbstractGlobalInstance<GameMapManager>.Get().SetSelectableBlocks(CanSellBlockIDs);
        }

        // The selection must be rebuilt before the check marks are refreshed, and prices must be
        // loaded before the money texts are computed.
        ReadySelectionList();
        UpdateBlockCheckMark();

        ReadyBlockPrice();

        UpdateMoneyTexts();
    }

    /// <summary>
    /// 서브 윈도우 열기
    /// </summary>
    public override void OpenSubWindow()
    {
        // 탈출 키 처리 등록
        SingletonComponent<WindowEscapeMgr>.Instance.AddEscapeWindow(OnEscape_Cancel);

        base.OpenSubWindow();
    }

    /// <summary>
    /// 서브 윈도우 닫기
    /// </summary>
    public override void CloseSubWindow()
    {
        // The IsOpen guard stops a close on an unopened window from clearing map handlers and
        // highlights that another window may own.
        if (IsOpen)
        {
            // 탈출키 처리 해제
            SingletonComponent<WindowEscapeMgr>.Instance.RemoveEscapeWindow(OnEscape_Cancel);

            // 블록 터치시 처리 해제
            AbstractGlobalInstance<GameMapManager>.Get().ClearBlockTouchedHandler(OnBlockTouched);

            // 판매 가능 블록 하이라이트 해제
            AbstractGlobalInstance<GameMapManager>.Get().ClearSelectableBlocks();
        }

        base.CloseSubWindow();
    }

    /// <summary>
    /// 탈출 키 클릭 시 취소 처리
    /// </summary>
    private void OnEscape_Cancel()
    {
        if (OnClickHandler_Cancle != null)
        {
            OnClickHandler_Cancle();
            OnClickHandler_Cancle = null;
        }
    }

    /// <summary>
    /// 윈도우 버튼 핸들러 설정
    /// </summary>
    /// <param name="OnClick_Disposal">처분 버튼 핸들러</param>
    /// <param name="OnClick_Cancle">취소 버튼 핸들러</param>
    public void SetWindowButtonHandler(CallbackEmpty OnClick_Disposal, CallbackEmpty OnClick_Cancle)
    {
        OnClickHandler_Disposal = OnClick_Disposal;
        OnClickHandler_Cancle = OnClick_Cancle;
    }

    /// <summary>
    /// 처분 버튼 클릭
    /// </summary>
    public void OnBtnClick_Disposal()
    {
        if (OnClickHandler_Disposal != null)
        {
            OnClickHandler_Disposal();
            OnClickHandler_Disposal = null;
        }
    }

    /// <summary>
    /// 취소 버튼 클릭
    /// </summary>
    public void OnBtnClick_Cancle()
    {
        if (OnClickHandler_Cancle != null)
        {
            OnClickHandler_Cancle();
            OnClickHandler_Cancle = null;
        }
    }

    /// <summary>
    /// 블록 터치 시 처리
    /// </summary>
    /// <param name="BlockID">터치된 블록 ID</param>
    private void OnBlockTouched(int BlockID)
    {
        // 선택 상태 토글
        ToggleBlockSelection(BlockID);

        // UI 갱신
        UpdateBlockCheckMark();

        // 금액 정보 갱신
        UpdateMoneyTexts();
    }

    /// <summary>
    /// 블록 체크마크 캐싱
    /// </summary>
    private void CacheAllBlockCheckMarks()
    {
        // 도시 블록 처리
        List<BlockBase> CityBlocks = AbstractGlobalInstance<GameMapManager>.Get().GetAllBlocksByType(GDE_BlockType.GDE_BT_VacationSpot);
        for (int i = 0; i != CityBlocks.Count; ++i)
        {
            // One mark is made per City and Nation block; a block ID appearing twice makes
            // Dictionary.Add throw.
            UIComponent_HUD_DisposalBlockSelectWindow_BlockCheck CityBlockCheckComponent = UIComponent_HUD_DisposalBlockSelectWindow_BlockCheck.CreateComponent(TrBlockCheckMarkRoot);
            CityBlockCheckComponent.SetBlockOwner(CityBlocks[i]);
            CityBlockCheckComponent.SetCheck(false);
            AllBlockCheckMark.Add(CityBlocks[i].BlockID, CityBlockCheckComponent);
            BlockSelectInfo.Add(CityBlocks[i].BlockID, false);
            BlockPrice.Add(CityBlocks[i].BlockID, 0);
        }

        // 내셔널 블록 처리
        List<BlockBase> NationBlocks = AbstractGlobalInstance<GameMapManager>.Get().GetAllBlocksByType(GDE_BlockType.GDE_BT_Nation);
        for (int j = 0; j != NationBlocks.Count; ++j)
        {
            UIComponent_HUD_DisposalBlockSelectWindow_BlockCheck NationBlockCheckComponent = UIComponent_HUD_DisposalBlockSelectWindow_BlockCheck.CreateComponent(TrBlockCheckMarkRoot);
            NationBlockCheckComponent.SetBlockOwner(NationBlocks[j]);
            NationBlockCheckComponent.SetCheck(false);
            AllBlockCheckMark.Add(NationBlocks[j].BlockID, NationBlockCheckComponent);
            BlockSelectInfo.Add(NationBlocks[j].BlockID, false);
            BlockPrice.Add(NationBlocks[j].BlockID, 0);
        }
    }

    /// <summary>
    /// 블록 체크마크 갱신
    /// </summary>
    private void UpdateBlockCheckMark()
    {
        foreach (KeyValuePair<int, UIComponent_HUD_DisposalBlockSelectWindow_BlockCheck> BlockCheck in AllBlockCheckMark)
        {
            BlockCheck.Value.SetCheck(IsSelectedBlock(BlockCheck.Key));
        }
    }

    /// <summary>
    /// 선택 리스트 초기화
    /// </summary>
    private void ReadySelectionList()
    {
        List<int> BlockIDs = new List<int>(BlockSelectInfo.Keys);
        for (int i = 0; i != BlockIDs.Count; ++i)
        {
            int BlockID = BlockIDs[i];
            // Each open starts from the preselected set; earlier manual toggles are dropped.
            BlockSelectInfo[BlockID] = PaymentParam.AutoSelectedBlocks.Contains(BlockID);
        }
    }

    /// <summary>
    /// 블록 선택 여부 확인
    /// </summary>
    /// <param name="BlockID">블록 ID</param>
    /// <returns>선택 여부</returns>
    private bool IsSelectedBlock(int BlockID)
    {
        // An ID outside City or Nation blocks is not in the dictionary and makes the indexer
        // throw.
        return BlockSelectInfo[BlockID];
    }

    /// <summary>
    /// 블록 선택 상태 토글
    /// </summary>
    /// <param name="BlockID">블록 ID</param>
    private void ToggleBlockSelection(int BlockID)
    {
        // Any touched block toggles, including ones not offered for sale, but unsellable blocks
        // never add to the totals.
        BlockSelectInfo[BlockID] = !BlockSelectInfo[BlockID];
    }

    /// <summary>
    /// 선택된 블록 리스트 및 총 처분 금액 조회
    /// </summary>
    /// <param name="AllSelectedBlocks">선택된 블록 ID 리스트</param>
    /// <returns>총 처분 금액</returns>
    public long GetAllSelectedBlockList_AndTotalPirce(ref List<int> AllSelectedBlocks)
    {
        // The caller's list is cleared and then refilled with the selected blocks.
        AllSelectedBlocks.Clear();

        long TotalPrice = 0L;
        // Only sellable blocks are counted, so a selected block outside CanDisposalBlocks adds
        // nothing.
        for (int i = 0; i != PaymentParam.CanDisposalBlocks.Count; ++i)
        {
            int BlockID = PaymentParam.CanDisposalBlocks[i].BlockID;
            if (IsSelectedBlock(BlockID) == true)
            {
                AllSelectedBlocks.Add(BlockID);
                TotalPrice += GetBlockDisposalPrice(BlockID);
            }
        }

        return TotalPrice;
    }

    /// <summary>
    /// 블록 가격 정보 초기화
    /// </summary>
    private void ReadyBlockPrice()
    {
        List<int> BlockIDs = new List<int>(BlockPrice.Keys);
        for (int i = 0; i != BlockIDs.Count; ++i)
        {
            int BlockID = BlockIDs[i];
            // Every price is reset first so that blocks sellable in an earlier call do not keep
            // stale prices.
            BlockPrice[BlockID] = 0;
        }

        for (int i = 0; i != PaymentParam.CanDisposalBlocks.Count; ++i)
        {
            int BlockID = PaymentParam.CanDisposalBlocks[i].BlockID;
            BlockPrice[BlockID] = PaymentParam.CanDisposalBlocks[i].SellPrice;
        }
    }

    /// <summary>
    /// 블록의 처분 가격 조회
    /// </summary>
    /// <param name="BlockID">블록 ID</param>
    /// <returns>처분 가격</returns>
    private long GetBlockDisposalPrice(int BlockID)
    {
        return BlockPrice[BlockID];
    }

    /// <summary>
    /// 금액 관련 텍스트 갱신
    /// </summary>
    private void UpdateMoneyTexts()
    {
        Helper_Linker.SetMoney(Linker, "HoldMoney", PaymentParam.CurrentMoney);

        long TotalDeposit = 0L;
        for (int i = 0; i != PaymentParam.CanDisposalBlocks.Count; ++i)
        {
            int BlockID = PaymentParam.CanDisposalBlocks[i].BlockID;
            if (IsSelectedBlock(BlockID) == true)
            {
                TotalDeposit += GetBlockDisposalPrice(BlockID);
            }
        }

        // The shortfall is payment minus cash minus sale proceeds, floored at 0; e.g. 1000 - 300 -
        // 500 leaves 200 still owed.
        long Insufficiency_Money = PaymentParam.Payment - PaymentParam.CurrentMoney - TotalDeposit;
        if(Insufficiency_Money < 0)
        {
            Insufficiency_Money = 0;
        }

        Helper_Linker.SetMoney(Linker, "InsufficiencyMoney", Insufficiency_Money);
    }

    /// <summary>
    /// 서브 윈도우 생성 함수 (static)
    /// </summary>
    /// <param name="parent">생성될 부모 Transform</param>
    /// <returns>생성된 UI_SubWindow_SelectPaymentMethod_DisposalBlock_Select 컴포넌트</returns>
    public static UI_SubWindow_SelectPaymentMethod_DisposalBlock_Select CreateSubWindow(Transform parent)
    {
        GameObject asset = UIUtility.CreateWindow_Ingame("UISubWindow_SelectPaymentMethod_DisposalBlock_Select");
        GameObject instance_go = GameObject.Instantiate(asset);
        UI_SubWindow_SelectPaymentMethod_DisposalBlock_Select Component = instance_go.GetComponent<UI_SubWindow_SelectPaymentMethod_DisposalBlock_Select>();
        instance_go.transform.localScale = asset.transform.localScale;
        instance_go.transform.localPosition = Vector3.zero;
        instance_go.transform.SetParent(parent, false);
        instance_go.SetActive(true);
        return Component;
    }
}
