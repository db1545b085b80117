/*
 * Releases the singletons, game data and pools in its first frame while AbleInstance.isAble is
 * off. It then waits one frame, collects garbage, restarts HSPMgr and PurchaseUtil, loads scene 0,
 * and turns the flag back on.
 */
using UnityEngine;
using System.Collections;

using Singleton;
using Singleton.Component;
using Singleton.Data;

public class RestartApp : MonoBehaviour
{
    private IEnumerator Start()
    {
        GameObject removeObj = new GameObject("remove");
        AbleInstance.isAble = false;

        SingletonData.ReleaseSingletons();
        SingletonComponent.ReleaseSingletons();
        common.util.singleton<common.GameDB>.instance.clear();
        SelfPoolMgr.Release();

        // Unity carries out Destroy at the end of the frame, so waiting one frame lets the
        // released objects go first.
        yield return null;

        GameObject.Destroy(removeObj);
        removeObj = null;
        System.GC.Collect();

        HSPMgr.Instance.Restart();
        Application.LoadLevel(0);
        PurchaseUtil.Restart();
        AbleInstance.isAble = true;
    }
}
