using common;
using common.logic.game; // WhyCanNotLoanMoney 사용
using Singleton.Component; // WindowEscapeMgr 사용
using UnityEngine;
using common.def;

/// <summary>
/// 납입 수단 선택 서브 윈도우
/// </summary>
public class UI_SubWindow_SelectPaymentMethod : SubWindowBase
{
    // UI 링커 컴포넌트
    protected UILinker              Linker              = null;

    // 대출 버튼
    protected UIButton              Btn_Loan            = null;
    
    // 처분 버튼
    protected UIButton              Btn_Disposal        = null;

    // 대출 불가 사유
    protected WhyCanNotLoanMoney    Why                 = WhyCanNotLoanMoney.NONE;

    // 대출 클릭 핸들러
    protected CallbackEmpty         OnClickHandler_Loan = null;
    
    // 처분 클릭 핸들러
    protected CallbackEmpty         OnClickHandler_Disposal     = null;
    
    // 파산 클릭 핸들러
    protected CallbackEmpty         OnClickHandler_Bankruptcy   = null;

    /// <summary>
    /// 컴포넌트 초기화 함수
    /// </summary>
    private void Awake()
    {
        // The prefab must contain Btn_Loan and Btn_Disposal children, or Awake throws.
        Linker  = GetComponent<UILinker>();
        Linker.LinkAllComponent();

        // 버튼 찾기
        Btn_Loan = transform.FindChild("Btn_Loan").GetComponent<UIButton>();
        Btn_Disposal = transform.FindChild("Btn_Disposal").GetComponent<UIButton>();
    }

    /// <summary>
    /// 서브 윈도우 열기
    /// </summary>
    public override void OpenSubWindow()
    {
        // 탈출 키 처리 등록
        SingletonComponent<WindowEscapeMgr>.Instance.AddEscapeWindow(OnEscape_Bankruptcy);

        // Escape is registered on open and removed in CloseSubWindow, so each open must be paired
        // with a close.
        base.OpenSubWindow();
    }

    /// <summary>
    /// 서브 윈도우 닫기
    /// </summary>
    public override void CloseSubWindow()
    {
        // 탈출 키 처리 해제
        SingletonComponent<WindowEscapeMgr>.Instance.RemoveEscapeWindow(OnEscape_Bankruptcy);

        base.CloseSubWindow();
    }

    /// <summary>
    /// 탈출 키 클릭 시 파산 처리
    /// </summary>
    private void OnEscape_Bankruptcy()
    {
        // Escape, Close and Bankruptcy all run the same bankruptcy handler, and whichever fires
        // first clears it for the rest.
        if (OnClickHandler_Bankruptcy != null)
        {
            OnClickHandler_Bankruptcy();
            OnClickHandler_Bankruptcy = null;
        }
    }

    /// <summary>
    /// 윈도우 데이터 설정
    /// </summary>
    /// <param name="CanLoan">대출 가능 여부 사유</param>
    /// <param name="CanDisposal">처분 가능 여부</param>
    /// <param name="Insufficiency_Money">부족 금액</param>
    /// <param name="Hold_Money">보유 금액</param>
    /// <param name="isEnableLoanBtn">대출 버튼 활성화 여부</param>
    public void SetWindowData(common.logic.game.WhyCanNotLoanMoney CanLoan, bool CanDisposal, long Insufficiency_Money, long Hold_Money, bool isEnableLoanBtn)
    {
        // Why is stored but is not read anywhere in this class.
        Why = CanLoan;

        // 보유 금액 표시
        Helper_Linker.SetMoney(Linker, "Hold_Money", Hold_Money);
        // 부족 금액 표시
        Helper_Linker.SetMoney(Linker, "Insufficiency_Money", Insufficiency_Money);

        // 처분 버튼 색상 설정
        Btn_Disposal.SetButtonColor(CanDisposal);
        // 대출 버튼 색상 설정
        Btn_Loan.SetButtonColor(CanLoan == WhyCanNotLoanMoney.NONE);

        // 대출 버튼 활성화 제어
        Btn_Loan.enabled = isEnableLoanBtn;
        if(isEnableLoanBtn == false)
        {
            // Disabling the button overrides the colour chosen from CanLoan, so a disabled loan
            // button is always greyed out.
            Btn_Loan.enabled = false;
            Btn_Loan.SetButtonColor(false);
        }
    }

    /// <summary>
    /// 윈도우 버튼 핸들러 설정
    /// </summary>
    /// <param name="OnClick_Loan">대출 버튼 핸들러</param>
    /// <param name="OnClick_Disposal">처분 버튼 핸들러</param>
    /// <param name="OnClick_Bankruptcy">파산 버튼 핸들러</param>
    public void SetWindowButtonHandler(CallbackEmpty OnClick_Loan, CallbackEmpty OnClick_Disposal, CallbackEmpty OnClick_Bankruptcy)
    {
        // All three handlers are one-shot; set them again before reopening.
        OnClickHandler_Loan = OnClick_Loan;
        OnClickHandler_Disposal = OnClick_Disposal;
        OnClickHandler_Bankruptcy = OnClick_Bankruptcy;
    }

    /// <summary>
    /// 닫기 버튼 클릭
    /// </summary>
    public void OnBtnClick_Close()
    {
        // Closing this window counts as choosing bankruptcy.
        if (OnClickHandler_Bankruptcy != null)
        {
            OnClickHandler_Bankruptcy();
            OnClickHandler_Bankruptcy = null;
        }
    }

    /// <summary>
    /// 대출 버튼 클릭
    /// </summary>
    public void OnBtnClick_Loan()
    {
        if (OnClickHandler_Loan != null)
        {
            OnClickHandler_Loan();
            OnClickHandler_Loan = null;
        }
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
    /// 파산 버튼 클릭
    /// </summary>
    public void OnBtnClick_Bankruptcy()
    {
        if (OnClickHandler_Bankruptcy != null)
        {
            OnClickHandler_Bankruptcy();
            OnClickHandler_Bankruptcy = null;
        }
    }

    /// <summary>
    /// 서브 윈도우 생성 함수 (static)
    /// </summary>
    /// <param name="parent">생성될 부모 Transform</param>
    /// <returns>생성된 UI_SubWindow_SelectPaymentMethod 컴포넌트</returns>
    public static UI_SubWindow_SelectPaymentMethod CreateSubWindow(Transform parent)
    {
        GameObject asset = UIUtility.CreateWindow_Ingame("UISubWindow_SelectPaymentMethod");
        GameObject instance_go = GameObject.Instantiate(asset);
        UI_SubWindow_SelectPaymentMethod Component = instance_go.GetComponent<UI_SubWindow_SelectPaymentMethod>();
        instance_go.transform.localScale = asset.transform.localScale;
        instance_go.transform.localPosition = Vector3.zero;
        instance_go.transform.SetParent(parent, false);
        instance_go.SetActive(true);
        return Component;
    }
}
