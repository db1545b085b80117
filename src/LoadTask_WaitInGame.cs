/*
 * Holds the load until GameController reports that it is initialized and every player is ready,
 * raising progress in small steps meanwhile. It then raises progress to 1.0 in larger steps and
 * marks itself done.
 */
using UnityEngine;
using System.Collections;

using Singleton;
using Singleton.Data;

public class LoadTask_WaitInGame : LoadTask
{
    public LoadTask_WaitInGame() : base(LoadTaskType.WaitForInGame)
    {
    }
    
    public override IEnumerator OnProcess()
    {
        while (!GameController.initialized || !GameController.isReadyAllPlayers)
        {
            //	초기화 then 다른사람 대기 and targetProgress += 0.01 (1.0까지)
            yield return IEnumIncreaseProgress(1.0f, 0.01f);
        }
        
        while (_progress < 1.0f)
        {
            //	딜레이 and targetProgress += 0.1 (1.0까지) 
            yield return IEnumIncreaseProgress(1.0f, 0.1f);
        }

        OnTaskDone();
    }

    public override void Destory()
    {
	}
	
	private static float targetProgress = 0;
}
