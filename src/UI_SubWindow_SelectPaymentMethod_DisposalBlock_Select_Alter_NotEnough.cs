/*
 * Shows a one-button notice in which Escape, the close button and the confirm button all invoke
 * the same confirm callback. That callback runs once and is then cleared. Escape is hooked on open
 * and unhooked on close.
 */
using common;
using Singleton.Component;
using UnityEngine;
using common.def;

public class UI_SubWindow_SelectPaymentMethod_DisposalBlock_Select_Alter_NotEnough : SubWindowBase
{
    protected CallbackEmpty OnClickHandler_Confirm = null;

    public override void OpenSubWindow()
    {
        SingletonComponent<WindowEscapeMgr>.Instance.AddEscapeWindow(OnEscape_Confirm);
        base.OpenSubWindow();
    }

    public override void CloseSubWindow()
    {
        SingletonComponent<WindowEscapeMgr>.Instance.RemoveEscapeWindow(OnEscape_Confirm);
        base.CloseSubWindow();
    }

    private void OnEscape_Confirm()
    {
        if (OnClickHandler_Confirm != null)
        {
            OnClickHandler_Confirm();
            // This is cleared so that only the first of Escape, close or confirm triggers the
            // handler.
            OnClickHandler_Confirm = null;
        }
    }

    public void SetWindowButtonHandler(CallbackEmpty OnClick_Confirm)
    {
        OnClickHandler_Confirm = OnClick_Confirm;
    }

    /// <summary>
    /// Close shares the confirm handler, so every way of dismissing the notice has the same effect.
    /// </summary>
    public void OnBtnClick_Close()
    {
        if (OnClickHandler_Confirm != null)
        {
            OnClickHandler_Confirm();
            OnClickHandler_Confirm = null;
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

    public static UI_SubWindow_SelectPaymentMethod_DisposalBlock_Select_Alter_NotEnough CreateSubWindow(Transform parent)
    {
        // The loaded asset serves as a template, and the returned component belongs to the clone.
        // SetParent with false keeps the local scale and position set just above instead of
        // converting them from world space.
        GameObject asset = UIUtility.CreateWindow_Ingame("UISubWindow_SelectPaymentMethod_DisposalBlock_Select_Alter_NotEnough");
        GameObject instance_go = GameObject.Instantiate(asset);
        UI_SubWindow_SelectPaymentMethod_DisposalBlock_Select_Alter_NotEnough Component = instance_go.GetComponent<UI_SubWindow_SelectPaymentMethod_DisposalBlock_Select_Alter_NotEnough>();
        instance_go.transform.localScale = asset.transform.localScale;
        instance_go.transform.localPosition = Vector3.zero;
        instance_go.transform.SetParent(parent, false);
        instance_go.SetActive(true);
        return Component;
    }
}
