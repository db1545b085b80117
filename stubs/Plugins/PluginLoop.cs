// Frame-loop hook of the plug-in stand-ins: a hidden MonoBehaviour on the engine stand-in's loop that runs queued callbacks (HTTP replies) and steps LeanTween.
using System;
using System.Collections.Generic;
using UnityEngine;

internal class PluginLoop : MonoBehaviour
{
    static PluginLoop loop;
    static readonly Queue<Action> posted = new Queue<Action>();

    internal static void Ensure()
    {
        if (loop != null) return;
        var go = new GameObject("PluginLoop");
        DontDestroyOnLoad(go);
        loop = go.AddComponent<PluginLoop>();
    }

    internal static void Post(Action a) { lock (posted) posted.Enqueue(a); }

    void Update()
    {
        for (;;)
        {
            Action a;
            lock (posted) { if (posted.Count == 0) break; a = posted.Dequeue(); }
            try { a(); } catch (Exception e) { Debug.LogException(e); }
        }
        LeanTween.Step(Time.deltaTime);
    }
}
