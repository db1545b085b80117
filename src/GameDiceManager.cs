/*
 * Global singleton that keeps a per-user table of GameDice and a list of running dice effects.
 * CreateInstance builds the host GameObject when none exists. Dice models call CreateDiceEffect to
 * spawn effect prefabs under the manager, and LateUpdate then moves each running effect to its
 * tracked dice transform plus the prefab's local offset every frame. DeleteDiceEffect destroys all
 * tracked effects at once.
 */
using UnityEngine;
using System.Collections.Generic;
using Singleton.Data;

public class GameDiceManager : AbstractGlobalInstance<GameDiceManager>
{
    /// <summary>
    /// Pairs a spawned effect with the dice transform it follows and the offset added to that
    /// transform's world position.
    /// </summary>
    private class DiceEffectUpdateData
    {
        public Transform DiceModelTr;
        public GameObject GoEffect;
        public Vector3 vOffset;

        public DiceEffectUpdateData(Transform DiceModelTr, GameObject GoEffect, Vector3 Offset)
        {
            this.DiceModelTr = DiceModelTr;
            this.GoEffect = GoEffect;
            this.vOffset = Offset;
        }
    }

    /// <summary>
    /// Keyed by user id. Dictionary.Add throws on a duplicate id, and the indexer in GetDice throws
    /// KeyNotFoundException for an id that was never added.
    /// </summary>
    private Dictionary<long, GameDice>                  UserDices = new Dictionary<long, GameDice>();
    private List<DiceEffectUpdateData>                  RunningDiceEffects = new List<DiceEffectUpdateData>();

    /// <summary>
    /// Running in LateUpdate places the effects after Update and animation have moved the dice in
    /// the same frame.
    /// </summary>
    void                                                LateUpdate()
    {
        UpdateDiceEffect();
    }

    public void                                         AddDice(long UserID, GameDice dice)
    {
        UserDices.Add(UserID, dice);
    }

    public GameDice                                     GetDice(long UserID)
    {
        return UserDices[UserID];
    }

    public static void                                  CreateInstance()
    {
        // Creates a manager object only when Get returns no existing instance.
        if ( AbstractGlobalInstance<GameDiceManager>.Get() == null )
        {
            GameObject GO_DiceManager = new GameObject("__MANAGER_DICE");
            GO_DiceManager.transform.position = Vector3.zero;
            GO_DiceManager.AddComponent<GameDiceManager>();
        }
    }


    public void CreateDiceEffect(string DiceEffectName, Transform DiceModelTr)
    {
        CreateEffectInternal(DiceEffectName, DiceModelTr);
    }


    /// <summary>
    /// Destroys every tracked effect, whichever dice created it.
    /// </summary>
    public void DeleteDiceEffect()
    {
        for (int i = 0; i < RunningDiceEffects.Count; i++)
        {
            Destroy(RunningDiceEffects[i].GoEffect);
        }
        RunningDiceEffects.Clear();
    }
    

    protected void CreateEffectInternal(string EffectName, Transform DiceModelTr)
    {
        // A null or empty name is skipped silently, so a dice can leave an effect slot unset.
        if (string.IsNullOrEmpty(EffectName))
            return;

        GameObject GO_PRE_Effect = null;

        GO_PRE_Effect = SingletonData<ResourceMgr>.Instance.Load<GameObject>(ResourceMgr.ResType.EFFECT_DICE, EffectName);

        if (GO_PRE_Effect != null)
        {
            GameObject GO_Instance_EFF = GameObject.Instantiate(GO_PRE_Effect);
            // The effect is parented to the manager rather than the dice, so it does not inherit
            // the dice's rotation. Its position is set instead in UpdateDiceEffect.
            GO_Instance_EFF.transform.SetParent(transform, false);
            // The prefab asset's localPosition becomes a world-space offset. For example, a prefab
            // at (0, 0.5, 0) is kept half a unit above the dice model.
            RunningDiceEffects.Add(new DiceEffectUpdateData(DiceModelTr, GO_Instance_EFF, GO_PRE_Effect.transform.localPosition));
        }
        else
        {
            common.log.error("Not Found GameEffect Prefab => {0}", EffectName);
        }
    }

    protected void UpdateDiceEffect()
    {
        for (int i = 0; i < RunningDiceEffects.Count; i++)
        {
            // Only position is updated; the effect's rotation and scale stay as instantiated.
            RunningDiceEffects[i].GoEffect.transform.position = RunningDiceEffects[i].DiceModelTr.position + RunningDiceEffects[i].vOffset;
        }
    }
}
