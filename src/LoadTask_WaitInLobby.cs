/*
 * Waits for LobbyController.Instance to exist, checking every half second of scaled time, then
 * waits for its InitializeAsync to finish. After that it raises progress to 1.0 in steps and marks
 * itself done one frame later.
 */
using System.Collections;

using Singleton;
using Singleton.Data;
using UnityEngine;

public class LoadTask_WaitInLobby : LoadTask
{
    public LoadTask_WaitInLobby() : base(LoadTaskType.WaitForInLobby)
    {
    }
    
    public override IEnumerator OnProcess()
    {
        LobbyController controller = LobbyController.Instance;
        while (null == controller)
        {
            Debug.Log("LoadTask_WaitInLobby LobbyController is null.");
            yield return new WaitForSeconds(0.5f);
            controller = LobbyController.Instance;
        }

        yield return controller.InitializeAsync();

        while (_progress < 1.0f)
        {
            //	딜레이 and targetProgress += 0.1 (1.0까지) 
            yield return IEnumIncreaseProgress(1.0f, 0.1f);
        }

        yield return null;

        OnTaskDone();
    }

    public override void Destory()
    {
	}
}
