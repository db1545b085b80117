/*
 * Asks the player to accept a patch download, using static state for the size and the result
 * callback. SetInfo must be called before the object is enabled; OnDisable clears both values.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Singleton.Data;

/// <summary>
/// 패치 데이터 요청 팝업창
/// </summary>
public class UIWindow_Popup_PatchAlarm : MonoBehaviour
{
    public Text txtMessage;

    private static float _download_size;
    private static Action<bool> _resultFunc = null;

    /// <summary>
    /// 초기화
    /// </summary>
    /// <param name="_func"></param>
    /// <param name="_down_size"></param>
    public static void SetInfo(Action<bool> _func
        , float _down_size)
    {
        _resultFunc     = _func;
        _download_size  = _down_size;
    }

    void OnEnable()
    {
        string message = SingletonData<Localization>.Instance.GetLocalizeStr("KEY_PATCH_DOWNLOAD_NOTICE", _download_size.ToString("F"));

        Helper_UI.SetText(txtMessage, message);
    }

    void OnDisable()
    {
        _resultFunc     = null;
        _download_size  = 0f;
    }

    public void OnClick_Confirm()
    {
        // The callback runs before deactivation because OnDisable sets _resultFunc to null.
        _resultFunc(true);
        this.gameObject.SetActive(false);
    }
}
