/*
 * Shows a temporary banner for an activated item skill or set effect. Each SetData overload stores
 * its key and looks up the matching entry in the game database. When an entry is found, it fills
 * the name, description, icon and grade frame through the linked components, plays the activation
 * sound, and starts a coroutine that hides the object after SHOW_TIME seconds. CreateComponent
 * returns the instance inactive.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Singleton.Data;

using common.logic.game.skill;
using common;


public class UIComponent_Main_UnitFrameWindow_PlayerStatus_ItemSkillActivation : UILinker
{
    public const float SHOW_TIME = 3.0f;

    protected int GroupID;
    protected GDE_ItemGrade ItemGrade;
    protected int SetEffectID;

    void Awake()
    {
        LinkAllComponent();
    }

    public void SetData(int GroupID, GDE_ItemGrade ItemGrade)
    {
        this.GroupID = GroupID;
        this.ItemGrade = ItemGrade;

        SetupComponent_Item();
    }
    public void SetData(int SetEffectID)
    {
        this.SetEffectID = SetEffectID;

        SetupComponent_SetEffect();
    }

    void SetupComponent_Item()
    {
        // If no item matches GroupID and grade, nothing on the banner changes, no sound plays and
        // no hide coroutine starts.
        GDS_ClientDefine.GDS_CharacterItem itemData = common.util.singleton<common.GameDB>.instance.FindItem(GroupID, ItemGrade);


        if (itemData != null)
        {
            string ItemName = UIUtility.GetItem_Name_LK(itemData.InName);
            string ItemDesc = UIUtility.GetItem_Desc_LK(itemData.InName);
            Sprite sprItem	= SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_ITEM, itemData.ItemIcon);
            Sprite sprGuid	= SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_ITEM, UIUtility.GetItem_Guid_SP(itemData.Grade));

            Helper_Linker.SetText(this, "Name_Text", ItemName);
            Helper_Linker.SetText(this, "Dest_Text", ItemDesc);
            Helper_Linker.SetSprite(this, "Item_Img" , sprItem);
            Helper_Linker.SetSprite(this, "Item_Guid", sprGuid);

            PlaySound_UI.Play( PlaySound_UI.UISoundType.INGAME_ITEM_SKILL_ACTIVATION, false );

            StartCoroutine( StartRoutine() );
        }
    }
    void SetupComponent_SetEffect()
    {
        GDS_ClientDefine.GDS_SetBuff setBuffData = common.util.singleton<common.GameDB>.instance.FindSetEffect(SetEffectID);

        if (setBuffData != null)
        {
            string ItemName = UIUtility.GetSetEffect_Name_LK(setBuffData.InName);
            string ItemDesc = UIUtility.GetSetEffect_Desc_LK(setBuffData.InName);
            // Every set effect uses the same fixed skill-atlas icon; only the grade frame varies,
            // chosen by casting SetBuff_Grade to an item grade.
            Sprite sprItem = SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_SKILL_ICON, "DefenceTakeover");
            Sprite sprGuid = SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_ITEM, UIUtility.GetItem_Guid_SP((GDE_ItemGrade)setBuffData.SetBuff_Grade));

            Helper_Linker.SetText(this, "Name_Text", ItemName);
            Helper_Linker.SetText(this, "Dest_Text", ItemDesc);
            Helper_Linker.SetSprite(this, "Item_Img", sprItem);
            Helper_Linker.SetSprite(this, "Item_Guid", sprGuid);

            PlaySound_UI.Play( PlaySound_UI.UISoundType.INGAME_ITEM_SKILL_ACTIVATION, false );

            // Earlier coroutines are not stopped, so a banner shown again within three seconds is
            // hidden when the earlier timer ends.
            StartCoroutine(StartRoutine());
        }
    }

    IEnumerator StartRoutine()
    {
        yield return new WaitForSeconds( SHOW_TIME );

        Helper_UI.SetActive(this, false);
    }


    public static UIComponent_Main_UnitFrameWindow_PlayerStatus_ItemSkillActivation CreateComponent(Transform parent)
    {
		GameObject AssetObj = UIUtility.CreateComponent_Ingame("UIComponent_Main_UnitFrameWindow_PlayerStatus_Common_ItemSkillActivation");
        GameObject NewObj = Object.Instantiate(AssetObj);
        // Scale is copied from the asset and the local position is zeroed before parenting; with
        // worldPositionStays false, these local values are kept under the parent.
        NewObj.transform.localScale = AssetObj.transform.localScale;
        NewObj.transform.localPosition = Vector3.zero;

        NewObj.transform.SetParent(parent, false);
        // Starts inactive, and it must be activated before SetData, because Unity cannot start a
        // coroutine on an inactive GameObject.
        NewObj.SetActive( false );

        return NewObj.GetComponent<UIComponent_Main_UnitFrameWindow_PlayerStatus_ItemSkillActivation>();
    }
}
