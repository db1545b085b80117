/*
 * Keeps one persistent GameObject that forwards Unity application focus and pause events to other
 * systems; Create or Instance builds it on first access and keeps it across scene loads.
 */
using UnityEngine;
using System;

public class FocusHandler : MonoBehaviour
{
    public static FocusHandler _instance;

    private DateTime paused_time = DateTime.MinValue;

    public static void Create()
    {
        FocusHandler inst = Instance;
    }

    public static FocusHandler Instance
    {
        get
        {
            if (null == _instance)
            {
                var go = new GameObject();
                go.name = "FocusHandler";
                DontDestroyOnLoad(go);

                _instance = go.AddComponent<FocusHandler>();
            }

            return _instance;
        }
    }

    void OnApplicationFocus(bool focus)
    {
        PolAppGuard.OnChangedFocus();

        // When focus comes back while the web handler reports a pending restart, the patch
        // controller is not told about it.
        if (focus && Network.Web.WebHandler.WillRestart())
            return;

        PatchController.OnFocus(focus);
    }

    void OnApplicationPause(bool pause)
    {
        TCAnalyticsMgr.OnPause(pause);

        if (!pause && Network.Web.WebHandler.WillRestart())
            return;

        PatchController.OnPause(pause);
        HSPMgr.OnPause(pause);
    }
}
