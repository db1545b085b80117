/// <summary>
/// 타 창 위로 떠올라 있는 창입니다. DisplayHistory 등에 영향을 주지 않습니다.
/// </summary>
using System;
using UnityEngine;

/// <summary>
/// A window drawn over other windows. Only its own escape action is registered, not a window ID.
/// </summary>
public class SubWindowBase : MonoBehaviour
{
    private Action _escapeFunc = null;

    #region Virtual Function
    /// <summary>
    /// Override with a base call so that IsOpen and the active state stay in step.
    /// </summary>
    public virtual void OpenSubWindow()
    {
        IsOpen = true;
        gameObject.SetActive(true);
    }

    public virtual void CloseSubWindow()
    {
        IsOpen = false;
        gameObject.SetActive(false);

        this.RemoveEscapeWindow();
    }

    /// <summary>
    /// 이스케이프 관련
    /// </summary>
    /// <param name="_func"></param>
    public void AddEscapeWindow(Action _func)
    {
        _escapeFunc = _func;
        Singleton.Component.SingletonComponent<WindowEscapeMgr>.Instance.AddEscapeWindow(_escapeFunc);
    }

    public void RemoveEscapeWindow()
    {
        // Skips the manager while it is quitting so that no singleton is touched during shutdown.
        if (!Singleton.Component.SingletonComponent<WindowEscapeMgr>.IsQuitting())
        {
            Singleton.Component.SingletonComponent<WindowEscapeMgr>.Instance.RemoveEscapeWindow(_escapeFunc);
        }

        _escapeFunc = null;
    }
    /// <summary>
    /// 기타 Virtual Functions
    /// </summary>
    public virtual void ReceiveServerData()
    {
    }

    #endregion

    #region Property
    
    public bool IsOpen { get; protected set; }

    #endregion
}
