using System.Collections.Generic;
using UnityEngine;
using RenneRa.Window;

/// <summary>
/// Creates the registered in-game windows under the in-game holder and shows or hides them by id.
/// A window whose prefab does not load is reported by the factory and skipped.
/// </summary>
public class DisplayWindowInGame
{
    private GameObject Holder;
    private WindowInGameFactory Factory;
    private Dictionary<WindowID, WindowInGame> AllInGameWindowList = new Dictionary<WindowID, WindowInGame>();

    public DisplayWindowInGame(WindowInGameFactory Factory, GameObject Holder)
    {
        this.Factory = Factory;
        this.Holder = Holder;
    }

    public void RegistAllInGameWindows()
    {
        List<WindowID> _allInGameWindowID = new List<WindowID>();
        Factory.GetAllRegistedWindowID_Ingame(ref _allInGameWindowID);
        for (int i = 0; i < _allInGameWindowID.Count; i++)
        {
            WindowInGame window = Factory.GetWindow(_allInGameWindowID[i]) as WindowInGame;
            if (null != window)
            {
                window.transform.SetParent(Holder.transform, false);
                AllInGameWindowList.Add(_allInGameWindowID[i], window);
            }
        }
    }

    /// <summary>
    /// Does nothing when the window is already shown, so the show animation never replays.
    /// </summary>
    public void ShowWindow(WindowID windowID, bool isAnimation)
    {
        WindowInGame window = GetInGameWindow(windowID);
        if (null != window && window.IsShown != true)
            window.ShowWindow(isAnimation);
    }

    public void HideWindow(WindowID windowID, bool isAnimation)
    {
        WindowInGame window = GetInGameWindow(windowID);
        if (null != window && window.IsShown == true)
            window.HideWindow(isAnimation);
    }

    public void HideAllWindows()
    {
        foreach (WindowInGame window in AllInGameWindowList.Values)
        {
            if (window.IsShown)
                window.HideWindow(false);
        }
    }

    /// <summary>
    /// An id never registered is logged and yields null.
    /// </summary>
    WindowInGame GetInGameWindow(WindowID windowID)
    {
        WindowInGame window;
        if (AllInGameWindowList.TryGetValue(windowID, out window))
            return window;

        Debug.LogErrorFormat("Not found ingame window. used win id = '{0}'", windowID);
        return null;
    }
}
