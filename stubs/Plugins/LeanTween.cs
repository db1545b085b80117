// Stand-in for the LeanTween plug-in as the project calls it (older signatures taking a GameObject): tweens step on the frame loop, reach the end value and call their complete callback.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { linear, easeOutQuad, easeOutCubic, easeOutQuint, easeOutBack, punch }

public class LTDescr
{
    internal GameObject target;
    internal float time, passed;
    internal Action<float> apply;
    LeanTweenType ease = LeanTweenType.linear;
    Action complete;

    public LTDescr setEase(LeanTweenType easeType) { ease = easeType; return this; }
    public LTDescr setOnComplete(Action onComplete) { complete = onComplete; return this; }
    public void cancel() => LeanTween.tweens.Remove(this);

    internal void Step(float dt)
    {
        if (target == null) { cancel(); return; }
        passed += dt;
        float t = time <= 0 ? 1 : Math.Min(1, passed / time), u = 1 - t;
        apply(ease == LeanTweenType.easeOutQuad ? 1 - u * u
            : ease == LeanTweenType.easeOutCubic ? 1 - u * u * u
            : ease == LeanTweenType.easeOutQuint ? 1 - u * u * u * u * u
            : ease == LeanTweenType.easeOutBack ? 1 + 2.70158f * -u * u * u + 1.70158f * u * u
            : ease == LeanTweenType.punch ? u * (float)Math.Sin(t * 9) // out and back: ends where it began
            : t);
        if (t < 1) return;
        cancel();
        complete?.Invoke();
    }
}

public static class LeanTween
{
    internal static readonly List<LTDescr> tweens = new List<LTDescr>();

    static LTDescr Add(GameObject go, float time, Action<float> apply)
    {
        PluginLoop.Ensure();
        var d = new LTDescr { target = go, time = time, apply = apply };
        tweens.Add(d);
        return d;
    }

    internal static void Step(float dt)
    {
        foreach (var d in tweens.ToArray())
            if (tweens.Contains(d)) d.Step(dt);
    }

    public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
    {
        var tr = gameObject.transform; var from = tr.localScale;
        return Add(gameObject, time, r => tr.localScale = from + (to - from) * r);
    }

    public static LTDescr move(GameObject gameObject, Vector3 to, float time)
    {
        var tr = gameObject.transform; var from = tr.position;
        return Add(gameObject, time, r => tr.position = from + (to - from) * r);
    }

    public static LTDescr moveLocalY(GameObject gameObject, float to, float time)
    {
        var tr = gameObject.transform; var from = tr.localPosition.y;
        return Add(gameObject, time, r => { var p = tr.localPosition; p.y = from + (to - from) * r; tr.localPosition = p; });
    }

    public static LTDescr alphaCanvasGroup(GameObject gameObject, float to, float time)
    {
        var cg = gameObject.GetComponent<CanvasGroup>(); var from = cg != null ? cg.alpha : 1;
        return Add(gameObject, time, r => { if (cg != null) cg.alpha = from + (to - from) * r; });
    }
}

// Catmull-Rom path through the points; the first and last points only steer the ends.
public class LTSpline
{
    readonly Vector3[] pts;
    public LTSpline(params Vector3[] pts) { this.pts = pts; }

    /// <summary>
    /// The ratio is split evenly across segments here, so speed changes with segment length.
    /// LeanTween's LTSpline by default resamples the path for even speed.
    /// </summary>
    public Vector3 point(float ratio)
    {
        int n = pts.Length - 3;
        float f = Math.Max(0, Math.Min(1, ratio)) * n;
        int i = Math.Min((int)f, n - 1);
        float u = f - i;
        Vector3 a = pts[i], b = pts[i + 1], c = pts[i + 2], d = pts[i + 3];
        return 0.5f * (2 * b + (c - a) * u + (2 * a - 5 * b + 4 * c - d) * (u * u) + (3 * b - a - 3 * c + d) * (u * u * u));
    }
}
