/*
 * Lets the player equip up to two set effects on the deck. Every set effect is listed, sorted, in
 * a scroll list whose items are filled on demand through eventUpdateItem. The equipped IDs are
 * kept in SetEffectIDArray, and Slot01 and Slot02 show each slot in an Equip or Empty state.
 * Clicking a list item runs several checks; if all pass, the ID goes into the first empty slot and
 * a deck_buff_update request is sent. Clicking an equipped slot sets it to -1 and sends the same
 * request. On success the deck is renewed and ReceiveServerData rebuilds the slots and the list;
 * HideWindow clears the state.
 */
using Data;
using common.net.msg.web.request;
using Network.Web.Client;
using RenneRa;
using RenneRa.Window;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UI_Window_RelatedCardDeck_StarCardSetEffect : UI_Window_RelatedCardDeck
{
    /// <summary>
    /// Holds only a set effect ID; SetData replaces it only when it differs, and Clear sets it to
    /// 0.
    /// </summary>
    protected struct SetEffectSlotData
    {
        public int SetEffectID;

        public SetEffectSlotData(GDS_ClientDefine.GDS_SetBuff script)
        {
            SetEffectID = script.ID;
        }

        public void SetData(GDS_ClientDefine.GDS_SetBuff script)
        {
            if (this.SetEffectID != script.ID)
                SetEffectID = script.ID;
        }

        public void Clear()
        {
            SetEffectID = 0;
        }
    }

    /// <summary>
    /// Two slots, matching buff_id_1 and buff_id_2 in the request and the Slot01 and Slot02 paths.
    /// </summary>
    private const int                                                   EQUIP_SET_EFFECT_MAX_SLOT_COUNT = 2;

    [SerializeField]
    private UI_ScrollContent_SetEffectList                              ScrollContent;

    protected UILinker                                                  Linker;                                         // For RelatedWindow;

    protected List< SetEffectSlotData>                                  SetEffectDataList = new List< SetEffectSlotData>();

    /// <summary>
    /// -1 means no selection; each data load sets it to 0, so the first list item is selected.
    /// </summary>
    protected int                                                       CurSelectIndex = -1;

    /// <summary>
    /// Holds the equipped IDs sent to the server; -1 marks a slot emptied by Clear or by
    /// unequipping.
    /// </summary>
    protected int[]                                                     SetEffectIDArray = new int[EQUIP_SET_EFFECT_MAX_SLOT_COUNT];

    public UI_Window_RelatedCardDeck_StarCardSetEffect()
        : base(WindowID.RELATED_CARDDECK_WINDOW_STARCARD_SETEFFECT, true)
    {
    }

    protected override void InitWindow()
    {
        Linker = GetComponent<UILinker>();

        Linker.LinkAllComponent();

        base.InitWindow();
    }

    public override void ShowWindow(bool isAnimation)
    {
        base.ShowWindow(isAnimation);

        if ( null != ScrollContent )
        {
            // The scroll callbacks are assigned again on every show.
            ScrollContent.eventUpdateItem = OnScrollUpdateListItem;
            ScrollContent.eventClearItem = OnScrollClearListItem;
        }
    }

    public override void HideWindow(bool isAnimation)
    {
        if ( null != ScrollContent )
        {
            // The scroll list is cleared before the data it reads, and both are cleared before the
            // base hide.
            ScrollContent.Clear();
        }

        Clear();

        base.HideWindow(isAnimation);
    }

    /// <summary>
    /// Does the same setup as SetWindowData and then calls the base; a successful update also comes
    /// back through here.
    /// </summary>
    public override void ReceiveServerData()
    {
        SetupComponent();

        CurSelectIndex = 0;

        InitSetEffectData();

        TryListUpdate(true, true);

        base.ReceiveServerData();
    }

    private void Clear()
    {
        for ( int i = 0; i < SetEffectDataList.Count; ++i )
        {
            SetEffectDataList[i].Clear();
        }

        for ( int i = 0; i < SetEffectIDArray.Length; ++i )
        {
            // Every slot is marked empty with -1.
            SetEffectIDArray[i] = -1;
        }

        SetEffectDataList.Clear();

        CurSelectIndex = -1;
    }

    public void SetWindowData()
    {
        SetupComponent();

        CurSelectIndex = 0;

        InitSetEffectData();

        TryListUpdate(true, true);
    }

    /// <summary>
    /// isChanged is passed to the scroll list; isSelect also highlights CurSelectIndex.
    /// </summary>
    public void TryListUpdate(bool isChanged, bool isSelect = false)
    {
        if ( null != ScrollContent )
        {
            ScrollContent.TryListUpdate(SetEffectDataList.Count, isChanged);

            if ( true == isSelect )
            {
                ScrollContent.SelectedItem( CurSelectIndex );
            }
        }
    }

    private bool IsSelectableSetEffect(int setEffectID)
    {
        return LobbyManager.Get().LobbyStatus.IsSelectableSetEffect(setEffectID);
    }

    /// <summary>
    /// A linear check over both slots in SetEffectIDArray.
    /// </summary>
    private bool IsEquipmentSetEffect(int setEffectID)
    {
        int             length = SetEffectIDArray.Length;

        for ( int i = 0; i < length; ++i)
        {
            if (SetEffectIDArray[i] == setEffectID)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Reads the UI, not SetEffectIDArray, and returns the first slot whose Empty object is active;
    /// for example, if Slot01 shows Equip and Slot02 shows Empty, index becomes 1.
    /// </summary>
    private bool IsEmptySetEffectSlot(ref int index)
    {
        for ( int i = 0; i < EQUIP_SET_EFFECT_MAX_SLOT_COUNT; ++i )
        {
            string          slot_path = string.Format("Slot0{0}", i + 1);

            if ( true == Helper_Linker.ActiveInHierarchy(Linker, slot_path, "Empty") )
            {
                index = i;
                return true;
            }
        }

        return false;
    }

    private void InitSetEffectData()
    {
        SetEffectDataList.Clear();

        List< GDS_ClientDefine.GDS_SetBuff>             setBuffList = LobbyManager.Get().LobbyStatus.GetAllSetEffectList();
        // The list is sorted in place, so the scroll order follows the status sort.
        LobbyManager.Get().LobbyStatus.SortSetEffectList(ref setBuffList);

        int                                 length = setBuffList.Count;

        for ( int i = 0; i < length; ++i )
        {
            AddSetEffectData(setBuffList[i]);
        }
    }

    private void AddSetEffectData(GDS_ClientDefine.GDS_SetBuff script)
    {
        // An ID that is already listed is not added again, so the first occurrence keeps its
        // position.
        if (SetEffectDataList.Count > 0)
        {
            int         index = SetEffectDataList.FindIndex((SetEffectSlotData data) => { return data.SetEffectID == script.ID; });

            if (index >= 0)
            {
                SetEffectDataList[index].SetData(script);
                return;
            }
        }

        SetEffectDataList.Add(new SetEffectSlotData(script));
    }

    private void SetupComponent()
    {
        ClientLobbyStatus           lobbyStatus = LobbyManager.Get().LobbyStatus;

        if ( null == lobbyStatus )
            return;

        List< int>                  setEffectIDList = lobbyStatus.GetSelectSetEffectIDList();

        if ( null == setEffectIDList )
            return;

        int             length = setEffectIDList.Count;

        for ( int i = 0; i < length; ++i )
        {
            // A positive ID means the slot is equipped; zero or below shows the Empty state.
            if( setEffectIDList[i] > 0 )
            {
                GDS_ClientDefine.GDS_SetBuff            setBuffScript = common.util.singleton<common.GameDB>.instance.FindSetEffect(setEffectIDList[i]);

                if ( null != setBuffScript )
                {
                    // SetEffectIDArray is written only when GameDB has the script; the Empty
                    // branch leaves the array unchanged.
                    SetEffectIDArray[i] = setEffectIDList[i];

                    string          slotPath = string.Format("Slot0{0}", (i + 1));
                    string          namePath = string.Format("Name0{0}_Text", (i + 1));
                    string          descPath = string.Format("Desc0{0}_Text", (i + 1));

                    string          name = UIUtility.GetSetEffect_Name_LK(setBuffScript.InName);
                    string          desc = UIUtility.GetSetEffect_Desc_LK(setBuffScript.InName);

                    Helper_Linker.SetText(Linker, namePath, name);
                    Helper_Linker.SetText(Linker, descPath, desc);
                    // The Equip or Empty state set here is what IsEmptySetEffectSlot and
                    // OnBtnClick_EquipSetEffectSlot read later.
                    Helper_Linker.ToggleLinkedObject(Linker, slotPath, "Equip");
                }
            }
            else            // Empty;
            {
                string          slotPath = string.Format("Slot0{0}", (i + 1));

                Helper_Linker.ToggleLinkedObject(Linker, slotPath, "Empty");
            }
        }
    }

    private void OnRequest_SetEffectUpdate()
    {
        deck_buff_update request_header = new deck_buff_update();

        if(null != request_header)
        {
            request_header.deck_num = 1;                                // 상시 1번 고정;
            // Both slots are always sent; for example, holding 12 and -1 sends buff_id_1 = 12 and
            // buff_id_2 = -1.
            request_header.buff_id_1 = SetEffectIDArray[0];
            request_header.buff_id_2 = SetEffectIDArray[1];

            HttpProtocolManager.GetInstance().Request(request_header, OnSuccess_SetEffectUpdate, null, true);
        }
    }

    // 서버 갱신;
    private void OnSuccess_SetEffectUpdate(common.net.msg.web.response.header response)
    {
        if (response.result_code == common.net.msg.web.result.success)
        {
            common.net.msg.web.response.deck_buff_update        recv_response = response as common.net.msg.web.response.deck_buff_update;

            // 덱을 갱신해, 이후 다른 UI나 다른 카드로 이동하여도 보정됨.
            LobbyManager.Get().LobbyStatus.RenewalDeck( recv_response.deck_info );

            // UI에 그려준다;
            LobbyUI.Get().SwipeUI_SetEffectText();

            // Reloading rebuilds the slot texts and the list, so the equip marks reflect the
            // renewed deck.
            ReceiveServerData();
        }
    }

    // Scroll Bar Control
    private void OnScrollUpdateListItem(int index, UIComponent_RelatedCardDeck_StarCardSetEffectWindow_SetEffectSlot setEffectSlot)
    {
        // The scroll list may ask for an index outside the data, and such items are left
        // untouched.
        if (0 <= index && index < SetEffectDataList.Count )
        {
            SetEffectSlotData           data = SetEffectDataList[index];

            bool isEquipSetEffect = IsEquipmentSetEffect(data.SetEffectID);
            bool isSelectableSetEffect = IsSelectableSetEffect(data.SetEffectID);

            setEffectSlot.SetSlotData(data.SetEffectID, isEquipSetEffect, isSelectableSetEffect);
            setEffectSlot.SetEventHandler(OnEventHandler_SlotClick);
        }
    }

    private void OnScrollClearListItem(int index, UIComponent_RelatedCardDeck_StarCardSetEffectWindow_SetEffectSlot setEffectSlot)
    {
        if ( null != setEffectSlot )
        {
            setEffectSlot.Clear();
        }
    }

    /// <summary>
    /// The checks run in order, and the first one that fails shows a popup and stops. Only when all
    /// pass is the effect equipped.
    /// </summary>
    private void OnEventHandler_SlotClick(int setEffectID)
    {
        int     index = -1;
        string  setLevel = string.Empty;

        GDS_ClientDefine.GDS_SetBuff        setBuffScript = common.util.singleton<common.GameDB>.instance.FindSetEffect(setEffectID);

        if ( null != setBuffScript )
        {
            if ( false == LobbyManager.Get().LobbyStatus.IsSelectableSetEffect(setEffectID) )     // Not Selectable;
            {
                string title = "LOBBY_STARCARD_SETBUFF";
                string content = "LOBBY_STARCARD_SETBUFF_FAIL_CANTCHOICE";

                LobbyUI.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, true, new string[] { title, content });
            }
            else if (false == LobbyManager.Get().LobbyStatus.IsNonOverlapGroupHighLevelSetEffect(setEffectID, ref setLevel))
            {
                string title = "LOBBY_STARCARD_SETBUFF";

                // 최고 레벨 버프만 장착할 수 있습니다. {0}Lv 오버랩 그룹 버프 장착 중";
                string content = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_STARCARD_SETBUFF_FAIL_LOWLEVEL", new string[] { setLevel });

                LobbyUI.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, false, new string[] { title, content });
            }
            else if ( false == LobbyManager.Get().LobbyStatus.IsNonOverlapGroupLowLevelSetEffect(setEffectID, ref setLevel) )
            {
                string title = "LOBBY_STARCARD_SETBUFF";

                // 상위 버프에 하위 버프가 포함되어 있어, 상위 버프만 장착할 수 있습니다. {0}에 포함",
                string content = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_STARCARD_SETBUFF_FAIL_HIGHLEVEL", new string[] { setLevel });

                LobbyUI.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, false, new string[] { title, content });
            }
            else if ( false == IsEmptySetEffectSlot(ref index) )                  // Consider Selectable;
            {
                string title = "LOBBY_STARCARD_SETBUFF";
                string content = "LOBBY_STARCARD_SETBUFF_FAIL_DUPLICATION";

                LobbyUI.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, true, new string[] { title, content });
            }
            else
            {
                // Only the local array changes here; the slot UI changes after the server replies
                // and ReceiveServerData runs.
                SetEffectIDArray[index] = setEffectID;

                OnRequest_SetEffectUpdate();
            }
        }
    }

    /// <summary>
    /// Only a slot that currently shows Equip reacts; clicking an empty slot does nothing.
    /// </summary>
    public void OnBtnClick_EquipSetEffectSlot(int index)
    {
        string          slotPath = string.Format("Slot0{0}", index + 1);

        // Equip;
        if ( true == Helper_Linker.ActiveInHierarchy(Linker, slotPath, "Equip") )
        {
            // -1 in this position is sent to the server as the unequipped slot.
            SetEffectIDArray[index] = -1;

            OnRequest_SetEffectUpdate();
        }
    }
}
