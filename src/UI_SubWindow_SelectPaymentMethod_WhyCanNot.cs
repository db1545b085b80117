using common.def;
using Singleton.Component;
using UnityEngine;

/// <summary>
/// A payment sub-window that tells why a way to pay is closed. Close, Confirm and Escape all run the one-shot confirm handler.
/// </summary>
public abstract class UI_SubWindow_SelectPaymentMethod_WhyCanNot : SubWindowBase
{
    protected CallbackEmpty OnClickHandler_Confirm = null;

    public override void OpenSubWindow()
    {
        // Escape runs the confirm path, and the same method is removed on close.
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
        // Close is the same as Confirm, so one press of either empties the handler.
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

    /// <summary>
    /// T must be the component on the named prefab; GetComponent returns null if the prefab holds
    /// another type.
    /// </summary>
    protected static T CreateSubWindow<T>(Transform parent, string prefab) where T : UI_SubWindow_SelectPaymentMethod_WhyCanNot
    {
        GameObject asset = UIUtility.CreateWindow_Ingame(prefab);
        GameObject instance_go = GameObject.Instantiate(asset);
        T Component = instance_go.GetComponent<T>();
        instance_go.transform.localScale = asset.transform.localScale;
        instance_go.transform.localPosition = Vector3.zero;
        instance_go.transform.SetParent(parent, false);
        instance_go.SetActive(true);
        return Component;
    }
}
