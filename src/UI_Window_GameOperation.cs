/*
 * Base for in-game operation animation windows: StartGameOperationAni stores the operation ID and
 * callback, then passes the parameters to an overridable parser that starts the animation, and
 * OnEndAnim invokes that callback once.
 */
using System.Collections.Generic;
using RenneRa.Window;
using HutongGames.PlayMaker;
using UnityEngine;
using common.logic.game;
using common.def;

/// <summary>
/// 这是所有游戏内事件动画窗口的基类
/// </summary>
public class UI_Window_GameOperation : WindowInGame
{
    protected GameOperationID OptID;
    protected CallbackEmpty OnComplete;

    public UI_Window_GameOperation(WindowID WndID, bool IsEscape = false)
        : base(WndID, IsEscape)
    { }

    public void StartGameOperationAni(GameOperationID OptID, List<long> Params, CallbackEmpty OnComplete)
    {
        this.OptID = OptID;
        this.OnComplete = OnComplete;
        ParseParamAndStartAni(Params);
    }

    protected void OnEndAnim()
    {
        // Read into a local first, so a callback that starts a new operation keeps its newly
        // stored callback.
        CallbackEmpty Callback = OnComplete;
        // Cleared before the call, so repeated ends do nothing until the next start.
        OnComplete = null;
        if (Callback != null)
        {
            Callback();
        }
    }

    /// <summary>
    /// 解析参数，并开始动画
    /// </summary>
    protected virtual void ParseParamAndStartAni(List<long> Params)
    { }
}
