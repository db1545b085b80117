/*
 * Wraps one dice prefab instance under this component. InitDiceModel loads the prefab through
 * ResourceMgr, parents it here and caches its GameDiceModel, optionally adding a shadow child. The
 * other methods forward animation events and lobby effect requests to that cached model, so
 * InitDiceModel must run before any of them.
 */
using UnityEngine;
using Singleton.Data;


public class GameDiceHolder : MonoBehaviour
{
    protected GameObject                GO_Dice;
    protected GameDiceModel             _DiceModel;
    
    public GameDiceHolder() { }

    public void                         InitDiceModel(string PrefabName, bool bShadow = true)
    {
        GameObject GO_PRE_Dice = SingletonData<ResourceMgr>.Instance.Load<GameObject>(ResourceMgr.ResType.DICE_PREFAB, PrefabName);
        GO_Dice = Instantiate<GameObject>(GO_PRE_Dice);
        // Passing false to SetParent keeps the prefab's local position, rotation and scale
        // relative to this holder instead of preserving its world placement.
        GO_Dice.transform.SetParent(transform, false);
        
        _DiceModel = GO_Dice.GetComponent<GameDiceModel>();
        
        // A missing component is only logged, and execution continues to the shadow step.
        if (_DiceModel == null)
        {
            common.log.error("GameDiceHolder.InitDiceModel() --- no GameDiceModel Script...");
        }
        
        if (bShadow)
        {
            GameObject GO_Dice_Shadow = SingletonData<ResourceMgr>.Instance.Load<GameObject>(ResourceMgr.ResType.DICE_PREFAB, "DiceShadow");
            if (GO_Dice_Shadow == null)
            {
                common.log.error("GameDiceHolder.InitDiceModel()-- - Not Found Dice Shaodw Prefab");
                // Returning here skips only the shadow; the dice instance already created stays in
                // place.
                return;
            }
            GameObject GO_Dice_Shadow_Instance = Instantiate<GameObject>(GO_Dice_Shadow);
            // The shadow is parented to the dice instance rather than the holder, so it moves and
            // rotates with the dice.
            GO_Dice_Shadow_Instance.transform.SetParent(GO_Dice.transform, false);
        }
    }

    public void SetDiceNumber(Vector3 AnimUpFace, int DiceNo)
    {
        _DiceModel.SetDiceNumber(AnimUpFace, DiceNo);
    }

    public void OnEvt_RollingStart()
    {
        _DiceModel.RollingAniStart();
    }
    public void OnEvt_RollingEnd()
    {
        _DiceModel.RollingAniEnd();
    }
    public void OnEvt_OnGround()
    {
        _DiceModel.OnGround();
    }

    public void CreatePowerUpEffect_ForLobby()
    {
        _DiceModel.CreateDicePowerUpEffect_ForLobby();
    }

    public void DeletePowerUpEffect_ForLobby()
    {
        _DiceModel.DeleteDicePowerUpEffect_ForLobby();
    }
}
