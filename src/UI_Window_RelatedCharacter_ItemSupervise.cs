/*
 * Shows a character's equip slots and a scrolling list of that account's other owned items.
 * SetWindowData stores the character UID and rebuilds the view. ReceiveServerData rebuilds it
 * again with the same UID, for example after the detail window equips, unequips or sells. A
 * rebuild lays out the slots as open, locked or hidden, fills them with equipped items, then sorts
 * the remaining items and feeds them to the scroll content through callbacks. Tapping any filled
 * slot opens the detail window with the first empty equip slot.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using RenneRa.Window;

using common;
using common.net.msg.web.request;
using common.net.msg.web.response;
using common.dto.web;
using common.logic.game;
using common.util;

public class UI_Window_RelatedCharacter_ItemSupervise : UI_Window_RelatedCharacter
{
    /// <summary>
    /// Parent of the four slots created in AttachComponent.
    /// </summary>
    [SerializeField]
    private Transform EquipItemContainer;

    [SerializeField]
    private UI_ScrollContent_ItemList ScrollContent;

    protected UILinker Linker = null;

    protected long CharacterUID;

    /// <summary>
    /// Backing data for the scroll list. Row indices from the scroll callbacks index into it, and
    /// each SetOwnedItemList replaces it.
    /// </summary>
    protected List<CHARACTER_ITEM> OwnedItemList = new List<CHARACTER_ITEM>();

    /// <summary>
    /// Four slots exist in every case. A character with fewer slots has the extra ones hidden.
    /// </summary>
    protected UIComponent_ItemSlot[] EquipItemSlotList = new UIComponent_ItemSlot[4];

    /// <summary>
    /// Kept across rebuilds, so a refresh keeps the last chosen order.
    /// </summary>
    protected SortType CurrentItemSortType = SortType.GradeOrder;     

    public UI_Window_RelatedCharacter_ItemSupervise() : base(WindowID.RELATED_CHARACTER_WINDOW_ITEM_SUPERVISE)
    {
    }

    protected override void InitWindow()
    {
        Linker = GetComponent<UILinker>();
        Linker.LinkAllComponent();

        AttachComponent();

        base.InitWindow();

        //List
        if (null != ScrollContent)
        {
            // The callbacks are attached after base.InitWindow, before any list update can call
            // them.
            ScrollContent.eventUpdateItem = OnScrollUpdateListItem;
            ScrollContent.eventClearItem = OnScrollClearListItem;
        }
    }

    public override void ReceiveServerData()
    {
        SetupComponent();

    }
    // ------------------------------------------------------
    // Component

    public void SetWindowData(long characterUID)
    {
        CharacterUID = characterUID;

        SetupComponent();
    }

    private void SetupComponent()
    {
        ClientLobbyStatus lotty_status = LobbyManager.Get().LobbyStatus;
        if (null != lotty_status)
        {
            int count = lotty_status.GetOwnedItemCount();
            int max = GameDB.instance.FindConstance("MaxInvenCount_Item");

            // Green when the count is within the cap, orange when it is over. For example, 40 of
            // 40 is green and 41 of 40 is orange.
            string color = (max >= count) ? "8DFF1E" : "FF661D";
            Color res_color = UIUtility.HexToColor(color, 1f);

            Helper_Linker.SetTextColor(Linker, "Count_Text", res_color);
            Helper_Linker.SetText(Linker, "Count_Text", count.ToString());
            Helper_Linker.SetText(Linker, "MaxCount_Text", max.ToString());

            Helper_Linker.ToggleLinkedObject(Linker, "Sorting", "Grade");
            Helper_Linker.ToggleLinkedObject(Linker, "Order", "Ascending");

            // Order matters. SetSlotList resets every slot to empty or locked first, because
            // SetEquipItemList fills only slots that are active and report empty.
            SetSlotList();
            SetEquipItemList();

            SetOwnedItemList();
        }
    }

    /// <summary>
    /// Slot i is shown when i is less than the character's ItemSlot. Its unlock level comes from
    /// the constant "ItemSlot_Open_Level_{i+1}", so index 2 reads ItemSlot_Open_Level_3. An account
    /// below that level sees the slot locked with the level shown.
    /// </summary>
    private void SetSlotList()
    {
        CHARACTER character_entity = LobbyManager.Get().LobbyStatus.FindCharacterFromCharacterUID(CharacterUID);
        if (null == character_entity)
            return;

        GDS_ClientDefine.GDS_Character cha_data = GameDB.instance.FindCharacter(character_entity.CHARACTER_ID);
        if (null == cha_data)
            return;

        for (int i = 0, size = EquipItemSlotList.Length; i < size; i++)
        {
            if (cha_data.ItemSlot > i)
            {
                EquipItemSlotList[i].gameObject.SetActive(true);
                EquipItemSlotList[i].SetSelectSlotEventHandler(null);
                EquipItemSlotList[i].SetButtonState(false);

                int unlockLevel = GameDB.instance.FindConstance(string.Format("ItemSlot_Open_Level_{0}", i + 1));
                if (LobbyManager.Get().LobbyStatus.GetAccountLevel() >= unlockLevel)
                {
                    EquipItemSlotList[i].SetEmptyItemSlot();
                }
                else
                {
                    EquipItemSlotList[i].SetLockItemSlot(unlockLevel);
                }
            }
            else
            {
                EquipItemSlotList[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Places the i-th entry of the equip list into slot i in list order, not by the item's stored
    /// slot id. A slot is skipped if it is hidden or IsEmptySlot reports it as not empty.
    /// </summary>
    private void SetEquipItemList()
    {
        CHARACTER character_entity = LobbyManager.Get().LobbyStatus.FindCharacterFromCharacterUID(CharacterUID);
        if (null == character_entity)
            return;

        GDS_ClientDefine.GDS_Character cha_data = GameDB.instance.FindCharacter(character_entity.CHARACTER_ID);
        if (null == cha_data)
            return;

        List<CHARACTER_ITEM> list = LobbyManager.Get().LobbyStatus.GetEquipItemList(character_entity.CHARACTER_UID);
        if (null == list)
            return;

        for (int i = 0, size = list.Count; i < size; i++)
        {
            if (EquipItemSlotList[i].gameObject.activeInHierarchy && EquipItemSlotList[i].IsEmptySlot())
            {
                EquipItemSlotList[i].SetOwnedItem(list[i].ITEM_UID, i);
                EquipItemSlotList[i].SetSelectSlotEventHandler(OnEventHandler_SelectSlot);
                EquipItemSlotList[i].SetButtonState(true);
            }
        }
    }

    private void SetOwnedItemList()
    {
        CHARACTER character_entity = LobbyManager.Get().LobbyStatus.FindCharacterFromCharacterUID(CharacterUID);
        if (null == character_entity)
            return;

        // Gets only items not worn by this character and sorts them in place by the current type.
        // The new count then drives the scroll content, which calls OnScrollUpdateListItem for
        // each row.
        OwnedItemList = LobbyManager.Get().LobbyStatus.GetCurrentOwnedItemExceptEquipItemList(character_entity.CHARACTER_UID);
        LobbyManager.Get().LobbyStatus.SortOwnedItemList(ref OwnedItemList, CurrentItemSortType);
        ScrollContent.TryListUpdate(OwnedItemList.Count, true);
    }
    // ------------------------------------------------------
    // List

    private void OnScrollUpdateListItem(int index, UIComponent_ItemSlot itemSlot)
    {
        // Rows outside the list are left untouched.
        if (0 <= index && index < OwnedItemList.Count)
        {
            itemSlot.SetOwnedItem(OwnedItemList[index].ITEM_UID, index);
            itemSlot.SetSelectSlotEventHandler(OnEventHandler_SelectSlot);
            itemSlot.SetButtonState(true);
        }
    }

    private void OnScrollClearListItem(int index, UIComponent_ItemSlot itemSlot)
    {
        if (null != itemSlot)
        {
            itemSlot.Clear();
        }
    }

    private void OnEventHandler_SelectSlot(long itemUID)
    {
        int firstWearableIndex = 0;
        // Keeps the first empty slot, stored one-based so 0 can mean none
        // free; locked slots are counted if IsEmptySlot reports them as empty.
        for(int i = 0, size = EquipItemSlotList.Length; i < size; i++)
        {
            if (EquipItemSlotList[i].IsEmptySlot())
            {
                firstWearableIndex = i + 1;
                break;
            }
        }

        // The index reaches the detail window, whose equip request sends it as the slot id.
        LobbyUI.Get().RelatedCharacterUI_ShowItemDetailInfo(CharacterUID, itemUID, firstWearableIndex);
    }

    public void OnBtnClick_Confirm()
    {
        HideWindow(true);
    }

    /// <summary>
    /// Changes only the sort type and the owned list; the equip slots are not rebuilt.
    /// </summary>
    public void OnBtnClick_GradeSorting()
    {
        Helper_Linker.ToggleLinkedObject(Linker, "Sorting", "Get");
        CurrentItemSortType = SortType.GetOrder;

        SetOwnedItemList();
    }

    public void OnBtnClick_GetSorting()
    {
        Helper_Linker.ToggleLinkedObject(Linker, "Sorting", "Grade");
        CurrentItemSortType = SortType.GradeOrder;

        SetOwnedItemList();
    }

    /// <summary>
    /// Must run before any rebuild, since every setup step dereferences these slots.
    /// </summary>
    private void AttachComponent()
    {
        for (int i = 0, size = EquipItemSlotList.Length; i < size; i++)
        {
            EquipItemSlotList[i] = UIComponent_ItemSlot.CreateComponent(EquipItemContainer);
        }
    }
}
