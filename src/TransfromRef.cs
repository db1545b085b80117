using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Marks a UI part the tutorial points at ("TG_TouchArea_*", "TG_EdgeArea_*", ...): each marked
/// object registers under its name while it exists, and Find returns null for a name not
/// registered.
/// </summary>
public class TransfromRef : MonoBehaviour
{
    static Dictionary<string, Transform> AllRefs = new Dictionary<string, Transform>();

    void Awake()
    {
        AllRefs[name] = transform;
    }

    void OnDestroy()
    {
        AllRefs.Remove(name);
    }

    public static Transform Find(string RefName)
    {
        Transform tr;
        return AllRefs.TryGetValue(RefName, out tr) ? tr : null;
    }
}
