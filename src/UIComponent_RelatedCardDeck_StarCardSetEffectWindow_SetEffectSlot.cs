/*
 * One scroll list entry for a set effect. It looks up the effect by ID and shows its localized
 * name, description and condition. It marks the entry as equipped or locked and reports clicks
 * through a handler that receives the effect ID. Callers set the handler and the data, and Clear
 * resets the ID and selectability for reuse.
 */
using UnityEngine;
using UnityEngine_UI = UnityEngine.UI;
using System;
using common;
using common.def;

public class UIComponent_RelatedCardDeck_StarCardSetEffectWindow_SetEffectSlot : ScrollListItem
{
    #region Variables & Properties
    // SetEffect Slot Data
    protected int SetEffectID = 0;
    /// <summary>
    /// Equipped slots show the equip marker and ignore clicks.
    /// </summary>
    protected bool IsEquipment = false;
    /// <summary>
    /// The lock marker is shown whenever this is false.
    /// </summary>
    protected bool IsSelectable = false;

    /// <summary>
    /// Receives the set effect ID of a clicked slot.
    /// </summary>
    private CallbackInt OnEventHandler_SelectSlot = null;
    #endregion

    #region Methods
    public override void Clear()
    {
        base.Clear();

        // IsEquipment is not reset here; it keeps its value until the next SetSlotData.
        SetEffectID = 0;
        IsSelectable = false;
    }

    public void SetSlotData(int setEffectID, bool isEquipment, bool isSelectable)
    {
        this.SetEffectID = setEffectID;
        this.IsEquipment = isEquipment;
        this.IsSelectable = isSelectable;

        SetupComponent();
    }

    private void SetupComponent()
    {
        GDS_ClientDefine.GDS_SetBuff setEffect = GameDB.instance.FindSetEffect(SetEffectID);
        // An unknown ID leaves the texts and markers as they were.
        if(null != setEffect)
        {
            // All three localized strings are keyed by the effect's InName.
            string SetEffectName = UIUtility.GetSetEffect_Name_LK(setEffect.InName);
            string SetEffectDesc = UIUtility.GetSetEffect_Desc_LK(setEffect.InName);
            string SetEffectCondition = UIUtility.GetSetEffect_Condition_LK(setEffect.InName);

            Helper_Linker.SetText(this, "Name_Text", SetEffectName);
            Helper_Linker.SetText(this, "Desc_Text", SetEffectDesc);
            Helper_Linker.SetText(this, "Condition_Text", SetEffectCondition);

            Helper_Linker.SetActiveLinkedGO(this, "SlotEquip", IsEquipment);
            Helper_Linker.SetActiveLinkedGO(this, "SlotLock", !IsSelectable);
        }
    }

    public void SetEventHandler(CallbackInt handler)
    {
        this.OnEventHandler_SelectSlot = handler;
    }

    public void OnBtnClick_Slot()
    {
        // The click goes through only for an unequipped slot that has a handler, passing the
        // stored effect ID.
        if (false == IsEquipment && null != OnEventHandler_SelectSlot)
            OnEventHandler_SelectSlot(SetEffectID);
    }
    #endregion

    #region Create Component
    /// <summary>
    /// Builds an active slot from the named prefab under the parent, at its origin with the
    /// prefab's scale; SetParent(parent, false) keeps those local values.
    /// </summary>
    public static UIComponent_RelatedCardDeck_StarCardSetEffectWindow_SetEffectSlot CreateComponent(Transform parent)
    {
        GameObject componentPrefab = UIUtility.CreateComponent_OutGame("UIComponent_RelatedCardDeck_StarCardSetEffectWindow_SetEffectSlot");
        GameObject componentGo = UnityEngine.Object.Instantiate(componentPrefab);

        // Setup Transform
        componentGo.transform.localScale = componentPrefab.transform.localScale;
        componentGo.transform.localPosition = Vector3.zero;
        componentGo.transform.SetParent(parent, false);

        componentGo.SetActive(true);

        return componentGo.GetComponent<UIComponent_RelatedCardDeck_StarCardSetEffectWindow_SetEffectSlot>();
    }
    #endregion
}
