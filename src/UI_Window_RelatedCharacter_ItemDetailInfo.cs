/*
 * Shows one owned item's name, description and flavor text in a display-only slot, and sets two
 * buttons to alternate faces: Upgrade or NotUpgrade, and Equip or UnEquip. SetWindowData must run
 * after InitWindow, because InitWindow links the UI and creates the slot. SetWindowData stores the
 * character UID, the item UID and the free-slot index, which every later request reads. Button
 * handlers either send an equip, unequip or sell request directly or first ask through a message
 * box. A successful reply updates the lobby status, hides this window, refreshes the asset display
 * and tells the character swipe window and the supervise window to reload.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using RenneRa.Window;

using common;
using common.net.msg.web;
using common.net.msg.web.request;
using common.dto.web;
using common.util;

using Network.Web.Client;

public class UI_Window_RelatedCharacter_ItemDetailInfo : UI_Window_RelatedCharacter
{
    /// <summary>
    /// Parent under which AttachComponent creates the item slot.
    /// </summary>
    [SerializeField]
    private Transform ItemHolder;

    /// <summary>
    /// Taken from the same GameObject in InitWindow. Every named text and toggle used here, such as
    /// "Title_Text", "Btn1" and "Btn2", is reached through it, so it must be linked before
    /// SetWindowData runs.
    /// </summary>
    protected UILinker Linker = null;

    protected UIComponent_ItemSlot ItemSlot = null;

    protected long ItemUID;

    protected long CharacterUID;

    /// <summary>
    /// One-based index of the first empty equip slot found by the supervise window; 0 means no slot
    /// is free and equipping is refused.
    /// </summary>
    protected int FirstWearableIndex = 0;

    public UI_Window_RelatedCharacter_ItemDetailInfo() : base(WindowID.RELATED_CHARACTER_WINDOW_ITEM_DETAIL_INFO)
    {
    }

    /// <summary>
    /// The linker and slot are created before base.InitWindow, so both exist when the base setup
    /// runs.
    /// </summary>
    protected override void InitWindow()
    {
        Linker = GetComponent<UILinker>();
        Linker.LinkAllComponent();

        AttachComponent();

        base.InitWindow();
    }

    // ------------------------------------------------------
    // Component

    public void SetWindowData(long characterUID, long itemUID, int firstWearableIndex)
    {
        // Stored before SetupComponent and SetButtonState because both methods, and the later
        // requests, read these fields rather than taking parameters.
        FirstWearableIndex = firstWearableIndex;

        CharacterUID = characterUID;

        ItemUID = itemUID;

        SetupComponent();

        SetButtonState();
    }

    /// <summary>
    /// Leaves the earlier text in place if the lobby has no item with this UID or the game DB has
    /// no entry for its ID and grade.
    /// </summary>
    private void SetupComponent()
    {
        CHARACTER_ITEM item_entity = LobbyManager.Get().LobbyStatus.FindItemByItemUID(ItemUID);
        if (null == item_entity)
            return;
        
        GDS_ClientDefine.GDS_CharacterItem item_data = GameDB.instance.FindItem(item_entity.ITEM_ID, (GDE_ItemGrade)item_entity.GRADE);
        if (null == item_data)
            return;

        // Slot index 0 is passed because this window holds a single slot. Its button is turned off
        // so tapping the item here does nothing.
        ItemSlot.SetOwnedItem(ItemUID, 0);
        ItemSlot.SetButtonState(false);

        ItemSlot.gameObject.SetActive(true);

        // All three text keys come from the game DB entry's InName, not from the lobby record.
        Helper_Linker.SetText(Linker, "Title_Text", UIUtility.GetItem_Name_LK(item_data.InName));
        Helper_Linker.SetText(Linker, "ItemDesc_Text", UIUtility.GetItem_Desc_LK(item_data.InName));
        Helper_Linker.SetText(Linker, "ItemMent_Text", UIUtility.GetItem_Ment_LK(item_data.InName));
    }

    /// <summary>
    /// Stops early, leaving both buttons as they were, if the lobby status, character or item
    /// cannot be found.
    /// </summary>
    private void SetButtonState()
    {
        ClientLobbyStatus lobby_status = LobbyManager.Get().LobbyStatus;
        if (null == lobby_status)
            return;

        CHARACTER character_entity = LobbyManager.Get().LobbyStatus.FindCharacterFromCharacterUID(CharacterUID);
        if (null == character_entity)
            return;

        CHARACTER_ITEM item_entity = LobbyManager.Get().LobbyStatus.FindItemByItemUID(ItemUID);
        if (null == item_entity)
            return;

        if (lobby_status.IsItemAnUpgradebleCondition(ItemUID))
        {
            Helper_Linker.ToggleLinkedObject(Linker, "Btn1", "Upgrade");
        }
        else
        {
            Helper_Linker.ToggleLinkedObject(Linker, "Btn1", "NotUpgrade");
        }

        if (IsEquipedItem(ItemUID, character_entity.CHARACTER_UID))
        {
            Helper_Linker.ToggleLinkedObject(Linker, "Btn2", "UnEquip");
        }
        else
        {
            Helper_Linker.ToggleLinkedObject(Linker, "Btn2", "Equip");
        }
    }

    /// <summary>
    /// Scans the owned list linearly. Returns true only when an entry with this UID has
    /// EQUIP_CHARACTER_UID equal to the given character. An item worn by a different character
    /// therefore returns false and shows Equip.
    /// </summary>
    private bool IsEquipedItem(long itemUID, long equipCharUID)
    {
        List<CHARACTER_ITEM> list = LobbyManager.Get().LobbyStatus.GetOwnedItemList();
        for (int i = 0, size = list.Count; i < size; i++)
        {
            if (list[i].ITEM_UID == itemUID)
            {
                if (list[i].EQUIP_CHARACTER_UID == equipCharUID)
                    return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Compares ITEM_ID, the item kind, not the unique UID. For example, if the character already
    /// wears a copy with ID 1001, selecting another 1001 returns true. A missing item or a null
    /// equip list gives false.
    /// </summary>
    private bool IsDuplicateEquipItem()
    {
        CHARACTER_ITEM item_entity = LobbyManager.Get().LobbyStatus.FindItemByItemUID(ItemUID);
        if (null != item_entity)
        {
            List<CHARACTER_ITEM> equip_item_list = LobbyManager.Get().LobbyStatus.GetEquipItemList(CharacterUID);
            if (null != equip_item_list)
            {
                for (int i = 0, size = equip_item_list.Count; i < size; i++)
                {
                    if (item_entity.ITEM_ID == equip_item_list[i].ITEM_ID)
                        return true;
                }
            }
        }

        return false;
    }

    // ------------------------------------------------------
    // Network

    private void OnRequest_Equip()
    {
        // Aborts without sending anything if the character cannot be found in the lobby status.
        item_equip rec = new item_equip();
        if (null != rec)
        {
            CHARACTER character_entity = LobbyManager.Get().LobbyStatus.FindCharacterFromCharacterUID(CharacterUID);
            if (null == character_entity)
                return;

            rec.item_uid = ItemUID;
            // The one-based first free slot goes out as the slot id unchanged. For example, a free
            // slot at supervise array index 1 is sent as 2.
            rec.equip_slot_id = (byte)FirstWearableIndex;
            rec.character_uid = character_entity.CHARACTER_UID;

            HttpProtocolManager.GetInstance().Request(rec, OnSuccess_Equip);
        }
    }

    /// <summary>
    /// On a non-success result the window stays open and nothing changes. On success, the server's
    /// copy of the item replaces the lobby's, and the two windows reload so their equip state
    /// matches.
    /// </summary>
    private void OnSuccess_Equip(common.net.msg.web.response.header response)
    {
        if (response.result_code != result.success)
            return;

        common.net.msg.web.response.item_equip res = response as common.net.msg.web.response.item_equip;
        LobbyManager.Get().LobbyStatus.RenewalItem(res.item_info);

        HideWindow(true);
        LobbyUI.Get()._Controller.SetAssetMark();
        LobbyUI.Get()._Controller.SetAssetAmount();
        LobbyManager.Get().ReceiveUIServerData(WindowID.SWIPE_WINDOW_CHARACTER);
        LobbyManager.Get().ReceiveUIServerData(WindowID.RELATED_CHARACTER_WINDOW_ITEM_SUPERVISE);
    }

    private void OnRequest_UnEquip()
    {
        // The slot id and character are read from the item's own record, not from CharacterUID.
        item_unequip rec = new item_unequip();
        if (null != rec)
        {
            CHARACTER_ITEM item_entity = LobbyManager.Get().LobbyStatus.FindItemByItemUID(ItemUID);
            if (null != item_entity)
            {
                rec.item_uid = ItemUID;
                rec.unequip_slot_id = item_entity.EQUIP_SLOT_ID;
                rec.character_uid = item_entity.EQUIP_CHARACTER_UID;

                HttpProtocolManager.GetInstance().Request(rec, OnSuccess_UnEquip);
            }
        }
    }

    /// <summary>
    /// Unlike equip, this also replaces the account data, in line with the gold check against
    /// UnlockCost before the request.
    /// </summary>
    private void OnSuccess_UnEquip(common.net.msg.web.response.header response)
    {
        if (response.result_code != result.success)
            return;

        common.net.msg.web.response.item_unequip res = response as common.net.msg.web.response.item_unequip;
        LobbyManager.Get().LobbyStatus.SetAccount(res.account_info);
        LobbyManager.Get().LobbyStatus.RenewalItem(res.item_info);
        
        HideWindow(true);
        LobbyUI.Get()._Controller.SetAssetMark();
        LobbyUI.Get()._Controller.SetAssetAmount();
        LobbyManager.Get().ReceiveUIServerData(WindowID.SWIPE_WINDOW_CHARACTER);
        LobbyManager.Get().ReceiveUIServerData(WindowID.RELATED_CHARACTER_WINDOW_ITEM_SUPERVISE);
    }

    private void OnRequest_Sell()
    {
        // Only the item UID is sent. The server replies with the UID to remove.
        item_sell rec = new item_sell();
        if (null != rec)
        {
            rec.item_uid = ItemUID;

            HttpProtocolManager.GetInstance().Request(rec, OnSuccess_Sell);
        }
    }

    /// <summary>
    /// Updates the account, drops the sold item by the returned UID, then refreshes the same views
    /// as equip.
    /// </summary>
    private void OnSuccess_Sell(common.net.msg.web.response.header response)
    {
        if (response.result_code != result.success)
            return;

        common.net.msg.web.response.item_sell res = response as common.net.msg.web.response.item_sell;
        LobbyManager.Get().LobbyStatus.SetAccount(res.account_info);
        LobbyManager.Get().LobbyStatus.RemoveItem(res.remove_item_uid);

        HideWindow(true);
        LobbyUI.Get()._Controller.SetAssetMark();
        LobbyUI.Get()._Controller.SetAssetAmount();
        LobbyManager.Get().ReceiveUIServerData(WindowID.SWIPE_WINDOW_CHARACTER);
        LobbyManager.Get().ReceiveUIServerData(WindowID.RELATED_CHARACTER_WINDOW_ITEM_SUPERVISE);
    }

    // ------------------------------------------------------
    // Event

    private void OnMessageEvent_SellItem(ButtonID btnID)                           
    {
        // Accept and Confirm both count as agreement. Any other button closes without a request.
        if (btnID == ButtonID.BUTTON_ACCEPT || btnID == ButtonID.BUTTON_CONFIRM)
        {
            OnRequest_Sell();
        }
    }
    
    private void OnMessageEvent_EquipItem(ButtonID btnID)
    {
        if (btnID == ButtonID.BUTTON_ACCEPT || btnID == ButtonID.BUTTON_CONFIRM)
        {
            OnRequest_Equip();
        }
    }

    private void OnMessageEvent_UnEquipItem(ButtonID btnID)
    {
        // Sends the unequip only when gold covers UnlockCost. For example, 500 gold against a cost
        // of 800 goes to the not-enough-gold box instead.
        if (btnID == ButtonID.BUTTON_ACCEPT || btnID == ButtonID.BUTTON_CONFIRM)
        {
            CHARACTER_ITEM item_entity = LobbyManager.Get().LobbyStatus.FindItemByItemUID(ItemUID);
            if (null == item_entity)
                return;

            GDS_ClientDefine.GDS_CharacterItem item_data = GameDB.instance.FindItem(item_entity.ITEM_ID, (GDE_ItemGrade)item_entity.GRADE);
            if (null == item_data)
                return;

            if (LobbyManager.Get().LobbyStatus.GetAccountGold() >= item_data.UnlockCost)
            {
                OnRequest_UnEquip();
            }
            else
            {
                StartCoroutine(StartRutine());
            }
        }
    }

    /// <summary>
    /// Waits one fixed update, so the new box is created on a later step than the confirmation
    /// callback that started it.
    /// </summary>
    IEnumerator StartRutine()
    {
        yield return new WaitForFixedUpdate();

        LobbyUI.Get().CreateMessageBox(PopUpID.NOT_ENOUCH_GOLD_UNEQUIP_ITEM, LobbyUI.ButtonState.TWO_BTN_CONFIRM_AND_PURCHASE, OnMessageEvent_NotEnouchGold);
    }

    /// <summary>
    /// Only Accept acts: it pages to the store on its Dia subcategory and hides both the supervise
    /// window and this one.
    /// </summary>
    private void OnMessageEvent_NotEnouchGold(ButtonID btnID)   
    {
        if (btnID == ButtonID.BUTTON_ACCEPT)
        {
            LobbyUI.Get()._Controller.SetDirectPagingScrollView(WindowID.SWIPE_WINDOW_STORE);
            LobbyManager.Get().LobbyStatus.SetSelectSubCategory(GDE_ShopSubCategoryType.GDE_SCT_Dia);//NOTE : 상점을 기본 아이템으로 기획서에 정의해 놓은 경우는 겜DB 홈 서브카테고리를 상점 인포에서 찾아 변경 시키시면 됩니다. (2018.02.05)

            LobbyUI.Get().RelatedCharacterUI_HideItemSupervise();
            HideWindow(true);
        }
    }

    /// <summary>
    /// A FirstWearableIndex of 0 means no free slot, so the slot-full box is shown. Otherwise a
    /// missing item does nothing, a duplicate item ID shows a one-button popup, grade 3 and above
    /// asks first, and lower grades equip at once.
    /// </summary>
    public void OnBtnClick_Equip()
    {
        if (0 < FirstWearableIndex)
        {
            CHARACTER_ITEM item_entity = LobbyManager.Get().LobbyStatus.FindItemByItemUID(ItemUID);
            if (null != item_entity)
            {
                if (IsDuplicateEquipItem())
                {
                    LobbyUI.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, true, new string[] { "LOBBY_ITEM_EQUIP_FAILTOFULL", "LOBBY_ITEM_EQUIP_FAILTODUPLICATE"} );
                }
                else if (3 <= item_entity.GRADE)
                {
                    LobbyUI.Get().CreateMessageBox(PopUpID.ASK_EQUIP_ITEM, LobbyUI.ButtonState.TWO_BTN_CONFIRM_AND_CANCEL, OnMessageEvent_EquipItem, ItemUID);
                }
                else
                {
                    OnRequest_Equip();
                }
            }
        }
        else
        {
            LobbyUI.Get().CreateMessageBox(PopUpID.NOT_EQUIP_ITEM_SLOT_IS_FULL, LobbyUI.ButtonState.ONE_BTN_CONFIRM, null, ItemUID);
        }
    }

    public void OnBtnClick_UnEquip()
    {
        CHARACTER_ITEM item_entity = LobbyManager.Get().LobbyStatus.FindItemByItemUID(ItemUID);
        if (null == item_entity)
            return;

        GDS_ClientDefine.GDS_CharacterItem item_data = GameDB.instance.FindItem(item_entity.ITEM_ID, (GDE_ItemGrade)item_entity.GRADE);
        if (null == item_data)
            return;

        // Grade 3 and above asks first and shows UnlockCost, and the gold check then runs in
        // OnMessageEvent_UnEquipItem. Lower grades unequip directly without any gold check.
        if (3 <= item_entity.GRADE)
        {
            LobbyUI.Get().CreateMessageBox(PopUpID.ASK_UNEQUIP_ITEM, LobbyUI.ButtonState.TWO_BTN_CANCEL_AND_CLEAR_COST, OnMessageEvent_UnEquipItem, ItemUID, 0, 0, item_data.UnlockCost);
        }
        else
        {
            OnRequest_UnEquip();
        }
    }

    /// <summary>
    /// Hands the item to the upgrade window and closes this one.
    /// </summary>
    public void OnBtnClick_Upgrade()
    {
        LobbyUI.Get().RelatedCharacterUI_ShowItemUpgrade(ItemUID);
        HideWindow(true);
    }

    public void OnBtnClick_NotUpgrade()
    {
        LobbyUI.Get().CreateMessageBox(PopUpID.NOT_UPGRADE_ITEM_MAX_LEVEL, LobbyUI.ButtonState.ONE_BTN_CONFIRM, null, ItemUID);
    }

    /// <summary>
    /// Selling always asks first and shows the item's SellPrice in the box.
    /// </summary>
    public void OnBtnClick_Sell()
    {
        CHARACTER_ITEM item_entity = LobbyManager.Get().LobbyStatus.FindItemByItemUID(ItemUID);
        if (null == item_entity)
            return;

        GDS_ClientDefine.GDS_CharacterItem item_data = GameDB.instance.FindItem(item_entity.ITEM_ID, (GDE_ItemGrade)item_entity.GRADE);
        if (null == item_data)
            return;

        LobbyUI.Get().CreateMessageBox(PopUpID.ASK_SELL_ITEM, LobbyUI.ButtonState.TWO_BTN_CANCEL_AND_SELL_COST, OnMessageEvent_SellItem, ItemUID, 0, 0, item_data.SellPrice);
    }

    /// <summary>
    /// Called once from InitWindow. SetupComponent dereferences ItemSlot, so it must exist first.
    /// </summary>
    private void AttachComponent()
    {
        ItemSlot = UIComponent_ItemSlot.CreateComponent(ItemHolder);
    }
}
