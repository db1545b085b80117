using common;
using common.def;
using Singleton.Component;
using UnityEngine;

/// <summary>
/// Asks to confirm a loan: shows the poly held and the payment it covers. Close and Escape count
/// as No, sharing its one-shot handler.
/// </summary>
public class UI_SubWindow_SelectPaymentMethod_Loan_Confirm : SubWindowBase
{
    protected UILinker              Linker                  = null;
    protected CallbackEmpty         OnClickHandler_Yes      = null;
    protected CallbackEmpty         OnClickHandler_No       = null;

    private void Awake()
    {
        // A UILinker must be on the same GameObject, because SetWindowData writes through it.
        Linker = GetComponent<UILinker>();
        Linker.LinkAllComponent();
    }

    public override void OpenSubWindow()
    {
        // Escape is bound straight to No, and the same method is removed on close.
        SingletonComponent<WindowEscapeMgr>.Instance.AddEscapeWindow(OnBtnClick_No);
        base.OpenSubWindow();
    }

    public override void CloseSubWindow()
    {
        SingletonComponent<WindowEscapeMgr>.Instance.RemoveEscapeWindow(OnBtnClick_No);
        base.CloseSubWindow();
    }

    public void SetWindowButtonHandler(CallbackEmpty OnClick_Yes, CallbackEmpty OnClick_No)
    {
        OnClickHandler_Yes = OnClick_Yes;
        OnClickHandler_No = OnClick_No;
    }

    public void SetWindowData(long Hold_Poly, long Payment)
    {
        Helper_Linker.SetMoney(Linker, "Hold_Poly", Hold_Poly);
        // Both amounts are shown as passed; nothing here compares them.
        Helper_Linker.SetMoney(Linker, "Payment", Payment);
    }

    public void OnBtnClick_Close()
    {
        // Close is the same as No, so it consumes the same one-shot handler.
        OnBtnClick_No();
    }

    public void OnBtnClick_Yes()
    {
        if (OnClickHandler_Yes != null)
        {
            OnClickHandler_Yes();
            // Only Yes is cleared, so No stays armed after Yes has run.
            OnClickHandler_Yes = null;
        }
    }

    public void OnBtnClick_No()
    {
        if (OnClickHandler_No != null)
        {
            OnClickHandler_No();
            OnClickHandler_No = null;
        }
    }

    public static UI_SubWindow_SelectPaymentMethod_Loan_Confirm CreateSubWindow(Transform parent)
    {
        GameObject asset = UIUtility.CreateWindow_Ingame("UISubWindow_SelectPaymentMethod_Loan_Confirm");
        GameObject instance_go = GameObject.Instantiate(asset);
        UI_SubWindow_SelectPaymentMethod_Loan_Confirm Component = instance_go.GetComponent<UI_SubWindow_SelectPaymentMethod_Loan_Confirm>();
        instance_go.transform.localScale = asset.transform.localScale;
        instance_go.transform.localPosition = Vector3.zero;
        instance_go.transform.SetParent(parent, false);
        instance_go.SetActive(true);
        return Component;
    }
}
