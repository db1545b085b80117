/*
 * Shows a confirm-or-cancel dialog whose outcome is handled entirely by two callbacks the owner
 * passes to SetWindowButtonHandler. The Escape key, the close button and the cancel button all
 * lead to the cancel callback, and the confirm button leads to the confirm callback. Each callback
 * is cleared after it runs, so it fires at most once per assignment.
 */
using common;
using Singleton.Component;
using UnityEngine;
using common.def;

public class UI_SubWindow_SelectPaymentMethod_Bankruptcy_Confirm : SubWindowBase
{
    protected CallbackEmpty         OnClickHandler_Confirm              = null;
    protected CallbackEmpty         OnClickHandler_Cancle               = null;

    public override void OpenSubWindow()
    {
        // The Escape handler is registered here and removed with the same method in
        // CloseSubWindow, so Escape reaches this dialog only while it is open.
        SingletonComponent<WindowEscapeMgr>.Instance.AddEscapeWindow(OnEscape_Cancle);
        base.OpenSubWindow();
    }

    public override void CloseSubWindow()
    {
        SingletonComponent<WindowEscapeMgr>.Instance.RemoveEscapeWindow(OnEscape_Cancle);
        base.CloseSubWindow();
    }

    private void OnEscape_Cancle()
    {
        if (OnClickHandler_Cancle != null)
        {
            OnClickHandler_Cancle();
            OnClickHandler_Cancle = null;
        }
    }

    /// <summary>
    /// Call this before the buttons are used; a null argument leaves that path inert.
    /// </summary>
    public void SetWindowButtonHandler(CallbackEmpty OnClick_Confirm, CallbackEmpty OnClick_Cancle)
    {
        OnClickHandler_Confirm = OnClick_Confirm;
        OnClickHandler_Cancle = OnClick_Cancle;
    }

    public void OnBtnClick_Close()
    {
        if (OnClickHandler_Cancle != null)
        {
            OnClickHandler_Cancle();
            // Clearing after the call makes further clicks or Escape presses do nothing until
            // handlers are set again.
            OnClickHandler_Cancle = null;
        }
    }

    public void OnBtnClick_Confirm()
    {
        if (OnClickHandler_Confirm != null)
        {
            OnClickHandler_Confirm();
            OnClickHandler_Confirm = null;
        }
    }

    public void OnBtnClick_Cancle()
    {
        if (OnClickHandler_Cancle != null)
        {
            OnClickHandler_Cancle();
            OnClickHandler_Cancle = null;
        }
    }

    public static UI_SubWindow_SelectPaymentMethod_Bankruptcy_Confirm CreateSubWindow(Transform parent)
    {
        GameObject asset = UIUtility.CreateWindow_Ingame("UISubWindow_SelectPaymentMethod_Bankruptcy_Confirm");
        GameObject instance_go = GameObject.Instantiate(asset);
        UI_SubWindow_SelectPaymentMethod_Bankruptcy_Confirm Component = instance_go.GetComponent<UI_SubWindow_SelectPaymentMethod_Bankruptcy_Confirm>();
        instance_go.transform.localScale = asset.transform.localScale;
        instance_go.transform.localPosition = Vector3.zero;
        instance_go.transform.SetParent(parent, false);
        instance_go.SetActive(true);
        return Component;
    }
}
