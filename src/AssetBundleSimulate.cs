using UnityEngine;

public class AssetBundleSimulate
{
    ///////////////////////////////////////////////////////@ REGION CONST

    private const string kSimulateAssetBundles = "SimulateAssetBundles";

    ///////////////////////////////////////////////////////@ REGION Extern Property

    // <summary>
    // use simulate
    // </summary>
    public static bool active
    {
        // Reports true unconditionally, on every platform.
        get
        {
            return true;
        }
    }

    ///////////////////////////////////////////////////////@ REGION Variable

    static int m_SimulateAssetBundleInEditor = -1;
}
