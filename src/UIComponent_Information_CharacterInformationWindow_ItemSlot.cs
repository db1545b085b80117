/*
 * Shows one item slot of a character information window in one of three states (equipped, empty or
 * locked) by switching the linked "State" object to "Equip", "Empty" or "Lock". Awake records the
 * slot height and links the child components, so SlotHeight is only meaningful after Awake has
 * run. CreateComponent makes an inactive copy of the prefab under a parent, and the caller then
 * picks a state through one of the Set methods. For an owned item, the item's table row supplies
 * the name, description, icon and grade background.
 */
using UnityEngine;
using UnityEngine.UI;
using common;
using common.dto.game;
using GDS_ClientDefine;
using Singleton.Data;
using common.util;
using common.logic.game;


public class UIComponent_Information_CharacterInformationWindow_ItemSlot : UILinker
{
    /// <summary>
    /// 이 슬롯의 높이 값입니다.
    /// </summary>
    public float SlotHeight { get; protected set; }

    void Awake()
    {
        var rect = this.GetComponent<RectTransform>();
        // The height is read once here, so later size changes to the RectTransform are not
        // reflected in SlotHeight.
        this.SlotHeight = rect.rect.height;
        LinkAllComponent();
    }

    public void SetOwnedItemSlot( char_item item)
    {
        SetupComponent(item);
    }

    public void SetEmptyItemSlot()
    {
        // 아이템이 없는 슬롯입니다.
        Helper_Linker.ToggleLinkedObject(this, "State", "Empty");
    }

    public void SetLockItemSlot(int level)
    {
        // The level goes in as the argument of the localized level string, so a slot locked at
        // level 5 shows that string formatted with "5".
        string content = SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_COMMON_CHAR_LV", level.ToString());
        
        // 아이템 잠금으로 착용 불가 상태입니다.
        Helper_Linker.SetText(this, "LockLevel_Text", content);
        Helper_Linker.ToggleLinkedObject(this, "State", "Lock");
    }

    private void SetupComponent(char_item item)
    {
        // The row is matched on both the table id and the grade; when nothing matches, the method
        // returns without touching the slot, so it keeps whatever state and text it showed before.
        GDS_CharacterItem itemInfo = GameDB.instance.FindItem(item.id_db, item.grade);

        if (itemInfo != null)
        {
            string ItemName = UIUtility.GetItem_Name_LK(itemInfo.InName);
            string ItemDesc = UIUtility.GetItem_Desc_LK(itemInfo.InName);
            Sprite ItemIcon = SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_ITEM, itemInfo.ItemIcon);
            // The background sprite is chosen from the grade on the table row, not directly from
            // the grade field of char_item.
            Sprite ItemBg = SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_ITEM, UIUtility.GetItem_Guid_SP(itemInfo.Grade));

            Helper_Linker.SetText(this, "ItemTitle_Txt", ItemName);
            Helper_Linker.SetText(this, "ItemDesc_Txt", ItemDesc);
            Helper_Linker.SetSprite(this, "ItemIcon_Img", ItemIcon);
            Helper_Linker.SetSprite(this, "ItemGuid_Img", ItemBg);

            // 장착된 아이템입니다.
            Helper_Linker.ToggleLinkedObject(this, "State", "Equip");
        }
    }
    
    public static UIComponent_Information_CharacterInformationWindow_ItemSlot CreateComponent(Transform parent)
    {
        var obj = UIUtility.CreateComponent_Ingame("UIComponent_Information_CharacterInformationWindow_ItemSlot");
        // The copy keeps the prefab's scale, and SetParent with false keeps these local values
        // relative to the new parent; the slot starts inactive, so the caller must activate it.
        var tempObj = GameObject.Instantiate(obj);
        
        tempObj.transform.localScale = obj.transform.localScale;
        tempObj.transform.localPosition = Vector3.zero;
        tempObj.transform.SetParent(parent, false);
        tempObj.SetActive(false);

        return tempObj.GetComponent<UIComponent_Information_CharacterInformationWindow_ItemSlot>();
    }
}
