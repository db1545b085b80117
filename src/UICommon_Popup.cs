/*
 * Shows a message box taken from a pool and placed on the topmost canvas. Show puts in localized
 * button labels, Load takes an instance from one static SelfPoolObject built on first use, and
 * Init sets the texts, picks the button group and stores the callback. A button click passes true
 * or false to that callback, then gives the object back to the pool. When the pool reports its
 * release, the static reference is cleared, so the next Load builds a new pool from the resource.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Singleton.Data;

public class UICommon_Popup : MonoBehaviour
{
    public Text txtTitle;
    public Text txtDesc;
    public GameObject goRoot;
    public GameObject goGroup_OK;
    public GameObject goGroup_OKCancel;
    public Text txtOkOnly;
    public Text txtOk;
    public Text txtCancel;

    private Action<bool> _callback;
    private static SelfPoolObject _poolMsgbox = null;
    /// <summary>
    /// Show returns this count, which rises on each Init of the same component, so a newly made
    /// instance returns 1.
    /// </summary>
    private int __PopUpWindowInstanceID;

    public static int Show(Action<bool> _func, string _title, string _desc, EMessageButtonType _button_type = EMessageButtonType.OK, string _ok_desc = "", string _cancel_desc = "")
    {
        UICommon_Popup popup    = UICommon_Popup.Load();
        if (null != popup)
        {
            string ok_desc        = string.IsNullOrEmpty(_ok_desc) ? SingletonData<Localization>.Instance.GetLocalizeStr("BUTTON_CONFIRM") : _ok_desc;
            string cancel_desc        = string.IsNullOrEmpty(_cancel_desc) ? SingletonData<Localization>.Instance.GetLocalizeStr("BUTTON_CANCEL") : _cancel_desc;
            return popup.Init(_func, _title, _desc, _button_type, ok_desc, cancel_desc);
        }
        // Zero means no popup was loaded; a successful Init returns 1 or more.
        return 0;
    }

    private static void OnPoolRelease(SelfPoolObject _self)
    {
        _poolMsgbox     = null;
    }

    /// <summary>
    /// 생성
    /// </summary>
    private static UICommon_Popup Load()
    {
        if (_poolMsgbox == null)
        {
            _poolMsgbox = new SelfPoolObject(OnPoolRelease);
            GameObject obj  = SingletonData<ResourceMgr>.Instance.Load<GameObject>(ResourceMgr.ResType.USE_RESDIR_BEGIN, "UICommon_Popup");
            _poolMsgbox.Init(obj);
        }

		Transform parent = MostTopWindowRoot.CheckAndCreateMostTopWindowCanvas();

		GameObject go   = _poolMsgbox.Load(parent, false);
        if (null != go)
        {
            UICommon_Popup popup    = go.GetComponent<UICommon_Popup>();
            if (null != popup)
            {
                go.transform.localPosition  = Vector3.zero;
                go.transform.localScale     = Vector3.one;
                return popup;
            }
            // A pooled object without this component goes back to the pool and Show gets null,
            // which becomes 0.
            UICommon_Popup.Unload(go);
        }
        return null;
    }
    
    private static void Unload(GameObject _instance)
    {
        if (null != _poolMsgbox && null != _instance)
        {
            _poolMsgbox.Unload(_instance);
        }
    }

    /// <summary>
    /// 초기화
    /// </summary>
    private int Init(Action<bool> _func, string _title, string _desc, EMessageButtonType _button_type, string _ok_desc, string _cancel_desc)
    {
        Helper_UI.SetText(txtTitle, _title);
        Helper_UI.SetText(txtDesc, _desc);

        // Any button type other than OK shows the two-button group.
        bool ok_only   = _button_type == EMessageButtonType.OK;
        Helper_UI.SetActive(goGroup_OK, ok_only);
        Helper_UI.SetActive(goGroup_OKCancel, false == ok_only);

       	// Show already puts in localized labels, so these English fallbacks apply only when the
       	// localization lookup returns an empty string.
       	string ok   = string.IsNullOrEmpty(_ok_desc) ? "OK" : _ok_desc;
        string cancle   = string.IsNullOrEmpty(_cancel_desc) ? "Cancel" : _cancel_desc;
        Helper_UI.SetText(txtOkOnly, ok);
        Helper_UI.SetText(txtOk, ok);
        Helper_UI.SetText(txtCancel, cancle);
        
        _callback   = _func;

		return ++__PopUpWindowInstanceID;
    }

    public void OnClick_Ok()
    {
        OnClick(true);
    }
    public void OnClick_Cancel()
    {
        OnClick(false);
    }
    private void OnClick(bool _is_ok)
    {
        Debug.LogFormat("UICommon_Popup::OnClick({0})", _is_ok);

        if (null != _callback)
        {
            _callback(_is_ok);
        }

        // _callback is not cleared on close; the next Init on this object overwrites it.
        this.Close();
    }

    private void Close()
    {
        UICommon_Popup.Unload(this.gameObject);
    }

}
