using common;
using common.def;
using Singleton.Component;
using UnityEngine;

/// <summary>
/// Tells that a loan can be taken only once per game. Close, Confirm and Escape all run the one-shot confirm handler.
/// </summary>
public class UI_SubWindow_SelectPaymentMethod_WhyCanNotLoan_UseOnlyOnce : SubWindowBase
{
    protected CallbackEmpty OnClickHandler_Confirm = null;

    public override void OpenSubWindow()
    {
        SingletonComponent<WindowEscapeMgr>.Instance.AddEscapeWindow(OnBtnClick_Confirm);
        base.OpenSubWindow();
    }

    public override void CloseSubWindow()
    {
        SingletonComponent<WindowEscapeMgr>.Instance.RemoveEscapeWindow(OnBtnClick_Confirm);
        base.CloseSubWindow();
    }

    public void SetWindowButtonHandler(CallbackEmpty OnClick_Confirm)
    {
        OnClickHandler_Confirm = OnClick_Confirm;
    }

    public void OnBtnClick_Close()
    {
        OnBtnClick_Confirm();
    }

    public void OnBtnClick_Confirm()
    {
        if (OnClickHandler_Confirm != null)
        {
            OnClickHandler_Confirm();
            OnClickHandler_Confirm = null;
        }
    }

    public static UI_SubWindow_SelectPaymentMethod_WhyCanNotLoan_UseOnlyOnce CreateSubWindow(Transform parent)
    {
        GameObject asset = UIUtility.CreateWindow_Ingame("UISubWindow_SelectPaymentMethod_WhyCanNotLoan_UseOnlyOnce");
        GameObject instance_go = GameObject.Instantiate(asset) as GameObject;
        UI_SubWindow_SelectPaymentMethod_WhyCanNotLoan_UseOnlyOnce Component = instance_go.GetComponent<UI_SubWindow_SelectPaymentMethod_WhyCanNotLoan_UseOnlyOnce>();
        instance_go.transform.localScale = asset.transform.localScale;
        instance_go.transform.localPosition = Vector3.zero;
        instance_go.transform.SetParent(parent, false);
        instance_go.SetActive(true);
        return Component;
    }
}
