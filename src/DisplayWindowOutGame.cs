/*
 * Keeps a registry of lobby windows keyed by window ID. The factory creates each window, and it is
 * parented under the holder object. Windows are registered first, synchronously or as a coroutine.
 * They are then initialized, with the swipe IDs always handled before the out-game IDs, and a
 * running count is reported to the lobby patch message. Showing, hiding and querying look the
 * window up in the dictionary. For an unregistered ID they log an error and otherwise do nothing.
 * The init passes fetch windows from the factory instead of the dictionary.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SMWnd;

public class DisplayWindowOutGame
{
    private GameObject Holder;
    private WindowOutGameFactory Factory;
    /// <summary>
    /// Filled only by the two attach methods. Dictionary.Add throws if an ID is attached twice, for
    /// example when the same ID is in both factory lists or registration runs twice.
    /// </summary>
    private Dictionary<RenneRa.Window.WindowID, WindowOutGame> AllOutGameWindowList = new Dictionary<RenneRa.Window.WindowID, WindowOutGame>();

    public DisplayWindowOutGame(WindowOutGameFactory Factory, GameObject Holder)
    {
        this.Factory = Factory;
        this.Holder = Holder;
    }

    public void ShowWindow(RenneRa.Window.WindowID windowID, bool isAnimation)
    {
        // An unregistered ID yields null after an error is logged, so the call then does nothing.
        WindowOutGame outgameWindow = GetOutgameWindow(windowID);
        if (null != outgameWindow)
        {
            //나와있지 않을때만 
            if (outgameWindow.IsShown != true)
                outgameWindow.ShowWindow(isAnimation);
        }
    }

    public void HideWindow(RenneRa.Window.WindowID windowID, bool isAnimation)
    {
        WindowOutGame outgameWindow = GetOutgameWindow(windowID);
        if (null != outgameWindow)
        {
            //나와있는 상태일때만 
            if (outgameWindow.IsShown == true)
                outgameWindow.HideWindow(isAnimation);
        }
    }

    /// <summary>
    /// Reports false for unregistered IDs, but the lookup still logs an error for them.
    /// </summary>
    public bool IsShownWindow(RenneRa.Window.WindowID windowID)
    {
        WindowOutGame outgameWindow = GetOutgameWindow(windowID);
        if (null == outgameWindow)
            return false;

        return outgameWindow.IsShown;
    }

    /// <summary>
    /// Single lookup used by the public show, hide and query methods. On a miss it logs the ID and
    /// returns null, so every caller null-checks the result.
    /// </summary>
    WindowOutGame GetOutgameWindow(RenneRa.Window.WindowID windowID)
    {
        WindowOutGame windowOutGame;
        if (AllOutGameWindowList.TryGetValue(windowID, out windowOutGame))
            return windowOutGame;

        Debug.LogErrorFormat("Not found outgame window. used win id = '{0}'", windowID);
        return null;
    }

#region [WindowManager attach delay mode]
    /// <summary>
    /// Creates and attaches every window within one call. The factory fills each freshly created
    /// empty list through ref.
    /// </summary>
    public void RegistAllLobbyWindows()
    {
        List<RenneRa.Window.WindowID> _allSwipeWindowID = new List<RenneRa.Window.WindowID>();
        Factory.GetAllRegistedWindowID_Swipe(ref _allSwipeWindowID);
        for (int i = 0; i < _allSwipeWindowID.Count; i++)
        {
            AttachToHolder(_allSwipeWindowID[i]);
        }

        List<RenneRa.Window.WindowID> _allOutGameWindowID = new List<RenneRa.Window.WindowID>();
        Factory.GetAllRegistedWindowID_OutGame(ref _allOutGameWindowID);
        for (int i = 0; i < _allOutGameWindowID.Count; i++)
        {
            AttachToHolder(_allOutGameWindowID[i]);
        }
    }

    public IEnumerator IEnumRegistAllLobbyWindows()
    {
        // The counter carries across both loops. With 3 swipe and 2 out-game windows, the messages
        // run from "Register Wnd (1)" to "Register Wnd (5)".
        int counting = 0; 

        List<RenneRa.Window.WindowID> _allSwipeWindowID = new List<RenneRa.Window.WindowID>();
        Factory.GetAllRegistedWindowID_Swipe(ref _allSwipeWindowID);
        for (int i = 0; i < _allSwipeWindowID.Count; i++)
        {
            LobbyController.Instance.SetPatchMessage(UIWindow_Patch.DoingTxt.GAMEINIT , string.Format("Register Wnd ({0})", ++counting));
            // Waits for each window's creation to finish before the next one starts, so windows
            // are created one at a time.
            yield return AttachToHolderAsync(_allSwipeWindowID[i]);
        }

        List<RenneRa.Window.WindowID> _allOutGameWindowID = new List<RenneRa.Window.WindowID>();
        Factory.GetAllRegistedWindowID_OutGame(ref _allOutGameWindowID);
        for (int i = 0; i < _allOutGameWindowID.Count; i++)
        {
            LobbyController.Instance.SetPatchMessage(UIWindow_Patch.DoingTxt.GAMEINIT, string.Format("Register Wnd ({0})", ++counting));
            yield return AttachToHolderAsync(_allOutGameWindowID[i]);
        }
    }

    /// <summary>
    /// Windows here come from Factory.GetWindow, not from AllOutGameWindowList. The factory must
    /// already hold each registered ID's window.
    /// </summary>
    public void Initialize_AfterAwake()
    {
        int counting = 0;

        List<RenneRa.Window.WindowID> _allSwipeWindowID = new List<RenneRa.Window.WindowID>();
        Factory.GetAllRegistedWindowID_Swipe(ref _allSwipeWindowID);
        for (int i = 0; i < _allSwipeWindowID.Count; i++)
        {
            LobbyController.Instance.SetPatchMessage(UIWindow_Patch.DoingTxt.GAMEINIT , string.Format("Init Wnd ({0})", ++counting));
            WindowOutGame window = Factory.GetWindow(_allSwipeWindowID[i]) as WindowOutGame;
            window.Initialize_AfterAwake();
        }

        List<RenneRa.Window.WindowID> _allOutGameWindowID = new List<RenneRa.Window.WindowID>();
        Factory.GetAllRegistedWindowID_OutGame(ref _allOutGameWindowID);
        for (int i = 0; i < _allOutGameWindowID.Count; i++)
        {
            LobbyController.Instance.SetPatchMessage(UIWindow_Patch.DoingTxt.GAMEINIT, string.Format("Init Wnd ({0})", ++counting));
            WindowOutGame window = Factory.GetWindow(_allOutGameWindowID[i]) as WindowOutGame;
            window.Initialize_AfterAwake();
        }
    }

    public IEnumerator Initialize_AfterAwake_Async()
    {
        int counting = 0;

        List<RenneRa.Window.WindowID> _allSwipeWindowID = new List<RenneRa.Window.WindowID>();
        Factory.GetAllRegistedWindowID_Swipe(ref _allSwipeWindowID);
        for (int i = 0; i < _allSwipeWindowID.Count; i++)
        {
            LobbyController.Instance.SetPatchMessage(UIWindow_Patch.DoingTxt.GAMEINIT, string.Format("Init Wnd ({0})", ++counting));
            WindowOutGame window = Factory.GetWindow(_allSwipeWindowID[i]) as WindowOutGame;

            // Each window's own initialization coroutine completes before the next window's
            // begins.
            yield return window.Initialize_AfterAwake_Async();
        }

        List<RenneRa.Window.WindowID> _allOutGameWindowID = new List<RenneRa.Window.WindowID>();
        Factory.GetAllRegistedWindowID_OutGame(ref _allOutGameWindowID);
        for (int i = 0; i < _allOutGameWindowID.Count; i++)
        {
            LobbyController.Instance.SetPatchMessage(UIWindow_Patch.DoingTxt.GAMEINIT, string.Format("Init Wnd ({0})", ++counting));
            WindowOutGame window = Factory.GetWindow(_allOutGameWindowID[i]) as WindowOutGame;

            yield return window.Initialize_AfterAwake_Async();
        }
    }

    void AttachToHolder(RenneRa.Window.WindowID windowID)
    {
        // The result is cast with as. A null result, or one that is not a WindowOutGame, takes the
        // error branch and is not registered.
        WindowOutGame _windowOutGame = Factory.CreateWindow(windowID) as WindowOutGame;
        if (null != _windowOutGame) 
        {
            RectTransform _rcTrans = _windowOutGame.gameObject.GetComponent<RectTransform>();
            // The one-argument SetParent keeps the window's world position instead of its local
            // position.
            _rcTrans.SetParent(Holder.transform);

            AllOutGameWindowList.Add(windowID, _windowOutGame);
        }
        else
        {
            Debug.LogErrorFormat("Empty LobbyWindow. window_id='{0}'", windowID);
        }
    }

    IEnumerator AttachToHolderAsync(RenneRa.Window.WindowID windowID)
    {
        WindowOutGame _windowOutGame = null;
        // The factory hands back the created window through the callback. _windowOutGame stays
        // null if the callback never runs or passes something that is not a WindowOutGame.
        yield return Factory.CreateWindowAsync(windowID, go => { _windowOutGame = go as WindowOutGame; });

        if (null != _windowOutGame) 
        {
            RectTransform _rcTrans = _windowOutGame.gameObject.GetComponent<RectTransform>();
            _rcTrans.SetParent(Holder.transform);

            AllOutGameWindowList.Add(windowID, _windowOutGame);

            // A successful attach waits one extra frame before returning, which spreads
            // registration over frames. A failed attach returns without waiting.
            yield return null;
        }
        else
        {
            Debug.LogErrorFormat("Empty LobbyWindow. window_id='{0}'", windowID);
        }
    }
#endregion
}
