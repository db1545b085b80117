/*
 * Holds per-window settings keyed by window ID: the prefab name, the open and close sounds and the
 * open animation type. Lookups for an unregistered ID return an empty name or NONE instead of
 * failing, and IDs can be listed by range.
 */
using RenneRa.Window;
using System.Collections.Generic;
using UnityEngine;

public class WindowRegister
{
    /// <summary>
    /// Plain holder for one registration; its fields are public and are set here only by the
    /// constructor.
    /// </summary>
    public class WindowInfo
    {
        public string PrefabName;
        public PlaySound_UI.UISoundType SndOpen;
        public PlaySound_UI.UISoundType SndClose;
        public WindowOpenAniType OpenAni;

        public WindowInfo(string prefab, PlaySound_UI.UISoundType sndopen, PlaySound_UI.UISoundType sndclose, WindowOpenAniType openani)
        {
            PrefabName = prefab;
            SndOpen = sndopen;
            SndClose = sndclose;
            OpenAni = openani;
        }
    }

    Dictionary<WindowID, WindowInfo> RegsistedWindowInfos = new Dictionary<WindowID, WindowInfo>();

    public void Add(WindowID WndID, string PrefabName, 
                    PlaySound_UI.UISoundType SoundOpen, PlaySound_UI.UISoundType SoundClose, 
                    WindowOpenAniType OpenAniType = WindowOpenAniType.NONE)
    {
        // Dictionary.Add throws if the ID is already registered, so each window can be added only
        // once.
        this.RegsistedWindowInfos.Add(WndID, new WindowInfo(PrefabName, SoundOpen, SoundClose, OpenAniType));
    }

    public bool HasWindow(WindowID WndID)
    {
        return this.RegsistedWindowInfos.ContainsKey(WndID);
    }

    public string GetWindowPrefab(WindowID WndID)
    {
        if (this.RegsistedWindowInfos.ContainsKey(WndID))
        {
            return this.RegsistedWindowInfos[WndID].PrefabName;
        }

        return string.Empty;
    }

    public PlaySound_UI.UISoundType GetWindowSound_Open(WindowID WndID)
    {
        if (this.RegsistedWindowInfos.ContainsKey(WndID))
        {
            return this.RegsistedWindowInfos[WndID].SndOpen;
        }

        return PlaySound_UI.UISoundType.NONE;
    }

    public PlaySound_UI.UISoundType GetWindowSound_Close(WindowID WndID)
    {
        if (this.RegsistedWindowInfos.ContainsKey(WndID))
        {
            return this.RegsistedWindowInfos[WndID].SndClose;
        }

        return PlaySound_UI.UISoundType.NONE;
    }

    public WindowOpenAniType GetWindowOpenAniType(WindowID WndID)
    {
        if (this.RegsistedWindowInfos.ContainsKey(WndID))
        {
            return this.RegsistedWindowInfos[WndID].OpenAni;
        }

        return WindowOpenAniType.NONE;
    }

    /// <summary>
    /// Fills the caller's list with the registered IDs in the half-open range from FromID_Include
    /// up to ToID_NotInclude, comparing enum values, and returns how many were found. Anything
    /// already in the list is discarded first, and the result follows dictionary enumeration, so it
    /// is not sorted. With bounds 10 and 20, IDs 10 and 19 are kept and 20 is not.
    /// </summary>
    public int GetAllRegistedWindowIDs(ref List<WindowID> AllWindowIDs, WindowID FromID_Include, WindowID ToID_NotInclude)
    {
        AllWindowIDs.Clear();

        foreach (KeyValuePair<WindowID, WindowInfo> kv in this.RegsistedWindowInfos)
        {
            if (kv.Key >= FromID_Include && kv.Key < ToID_NotInclude)
            {
                AllWindowIDs.Add(kv.Key);
            }
        }

        return AllWindowIDs.Count;
    }
    
}
